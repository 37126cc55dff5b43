/*
 * Console check of whether an address, or the first address a host name resolves to, is listed on
 * DNS blocklists. Main runs SplitArgs and then Validate, and reports any exception through
 * SensorHost.ReportException. SplitArgs fills the static Host and BLs from the arguments. Validate
 * resolves and reverses Host, then queries each list in order, stopping at the first error. It
 * exits with the number of lists that matched, using the ok result for zero matches and warning
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DnsBlacklistCheck
{
    internal static class Program
    {
        private static Logger status = new Logger();
        /// <summary>
        /// Host is overwritten step by step (argument, resolved address, reversed labels), while IP
        /// keeps the argument text for the final message.
        /// </summary>
        private static string Host = string.Empty, IP = string.Empty;
        /// <summary>
        /// Default list, replaced entirely by a -bl:/-b: argument; a later one replaces an earlier
        /// one.
        /// </summary>
        private static string[] BLs = { "dnsbl.example" };

        [STAThread]
        public static void Main()
        {
            try
            {
                SplitArgs();
                Validate();
            }
            catch (Exception ex)
            {
                SensorHost.ReportException(ex, status, false);
            }
        }

        private static void SplitArgs()
        {
            var args = ServiceContainers.GetApplication().CommandLineArgs;
            if (args == null)
            {
                bUse();
            }
            foreach (string a in args)
            {
                // Arguments of four characters or fewer are ignored, e.g. "-i:x". The key is the
                // text up to and including the first colon, upper-cased; text with no colon yields
                // an empty key, which matches no case.
                if (a.Length > 4)
                {
                    switch (a.Substring(0, a.IndexOf(':') + 1).ToUpperInvariant())
                    {
                        case "-IP:":
                        case "-I:":
                            Host = a.Substring(a.IndexOf(':') + 1);
                            break;
                        case "-BL:":
                        case "-B:":
                            // List names are split on commas without trimming, so "a, b" gives "
                            // b".
                            BLs = a.Substring(a.IndexOf(':') + 1).Split(',');
                            break;
                    }
                }
            }
            status.Init(args);
            IP = Host;

            // A missing host shows the usage text.
            if (Host == string.Empty)
            {
                bUse();
            }
        }

        private static void Validate()
        {
            // GetHost returns false only for empty input; an unresolvable name throws from the DNS
            // lookup instead.
            if (!GetHost(Host))
            {
                throw new Exception("This host is invalid or unknown.");
            }
            else
            {
                Host = Reverse(Host);
            }
            List<string> blz = new List<string>();
            foreach (string bl in BLs)
            {
                try
                {
                    status.print(string.Format("Checking {0}...", bl), true);
                    Thread.Sleep(500);

                    // The timing covers all three lookups made by IPisList, not just the listing
                    // query.
                    DateTime a = DateTime.Now;
                    if (IPisList(Host, bl))
                    {
                        blz.Add(bl);
                        Console.ForegroundColor = ConsoleColor.Red;
                        status.Timed(string.Format("Done: YES ({0}ms)", (DateTime.Now - a).TotalMilliseconds), true);
                    }
                    else
                    {
                        Console.ForegroundColor = ConsoleColor.Green;
                        status.Timed(string.Format("Done: NO ({0}ms)", (DateTime.Now - a).TotalMilliseconds), true);
                    }
                    Console.ResetColor();
                }
                catch (Exception ex)
                {
                    status.Timed(".", true);
                    // The first failing list ends the whole check; the message is rethrown with
                    // the list name for Main to report.
                    throw new Exception(string.Format("Error with {0}: {1}", bl, ex.Message));
                }
            }
            if (blz.Count == 0)
            {
                SensorHost.ExitWithCode(0, "The IP was not found in any of the specified BLs.", SensorHost.ResultCode.ok, false, null);
            }
            else
            {
                SensorHost.ExitWithCode(blz.Count, string.Format("The IP {0} was found in following BL(s): {1}",
                                                        IP, string.Join(", ", blz.ToArray())), SensorHost.ResultCode.warning, false, null);
            }
        }

        private static bool GetHost(string o)
        {
            if (string.IsNullOrEmpty(o))
            {
                return false;
            }
            // A literal address is kept as given; a host name is replaced by the first entry of
            // its address list, which may be IPv4 or IPv6.
            string ipStr = o;
            IPAddress ipAddr = null;
            if (!IPAddress.TryParse(ipStr, out ipAddr))
            {
                Host = Dns.GetHostEntry(o).AddressList[0].ToString();
            }
            return true;
        }

        private static bool IPisList(string ip, string bl)
        {
            bool aV = false;
            try
            {
                // The list must resolve its "test" name, or it is reported as not working.
                Dns.GetHostEntry(string.Format("test.{0}", bl));
            }
            catch
            {
                throw new Exception("This BL does not work.");
            }
            try
            {
                // The code requires this probe name not to resolve; if it resolves, the list is
                // reported as redirecting.
                Dns.GetHostEntry(string.Format("127.0.0.2.{0}", bl));
            }
            catch (Exception)
            {
                aV = true;
            }
            if (!aV)
            {
                throw new Exception("This BL performs a redirect.");
            }
            try
            {
                // Any successful resolution of reversed-address.list counts as listed.
                Dns.GetHostEntry(ip + "." + bl);
                return true;
            }
            catch (SocketException ex)
            {
                // The Winsock "host not found" code (11001) here means the address is not listed;
                // any other socket error propagates.
                if (ex.ErrorCode == (int)SocketError.HostNotFound)
                {
                    return false;
                }
                else
                {
                    throw;
                }
            }
        }

        private static string Reverse(string o)
        {
            IPAddress v6;
            // For IPv6, each byte becomes two hex nibbles, low nibble first, prepended to the
            // result. For example, bytes 0x20, 0x01 produce "1.0.0.2.", so the full address yields
            // 32 reversed nibble labels once the trailing dot is cut.
            if (o.Contains(":") && IPAddress.TryParse(o, out v6))
            {
                string nib = string.Empty;
                foreach (byte b in v6.GetAddressBytes())
                {
                    nib = (b & 0xF).ToString("x") + "." + (b >> 4).ToString("x") + "." + nib;
                }
                return nib.Substring(0, nib.Length - 1);
            }
            string[] arr = o.Split('.');
            string sOut = string.Empty;
            foreach (string i in arr)
            {
                sOut = i + "." + sOut;
            }
            return sOut.Substring(0, sOut.Length - 1);
        }

        private static void bUse()
        {
            List<string> V = new List<string>();
            V.Add("Usage: {BL} -ip:{IP}");
            V.Add("{BL} -i:{IP}");
            V.Add("{IP} -b:{BL1}, {BL2} -b:{BL3} ...");
            SensorHost.ShowErrorForm("Command Syntax:", V, status, "No arguments have been specified.", false);
        }
    }
}
