using SnapDrive.Resources;
using Xunit;

public class SDResourcesTests
{
    [Fact]
    public void LookupFormatsTheCallersArguments()
    {
        var text = string.Format(SDResources.XMLSERIA_ANERROROCC_334, "Host");
        Assert.StartsWith("XMLSERIA_ANERROROCC_334", text);
        Assert.EndsWith("Host", text);
        Assert.Equal("CONFIGSE_FILE_177", SDResources.CONFIGSE_FILE_177);
    }
}
