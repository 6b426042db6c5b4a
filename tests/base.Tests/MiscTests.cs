/*
 * Checks that the two escape encodings in EncDec each give back the original string, and that
 * KvLineList reads key=value lines only from a file whose first line equals strFirst. Line
 * numbers, trimming and empty values are checked on one small temporary file.
 */
using System.IO;
using misc;
using Xunit;

public class MiscTests
{
    [Fact]
    public void EncDecRoundTrips()
    {
        // Holds a comma, a backslash, a newline, a non-ASCII letter and a percent sign, so each
        // encoding has something to escape.
        string str = "a,b\\c\n\u00e9 50%";
        string strBs = EncDec.encStrToBsEsc(str, ",");
        Assert.DoesNotContain(",", strBs);
        Assert.DoesNotContain("\n", strBs);
        Assert.Equal(str, EncDec.decBsEscToStr(strBs));
        string strPer = EncDec.encStrToPerEsc(str);
        Assert.Matches("^[0-9A-Za-z_%]*$", strPer);
        Assert.Equal(str, EncDec.decPerEscToStr(strPer));
        Assert.Equal("\u65e5,%", EncDec.decBsEscToStr(EncDec.encStrToBsEsc("\u65e5,%", ",")));    // past 0xFF
        Assert.Equal("\u65e5,%", EncDec.decPerEscToStr(EncDec.encStrToPerEsc("\u65e5,%")));
        Assert.Equal(new byte[] { 0x41, 0x0D, 0x5C }, EncDec.convBsEscStrToAby("A\\0D\\NC\\\\"));
    }

    [Fact]
    public void KvLineListLoads()
    {
        string strFile = Path.GetTempFileName();
        // The header line, a comment line and a line without "=" give no entries, so only key1 and
        // key2 remain.
        File.WriteAllText(strFile, "dcm_conv opt\n# comment=no\nkey1 = v 1 \nno pair\nkey2=\n");
        KvLineList kvl = new KvLineList();
        kvl.strFirst = "dcm_conv opt";
        // Returns false when the load succeeds; true means the file was refused.
        Assert.False(kvl.loadFile(strFile));
        Assert.Equal(2, kvl.Count);
        // Counted from 1 with the header included, so key1's line is 3.
        Assert.Equal(3, kvl[0].iLine);
        Assert.Equal("key1", kvl[0].strKey);
        Assert.Equal("v 1", kvl[0].strVal);
        Assert.Equal("", kvl[1].strVal);

        // another kind of file: refused, the entries kept, the message (from the string table) names the file
        kvl.strFirst = "dcm_conv script";
        Assert.True(kvl.loadFile(strFile));
        Assert.Equal(2, kvl.Count);
        Assert.Contains(strFile, kvl.strError);
        File.Delete(strFile);
    }
}
