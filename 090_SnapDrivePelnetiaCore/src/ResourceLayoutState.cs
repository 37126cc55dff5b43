/*
 * Defines three layout states for a resource: ok, error and partial.
 */
namespace SnapDrive.Pelnetia.Core
{
    public enum ResourceLayOutState
    {
        ok,
        error,
        partial
    }
}
