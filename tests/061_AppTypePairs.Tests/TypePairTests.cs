using System;
using System.Collections.Generic;
using App.TypePairs;
using Xunit;

public class TypePairTests
{
    private class String { }

    [Fact]
    public void RegisterThenFindReplacesAndKeysByName()
    {
        var reg = new TypePairRegistry();
        Assert.Null(reg.Find(typeof(int), typeof(string)));
        reg.Register(typeof(int), typeof(string), typeof(object));
        reg.Register(typeof(int), typeof(string), typeof(Uri));
        Assert.Equal(typeof(Uri), reg.Find(typeof(int), typeof(string)));
        // A type of the same Name from elsewhere shares the entry.
        Assert.Equal(typeof(Uri), reg.Find(typeof(int), typeof(String)));
    }

    [Fact]
    public void GuardsTellNullFromEmptyAndRejectOpenTypes()
    {
        Assert.Equal("p", Assert.Throws<ArgumentNullException>(() => ArgumentGuard.RequireNonEmpty(null, "p")).ParamName);
        var ex = Assert.Throws<ArgumentException>(() => ArgumentGuard.RequireNonEmpty("", "p"));
        Assert.IsNotType<ArgumentNullException>(ex);
        Assert.Equal("p", ex.ParamName);
        Assert.Equal("t", Assert.Throws<ArgumentException>(() => ArgumentGuard.RequireSupportedType(typeof(List<>), "t")).ParamName);
        Assert.Throws<ArgumentNullException>(() => ArgumentGuard.RequireSupportedType(null, "t"));
        ArgumentGuard.RequireSupportedType(typeof(List<int>), "t");
    }
}
