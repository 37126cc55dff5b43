namespace SnapDrive.Pelnetia.Core.Storage
{

    using SnapDrive.Pelnetia.Interfaces;
}
