/*
 * Attribute for the per-datastore VM usage property: CookData turns the server's
 * VirtualMachineUsageOnDatastore array into IGuestPerDatastore objects, each pairing one usage
 * entry with the name of its datastore. The name is obtained by building a DataStore for the
 * entry, so each element costs one DataStore construction and the property query that construction
 * makes.
 */
namespace EvteTo
{
    using System;
    using System.Collections.Generic;
    using VimApi;

    internal class EsxPropertyGuestPerDatastore : EsxPropertyAttribute
    {
        private class GuestPerDatastore : IGuestPerDatastore
        {
            VirtualMachineUsageOnDatastore _vmDS;
            string _dsName;

            public GuestPerDatastore(VirtualMachineUsageOnDatastore vmDS, string dsName){
                _dsName = dsName;
                _vmDS = vmDS;
            }
            public string ProvisionedSpace
            {
                get
                {
                    // Example: committed 10 and uncommitted 5 give "15"; if reading either value
                    // throws, the caught exception leaves "0".
                    long val = 0;
                    try
                    {
                        val = _vmDS.committed + _vmDS.uncommitted;
                    }
                    catch{}
                    return val.ToString();
                }
            }

            public string UsedSpace
            {
                get 
                {
                    // On failure this returns an empty string, unlike ProvisionedSpace, which
                    // returns "0".
                    string val = "";
                    try
                    {
                        val = _vmDS.committed.ToString();
                    }
                    catch { }
                    return val; 
                }
            }

            public string DataStoreName
            {
                get
                {
                    return _dsName;
                }
            }
        }

        public EsxPropertyGuestPerDatastore(String path) : base(path)
        { }

        public override object CookData(object data)
        {
            // A null input yields null, and an empty array yields an empty result array.
            if (data == null) return null;

            VirtualMachineUsageOnDatastore[] vmUsageDatastoreArr = (VirtualMachineUsageOnDatastore[])data;
            List<IGuestPerDatastore> lst = new List<IGuestPerDatastore>();
            foreach (VirtualMachineUsageOnDatastore vmUsage in vmUsageDatastoreArr)
            {
                DataStore ds = _server.MakeDataStore(vmUsage.datastore);
                lst.Add(new GuestPerDatastore(vmUsage, ds.Name));
            }
            return lst.ToArray();
        }
    }
}
