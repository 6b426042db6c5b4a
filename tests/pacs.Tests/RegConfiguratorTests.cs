using System;
using Microsoft.Win32;
using reg_configurator;
using Xunit;

// reg_configurator's Ext associates an extension in HKEY_CLASSES_ROOT (Mono keeps it in files) and
// removes the association again; each test removes the keys it wrote.
public class RegConfiguratorTests
{
    static string value(string strKey, string strName)
    {
        using (RegistryKey rk = Registry.ClassesRoot.OpenSubKey(strKey))
        {
            return (null == rk) ? null : (string)rk.GetValue(strName);
        }
    }

    [Fact]
    public void AssociateWritesTypeAndCommandAndRemoveDeletesTheExtension()
    {
        Ext ext = Ext.getExtByStr(".dcmvf");
        string strMsg;
        Registry.ClassesRoot.DeleteSubKeyTree(".dcmvf", false);
        try
        {
            // a first association: no key under the type's old name to remove, and no error
            Assert.False(ext.reg(out strMsg));
            Assert.Null(strMsg);
            Assert.Equal("PRINERIX.Vw.FileDirL", value(".dcmvf", ""));
            Assert.EndsWith("dcm_viewer.exe\" %1", value(@"PRINERIX.Vw.FileDirL\shell\open\command", ""));
            bool isReg, isRegOther;
            ext.isReged(out isReg, out isRegOther, out strMsg);
            Assert.True(isReg);

            Assert.True(ext.dele(out strMsg));
            Assert.Null(Registry.ClassesRoot.OpenSubKey(".dcmvf"));
        }
        finally
        {
            Registry.ClassesRoot.DeleteSubKeyTree(".dcmvf", false);
            Registry.ClassesRoot.DeleteSubKeyTree("PRINERIX.Vw.FileDirL", false);
        }
    }

    [Fact]
    public void AssociationOverAnotherProgramIsUndoneToIt()
    {
        Ext ext = Ext.getExtByStr(".jpegls");
        string strMsg;
        Registry.ClassesRoot.DeleteSubKeyTree(".jpegls", false);
        using (RegistryKey rk = Registry.ClassesRoot.CreateSubKey(".jpegls")) { rk.SetValue("", "Other.Jls"); }
        try
        {
            Assert.False(ext.reg(out strMsg));
            // .jpegls is a JPEG-LS file; the previous owner is kept for the removal
            Assert.Equal("PRINERIX.Jpeg-LS", value(".jpegls", ""));
            Assert.Equal("Other.Jls", value(".jpegls", "PrinerixUninstall"));

            Assert.True(ext.dele(out strMsg));
            Assert.Equal("Other.Jls", value(".jpegls", ""));
            Assert.Null(value(".jpegls", "PrinerixUninstall"));
        }
        finally
        {
            Registry.ClassesRoot.DeleteSubKeyTree(".jpegls", false);
            Registry.ClassesRoot.DeleteSubKeyTree("PRINERIX.Jpeg-LS", false);
        }
    }
}
