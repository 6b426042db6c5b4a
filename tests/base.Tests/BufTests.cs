/*
 * Tests bString: two-byte integers written big and little endian at given offsets, a double
 * written and read back, and text read as numbers, including text that is no number, which gives
 * the caller's default and leaves a message.
 */
using buf_prinerix;
using Xunit;

public class BufTests
{
    [Fact]
    public void BStringReadsAndWrites()
    {
        bString bstr = new bString(12);
        // 0x1234 over two bytes at offset 0, big endian, gives 12 34; at offset 2, little endian,
        // it gives 34 12, the order the next assert checks.
        bstr.writeFromInt(0x1234, 0, 2, true);
        bstr.writeFromInt(0x1234, 2, 2, false);
        Assert.Equal(new byte[] { 0x12, 0x34, 0x34, 0x12 }, new byte[] { bstr.getByAt(0), bstr.getByAt(1), bstr.getByAt(2), bstr.getByAt(3) });
        Assert.Equal(0x1234, bstr.readToInt(2, 2, false));
        bstr.writeFromDouble(-1.25, 4);
        Assert.Equal(-1.25, bstr.readToDouble(4));

        bString bstrTxt = new bString("12\\3.5");
        Assert.Equal(new double[] { 12, 3.5 }, bstrTxt.readToStringToADouble(null));
        Assert.Equal(12, bstrTxt.readToStringToInt());
    }

    [Fact]
    public void BStringBadNumberGivesDefaultAndMessage()
    {
        bString bstr = new bString("abc");
        Assert.Equal(-7, bstr.readToStringToInt(-7));
        Assert.Contains("'abc'", bstr.strError);     // the _STRING line of the string table
    }
}
