/*
 * Requires each resource to expose a settable Id and Description and to support equality
 * comparison with T.
 */
using System;

namespace SnapDrive.Pelnetia.Interfaces
{
    public interface ISdResource<T> : IEquatable<T>
    {
        string Id { get; set; }

        string Description { get; set; }
    }
}
