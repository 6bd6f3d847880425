/*
 * Checks that edited settings survive a save and reload, and that a missing key reads as null.
 */
using BRITEZA;
using BRITEZA.Common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SettingsTests : TestData
{
    [Fact]
    public void SettingsAreChangedSavedAndReadBack()
    {
        // Holds the old instance so the test can show that RefreshConfig replaces it.
        configuration config = Global.ConfigObj;
        Assert.Equal(20, ZdClass.DefaultPageSize);
        Assert.Equal("4-2-2-2", ZdClass.GetConfigApp("CodeRule"));

        config["CodeRule"] = new appSettings("CodeRule", "3-2");
        config["NewKey"] = new appSettings("NewKey", "新值");
        config.DefaultPageSize = 50;
        Global.SaveConfig();
        ZdClass.RefreshConfig();

        Assert.NotSame(config, Global.ConfigObj);
        Assert.Equal(50, ZdClass.DefaultPageSize);
        Assert.Equal("3-2", ZdClass.GetConfigApp("CodeRule"));
        Assert.Equal("新值", appSettings.GetValue("NewKey"));
        // Six entries are read back after the save, NewKey included.
        Assert.Equal(6, Global.ConfigObj.appSettings.Count);
    }

    [Fact]
    public void KeyThatIsNotThere()
    {
        // None of the three lookup paths throws for an absent key.
        Assert.Null(ZdClass.GetConfigApp("NoSuchKey"));
        Assert.Null(Global.ConfigObj.GetValueByKey("NoSuchKey"));
        Assert.Null(Global.ConfigObj["NoSuchKey"]);
    }
}
