/*
 * Factory contract with a fixed Guid, which gives the interface a stable identity for COM interop.
 * CreateInstance and ReleaseInstance return no object and report their outcome only through
 * SDResult.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace SDManagedInterfaces
{
    //----------------------------------------------------------------------//
    // Interface:               ISDWCFServiceFactory
    //
    // Description:             Holds the wrapper factory interface's prototype
    //----------------------------------------------------------------------//

    [Guid("89CB88E8-9BD5-4485-8050-7C9A9791C21F")]
    public interface ISDWCFServiceFactory
    {
        SDResult CreateInstance();

        SDResult ReleaseInstance();
    }
}
