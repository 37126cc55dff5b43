using System;
using SnapDrive.Pelnetia.Interfaces;
using Xunit;

public class PelnetiaExceptionTests
{
    [Fact]
    public void ExceptionBecomesAnErrorMessageWithItsCodeOrMinusOne()
    {
        SDMessage unset = new PelnetiaException("disk gone", "rescan the bus");
        Assert.Equal(-1, unset.SDError);
        Assert.Contains("disk gone", unset.Message);
        Assert.Contains("rescan the bus", unset.Message);

        SDMessage coded = new PelnetiaException("denied", new UnauthorizedAccessException("no rights"), 100);
        Assert.Equal(100, coded.SDError);
        Assert.Contains("no rights", coded.Message);
    }

    [Fact]
    public void CloneResponseWithBracesInAPathPrintsThePath()
    {
        var clone = new CreateCloneResult("vol1", @"\\?\Volume{4c1b}\a.txt", @"\\?\Volume{4c1b}\b.txt", "s1");
        string text = new CreateCloneResponse(clone, new SDMessage()).ToString();
        Assert.Contains(@"SourcePath: \\?\Volume{4c1b}\a.txt", text);
    }

    [Fact]
    public void CloneRequestWithBracesInAPathBuildsTheArguments()
    {
        var request = new CreateCloneRequest("vol1", @"C:\data\{a}.txt", @"C:\data\{b}.txt", "s1", "filer1");
        Assert.Equal(@" -Volume vol1 -SourcePath C:\data\{a}.txt -DestinationPath C:\data\{b}.txt -Snapshot s1 -StorageSystem filer1", request.ToString());
    }
}
