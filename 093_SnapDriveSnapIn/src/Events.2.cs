namespace SnapDriveSnapIn
{
}
