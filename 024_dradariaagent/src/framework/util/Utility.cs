using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;

namespace dradaria.agent.framework.util
{
    /// <summary>
    /// Time formats, Base64 and the agent's folders. The agent's folders sit beside its bin
    /// folder: for C:\Agent\bin they are C:\Agent\cache, C:\Agent\temp and so on.
    /// </summary>
    public static class Utility
    {
        public const string TimeFormat = "yyyy-MM-dd HH:mm:ss";

        public static string GetCurrentTimeString()
        {
            return FormatTimeString(DateTime.Now);
        }

        public static string FormatTimeString(DateTime time)
        {
            return time.ToString(TimeFormat, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>Seconds since 1970-01-01 UTC, as local time.</summary>
        public static DateTime UnixTimeToDateTime(int unixTime)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(unixTime).ToLocalTime();
        }

        public static string Base64DecodeUTF8(string encoded)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(encoded));
        }

        public static string Base64Encode(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>True when the host names this machine: a loopback address, its name or one of its addresses.</summary>
        public static bool IsLocalHost(string host)
        {
            if (string.IsNullOrEmpty(host))
                return false;
            if (host == "." || string.Equals(host, "localhost", StringComparison.OrdinalIgnoreCase)
                || string.Equals(host, Environment.MachineName, StringComparison.OrdinalIgnoreCase))
                return true;
            IPAddress address;
            if (!IPAddress.TryParse(host, out address))
                return false;
            if (IPAddress.IsLoopback(address))
                return true;
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                foreach (UnicastIPAddressInformation info in nic.GetIPProperties().UnicastAddresses)
                    if (info.Address.Equals(address))
                        return true;
            return false;
        }

        public static string GetBinFolder()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        private static string AgentFolder(string name)
        {
            DirectoryInfo bin = new DirectoryInfo(GetBinFolder());
            string folder = Path.Combine(bin.Parent.FullName, name);
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static string GetCacheFolder() { return AgentFolder("cache"); }
        public static string GetTempFolder() { return AgentFolder("temp"); }
        public static string GetRepositoryFolder() { return AgentFolder("repository"); }
        public static string GetProbeShareFolder() { return AgentFolder("share"); }
    }
}
