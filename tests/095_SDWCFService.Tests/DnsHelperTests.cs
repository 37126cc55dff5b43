using SDWCLRHelpers;
using Xunit;

public class DnsHelperTests
{
    [Fact]
    public void StorageSystemNameComesFirstThenItsAddresses()
    {
        var list = DnsHelper.GetFilerNameAndIPaddresses("localhost");
        Assert.Equal("localhost", list[0]);
        Assert.Contains("127.0.0.1", list);
        // a name that does not resolve gives an empty list, not an error
        Assert.Empty(DnsHelper.GetFilerNameAndIPaddresses("no-such-host.invalid"));
    }
}
