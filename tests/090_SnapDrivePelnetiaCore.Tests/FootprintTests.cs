using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SnapDrive.Pelnetia.Common.Infrastructure.Utils;
using SnapDrive.Pelnetia.Core;
using SnapDrive.Pelnetia.Interfaces;
using Xunit;

[Collection("cluster")]
public class FootprintTests
{
    public FootprintTests(ClusterFixture cluster)
    {
        // this host (the WMI stand-in's store): drive Z: is mapped to the share eng of the controller's vserver svm1
        string store = Path.Combine(Path.GetTempPath(), "wmi-090");
        Directory.CreateDirectory(Path.Combine(store, "root", "cimv2"));
        File.WriteAllText(Path.Combine(store, "root", "cimv2", "Win32_LogicalDisk.xml"),
            "<Instances><Instance DeviceID=\"C:\" DriveType=\"3\" /><Instance DeviceID=\"Z:\" DriveType=\"4\" ProviderName=\"\\\\svm1\\eng\" /></Instances>");
        Environment.SetEnvironmentVariable("WMI_STORE", store);
    }

    [Fact]
    public void AMappedDriveResolvesThroughItsShareToTheVolume()
    {
        var drive = new SDStorageResource { ResourceType = ResourceType.HOST_FILE_SYSTEM, ResourceName = "Z:" };
        SDStorageObjectGraph graph = HostToStorageConverter.GetStorageFootprint(new[] { drive }).Values.Single();

        Assert.True(graph.IsValid(out string error), error);
        Assert.Contains(graph.Graph, edge => edge.HostResource.ResourceName == "Z:" && edge.StorageSystemResource.ResourceName == @"\\svm1\eng");
        Assert.Equal(new[] { "vol_data" }, graph.GetStorageVolumeList());
    }

    [Fact]
    public void ASharePathResolvesToItsVolumeAndThePathInside()
    {
        SDStorageObjectGraph graph = HostToStorageConverter.GetStorageFootprint(CifsShareUtils.GetShares(new[] { @"\\svm1\eng\reports" })).Values.Single();

        Assert.Equal(new[] { "vol_data" }, graph.GetStorageVolumeList());
        Assert.Equal("eng", graph.GetRelativePhysicalPath(@"\\svm1\eng\reports"));
    }

    [Fact]
    public void AShareOfAnUnknownServerIsReportedInItsGraph()
    {
        SDStorageObjectGraph graph = HostToStorageConverter.GetStorageFootprint(CifsShareUtils.GetShares(new[] { @"\\nosuchserver\eng" })).Values.Single();

        Assert.False(graph.IsValid(out string error));
        Assert.Equal((int)SDAPIErrors.SDAPI_INTERNAL_ERROR, graph.ErrorCode);
    }
}
