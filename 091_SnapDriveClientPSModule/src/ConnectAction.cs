using SnapDrive.Pelnetia.Common.Configuration;

namespace SnapDrive.Client.PSModule
{
    /// <summary>
    /// The encryption type Set-SdStorageConnectionSetting hands to MarshalClientServerCredential for an updated
    /// setting: the one ConfigEncryption encrypts and decrypts with.
    /// </summary>
    public static class ConnectAction
    {
        public const int update = (int)ConfigEncryption.EncryptionType.SdwPelnetia;
    }
}
