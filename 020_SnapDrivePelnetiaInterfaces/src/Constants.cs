/*
 * Declares enums for connection protocol, resource category and LUN status. ConnectProtocol adds
 * extra spellings that share the values of its three main members, so parsing any of them gives
 * the same value. LunStatus is a set of bit flags that can be combined.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum ConnectProtocol
    {
        /// <remarks/>
        [System.Runtime.Serialization.EnumMember()]
        Http,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMember()]
        Https,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMember()]
        Rpc,
        // Other spellings that callers use for the members above (each equals the member it means).
        HTTP = Http,
        HTTPS = Https,
        https = Https,
        RPC = Rpc,
        ANY = Rpc,
        nfsv4 = Rpc,
    }

    public enum ResourceCategory
    {
        General,
        SMB,
        Hyper_V,
        SAN,
        SQL,
    }

    /// <summary>
    /// Each member is a separate bit, so states combine with |; for example, Online | ReadOnly is
    /// 32 | 16 = 48. No member is zero, so a default LunStatus has no name.
    /// </summary>
    [System.Flags]
    public enum LunStatus
    {
        Offline        = 1 << 0,
        NvRamFail      = 1 << 1,
        NoVirtualDisk  = 1 << 2,
        NoSpace        = 1 << 3,
        ReadOnly       = 1 << 4,
        Online         = 1 << 5,
        Corrupt        = 1 << 6
    }
}
