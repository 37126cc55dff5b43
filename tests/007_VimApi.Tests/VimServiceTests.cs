using System;
using System.Net;
using System.Threading;
using System.Web.Services.Protocols;
using VimApi;
using Xunit;

[Collection("sim")]
public class VimServiceTests
{
    readonly SimFixture sim;
    public VimServiceTests(SimFixture sim) { this.sim = sim; }

    VimService Open(out ServiceContent sc)
    {
        var s = new VimService { Url = "https://" + sim.Host + "/sdk", CookieContainer = new CookieContainer() };
        sc = s.RetrieveServiceContent(new ManagedObjectReference { type = "ServiceInstance", Value = "ServiceInstance" });
        return s;
    }

    [Fact]
    public void LoginAndReadTypedProperties()
    {
        var s = Open(out var sc);
        Assert.Equal(SimFixture.User, s.Login(sc.sessionManager, SimFixture.User, SimFixture.Password, null).userName);
        var spec = new PropertyFilterSpec
        {
            propSet = new[] { new PropertySpec { type = "Folder", pathSet = new[] { "childEntity" } } },
            objectSet = new[] { new ObjectSpec { obj = sc.rootFolder } }
        };
        var children = (ManagedObjectReference[])s.RetrieveProperties(sc.propertyCollector, new[] { spec })[0].propSet[0].val;
        Assert.Equal("Datacenter", children[0].type);
    }

    [Fact]
    public void AsyncCallRaisesItsCompletedEvent()
    {
        var s = Open(out var sc);
        s.Login(sc.sessionManager, SimFixture.User, SimFixture.Password, null);
        CurrentTimeCompletedEventArgs result = null;
        var done = new ManualResetEvent(false);
        s.CurrentTimeCompleted += (o, e) => { result = e; done.Set(); };
        SynchronizationContext.SetSynchronizationContext(null);
        s.CurrentTimeAsync(new ManagedObjectReference { type = "ServiceInstance", Value = "ServiceInstance" });
        Assert.True(done.WaitOne(15000));
        Assert.InRange(result.Result.ToUniversalTime(), DateTime.UtcNow.AddMinutes(-5), DateTime.UtcNow.AddMinutes(5));
    }

    [Fact]
    public void WrongPasswordIsAFault()
    {
        var s = Open(out var sc);
        Assert.Throws<SoapException>(() => s.Login(sc.sessionManager, SimFixture.User, "wrong", null));
    }
}
