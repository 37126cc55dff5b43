using System.Collections.Generic;
using SnapDrive.Pelnetia.Core;
using SnapDrive.Pelnetia.Interfaces;
using Xunit;

[Collection("cluster")]
public class LicenseTests
{
    public LicenseTests(ClusterFixture cluster) { }

    [Fact]
    public void FeaturesTheControllerLicensesPass()
    {
        LicenseManager.ValidateLicense(new List<string> { ClusterFixture.StorageSystem }, new List<string> { LicenseManager.SNAPRESTORE, LicenseManager.FLEXCLONE });
    }

    [Fact]
    public void WithoutAHostLicenceTheControllerMustLicenseTheProduct()
    {
        // the host licence check refuses here (no licence library), and the controller has neither licence on
        var error = Assert.Throws<PelnetiaException>(() =>
            LicenseManager.ValidateLicense(new List<string> { ClusterFixture.StorageSystem }, new List<string> { LicenseManager.SNAPDRIVE_WINDOWS }));
        Assert.Contains(LicenseManager.SNAPMANAGERSUITE, error.Message);
    }
}
