using BRITEZA;
using BRITEZA.Common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SettingsTests
{
    [Fact]
    public void ReadsSettings()
    {
        Assert.Equal(20, Global.ConfigObj.DefaultPageSize);
    }
}
