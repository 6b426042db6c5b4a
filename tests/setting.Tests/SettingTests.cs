/*
 * Each dcm_setting class here is built, changed, written with ToString and read back through its
 * string constructor, and the test checks that the changed values survive. The text is
 * tab-separated, fields left alone keep their defaults, and WlwwSetting and OverlaySetting add a
 * missing "default" list when reading.
 */
using System.Collections.Generic;
using dcm_setting;
using img_prinerix;
using Xunit;

// The text each dcm_setting setting is stored as, written and read back.
public class SettingTests
{
    [Fact]
    public void DragSettingTextRoundTrip()
    {
        DragSetting drag = new DragSetting();
        drag.modLtC0S0 = DragSetting.DragMode.DrawLine;
        drag.modMLRC1S1 = DragSetting.DragMode.Loupe;
        string str = drag.ToString();
        // Reading the written text and writing it again must give the same text, so no field is
        // lost or reordered.
        DragSetting back = new DragSetting(str);
        Assert.Equal(DragSetting.DragMode.DrawLine, back.modLtC0S0);
        Assert.Equal(DragSetting.DragMode.Loupe, back.modMLRC1S1);
        Assert.Equal(str, back.ToString());
        // a bad token stops reading there: the fields before it are loaded, the rest keep their defaults
        DragSetting part = new DragSetting("Del\tImgPos\tnonsense\tDel");
        Assert.Equal(DragSetting.DragMode.Del, part.modLtC0S0);
        Assert.Equal(DragSetting.DragMode.ImgPos, part.modLtC0S1);
        // Compared with a fresh instance rather than a literal, so the check holds whatever the
        // default mode is.
        Assert.Equal(new DragSetting().modLtC1S1, part.modLtC1S1);
    }

    [Fact]
    public void WheelSettingTextRoundTrip()
    {
        WheelSetting wheel = new WheelSetting();
        wheel.modC0S0 = WheelSetting.WheelMode.ImgSlice16;
        wheel.modC1S1 = WheelSetting.WheelMode.Non;
        WheelSetting back = new WheelSetting(wheel.ToString());
        // The two middle fields were never set, so ImgSlice8 and ImgMag5 are the defaults, and the
        // two set values come first and last.
        Assert.Equal("ImgSlice16\tImgSlice8\tImgMag5\tNon", back.ToString());
        // With both modifier flags true, the call picks the last field, the one set to Non.
        Assert.Equal(WheelSetting.WheelMode.Non, back.getModByModifier(true, true));
    }

    [Fact]
    public void WlwwSettingTextRoundTrip()
    {
        WlwwSetting wlww = new WlwwSetting();
        wlww.dic["MR"] = new List<WlwwItem> { new WlwwItem(300, 600, "T1"), new WlwwItem() };
        wlww.dic.Remove("default");
        string str = wlww.ToString();
        WlwwSetting back = new WlwwSetting(str);
        Assert.Equal(600, back.dic["MR"][0].wlww.dWw);
        Assert.Equal("T1", back.dic["MR"][0].strCaption);
        // CT was never touched, so its nine entries come from the default preset.
        Assert.Equal(9, back.dic["CT"].Count);
        // the removed "default" list comes back when the text is read
        Assert.True(back.dic.ContainsKey("default"));
        // Only a prefix check: reading restores "default", so the text written again carries that
        // list after the original lines.
        Assert.StartsWith(str, back.ToString());
    }

    [Fact]
    public void OverlaySettingTextRoundTrip()
    {
        OverlaySetting ov = new OverlaySetting();
        ov.dic["CT"] = new List<OverlayItem> { new OverlayItem(0x0028, 0x1050), OverlayItem.filename, OverlayItem.fovImgSz };
        string str = ov.ToString();
        OverlaySetting back = new OverlaySetting(str);
        Assert.Equal(str, back.ToString());
        List<OverlayItem> lst = back.dic["CT"];
        Assert.Equal(3, lst.Count);
        // The read list holds new objects, so the tag item is compared by value.
        Assert.True(lst[0].isSameVal(new OverlayItem(0x0028, 0x1050)));
        Assert.Equal(OverlayItem.TypeItem.filename, lst[1].type);
        // text without a "default" line gets the default preset
        Assert.True(new OverlaySetting("MR\tdcmTag,0010,0010\t\n").dic.ContainsKey("default"));
    }
}
