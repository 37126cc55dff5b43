namespace SnapDrive.Pelnetia.Core.Storage
{
    using DataONTAP.C.Types.VolumeOptions;

    using SnapDrive.Pelnetia.Interfaces;
}
