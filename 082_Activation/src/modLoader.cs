/*
 * Derives a 64-bit key from this assembly's identity and uses it to XOR buffers, and runs a
 * command-line status check against a remote response. IntegrityGuard builds the key from the
 * public key token, the assembly name and metadata tokens of its nested types, then caches it
 * XTEA-encrypted in one shared XteaCipher under a lock. Each guarded entry point first checks the
 * calling assembly and a stack frame. StartupController parses arguments into static fields, then
 * SendRequest registers OnResponse and sends. OnResponse retries once after an error, then checks
 * the error node, the status and the timestamp age, and ends through Notifier.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Newtonsoft.Json;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Xml;
using System.Windows.Forms;

namespace Activation
{
    internal static class IntegrityGuard
    {
        /// <summary>
        /// Holds the cached key in encrypted form and doubles as the lock object. Its constructor
        /// stores the encryption of 0, which DecryptBlock reads back as 0, and ComputeKey takes 0
        /// to mean the key is not derived yet.
        /// </summary>
        private static XteaCipher keyStore = new XteaCipher();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long ComputeKey()
        {
            // A call from another assembly, or one whose caller frame is rejected, gets 0 and
            // touches no state.
            if (Assembly.GetCallingAssembly() != typeof(IntegrityGuard).Assembly || IsTrustedCaller() == false)
            {
                return 0L;
            }
            XteaCipher lockObject;
            long functionReturnValue = 0;
            // The lock covers the whole read, derive and store sequence, so two first-time callers
            // cannot interleave between DecryptBlock and EncryptBlock.
            Monitor.Enter(lockObject = keyStore);
            try
            {
                // Read back stored key
                long key = keyStore.DecryptBlock();
                // Zero means nothing is cached. A derived key that came out as exactly 0 would
                // therefore be recomputed on every call.
                if (key == 0L)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    List<byte> data = new List<byte>();
                    AssemblyName assemblyName;
                    // If GetName throws, the name is rebuilt by parsing FullName instead.
                    try { assemblyName = assembly.GetName(); }
                    catch { assemblyName = new AssemblyName(assembly.FullName); }
                    // Fragment 1: PublicKeyToken (or empty for unsigned)
                    byte[] publicKeyToken = assemblyName.GetPublicKeyToken();
                    // An empty token is treated like null, so an unsigned assembly contributes no
                    // bytes here.
                    if (publicKeyToken != null && publicKeyToken.Length == 0) { publicKeyToken = null; };
                    if (publicKeyToken != null) { data.AddRange(publicKeyToken); };
                    // Fragment 2: assembly name (Unicode)
                    data.AddRange(Encoding.Unicode.GetBytes(assemblyName.Name));
                    // Fragment 3: type metadata tokens
                    int typeToken = GetToken(typeof(IntegrityGuard));
                    // Depends only on metadata tokens of the nested HashSeed types, so it is fixed
                    // for a given compiled assembly.
                    int mixedToken = HashSeedC.ComputeHashC();
                    // Spread type tokens into a distributed byte pattern
                    data.Add((byte)(typeToken >> 24));
                    data.Add((byte)(mixedToken >> 16));
                    data.Add((byte)(typeToken >> 8));
                    data.Add((byte)mixedToken);
                    data.Add((byte)(typeToken >> 16));
                    data.Add((byte)(mixedToken >> 8));
                    data.Add((byte)typeToken);
                    data.Add((byte)(mixedToken >> 24));
                    // Hash the collected bytes and clear them
                    int count = data.Count;
                    ulong hashSeed = 0UL;
                    // Each byte is added in, then shifted and mixed, then zeroed in the list.
                    // Example: one byte of value 1 from seed 0 gives 1, then 0x100001, then
                    // 0x100001 ^ 0x100 = 0x100101.
                    for (int i = 0; (i != count); ++i)
                    {
                        hashSeed = hashSeed + data[i];
                        hashSeed += hashSeed << 20;
                        hashSeed ^= hashSeed >> 12;
                        data[i] = 0;
                    }
                    // Final mixing
                    hashSeed += hashSeed << 6;
                    hashSeed ^= hashSeed >> 22;
                    hashSeed += hashSeed << 30;
                    key = (long)hashSeed;
                    key ^= -1643522412771488100L;
                    // Store computed key for future calls
                    keyStore.EncryptBlock(key);
                }
                // Returns either the cached value or the freshly stored one. The finally releases
                // the lock even if derivation throws.
                functionReturnValue = key;
            }
            finally
            {
                Monitor.Exit(lockObject);
            }
            return functionReturnValue;
        }

        // XORs bytes in place with a pattern derived from the computed key.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void XorWithKey(byte[] buffer)
        {
            // On a rejected call the buffer is returned unchanged.
            if (Assembly.GetCallingAssembly() != typeof(IntegrityGuard).Assembly || IsTrustedCaller() == false)
            {
                return;
            }

            // Build 8 key bytes from the computed key
            long key = ComputeKey();
            // k[0] is the key's lowest byte, and k[1] to k[7] take bytes 5, 7, 6, 4, 3, 2 and 1 in
            // that order.
            byte[] k = new byte[8];
            k[0] = (byte)(key);
            k[1] = (byte)(key >> 40);
            k[2] = (byte)(key >> 56);
            k[3] = (byte)(key >> 48);
            k[4] = (byte)(key >> 32);
            k[5] = (byte)(key >> 24);
            k[6] = (byte)(key >> 16);
            k[7] = (byte)(key >> 8);

            // Simple rolling XOR cipher with position-dependent add
            int n = buffer.Length;
            for (int i = 0; (i != n); ++i)
            {
                // Each byte is XORed with k[i & 7] plus the low byte of i. Because XOR is its own
                // inverse, a second call with the same key restores the buffer. Example: at i =
                // 260, k[4] is used with 4 added, since (byte)260 is 4.
                buffer[i] = (byte)(buffer[i] ^ (byte)(k[i & 7] + (byte)i));
            }
        }

        /// <summary>
        /// Only wraps CheckCallerFrame. NoInlining here and on the guarded methods keeps the stack
        /// depth that CheckCallerFrame counts fixed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsTrustedCaller()
        {
            if (CheckCallerFrame() == false)
            {
                return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool CheckCallerFrame()
        {
            // Frame 0 is CheckCallerFrame, 1 is IsTrustedCaller, 2 is the guarded method, and 3 is
            // the method that called it.
            StackTrace trace = new StackTrace();
            StackFrame frame = trace.GetFrame(3);
            MethodBase method = frame != null ? frame.GetMethod() : null;
            Type declaringType = (object)method != null ? method.DeclaringType : null;
            // The frame is rejected when its method is declared by RuntimeMethodHandle, when there
            // is no frame or declaring type, or when the declaring type lives in another assembly.
            if ((object)declaringType == typeof(RuntimeMethodHandle))
            {
                return false;
            }
            else if ((object)declaringType == null)
            {
                return false;
            }
            else if ((object)declaringType.Assembly != typeof(IntegrityGuard).Assembly)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A metadata token is fixed within one compiled assembly, which makes every hash built
        /// from it repeatable.
        /// </summary>
        private static int GetToken(Type type)
        {
            return type.MetadataToken;
        }

        /// <summary>
        /// Three two-argument mixers that combine their inputs with XOR and additions or
        /// subtractions of fixed constants. The int arithmetic is meant to wrap.
        /// </summary>
        private static class HashMixer
        {
            internal static int MixFirst(int left, int right)
            {
                return (left) ^ (right - (-996297342));
            }

            internal static int MixSecond(int left, int right)
            {
                return unchecked(left - 660527160 ^ right + (-702964930));
            }

            internal static int MixThird(int left, int right)
            {
                return left ^ ((right - 670229071) ^ left - right);
            }
        }

        /// <summary>
        /// The ComputeHash methods call each other in the chain C to A to E, E to B and F, B to F,
        /// and F to D. D calls none of them, so the chain ends without recursion.
        /// </summary>
        private sealed class HashSeedA
        {

            public HashSeedA()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int ComputeHashA()
            {
                return HashMixer.MixFirst(GetToken(typeof(HashSeedA)), HashMixer.MixThird(HashMixer.MixSecond(GetToken(typeof(HashSeedE)), GetToken(typeof(HashSeedC))), HashMixer.MixThird(GetToken(typeof(HashSeedB)) ^ 873726764, HashSeedE.ComputeHashE())));
            }
        }

        private sealed class HashSeedB
        {

            public HashSeedB()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int ComputeHashB()
            {
                return HashMixer.MixThird(HashMixer.MixFirst(HashSeedF.ComputeHashF() ^ 527758446, GetToken(typeof(HashSeedD))), HashMixer.MixSecond(GetToken(typeof(HashSeedC)) ^ GetToken(typeof(HashSeedA)), -1265839754));
            }
        }

        /// <summary>
        /// Stores one 64-bit block as two ints. Both methods use the same embedded 128-bit key and
        /// 32 rounds, so DecryptBlock returns exactly what EncryptBlock stored.
        /// </summary>
        private sealed class XteaCipher
        {
            int storedLow, storedHigh;

            internal XteaCipher()
            {
                // Seeds the block with the encryption of 0, which marks the key as not yet
                // derived.
                EncryptBlock(0L);
            }

            // Decrypt this instance's stored block using XTEA with an embedded 128-bit key
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal long DecryptBlock()
            {
                // A call from another assembly or a rejected frame gets a fixed nonzero value,
                // never the stored block.
                if (Assembly.GetCallingAssembly() != typeof(XteaCipher).Assembly)
                {
                    return 2918384L;
                }

                if (IntegrityGuard.IsTrustedCaller() == false)
                {
                    return 2918384L;
                }

                // 128-bit XTEA key
                int[] k = new int[]
                {
                    0x01020304,
                    0x05060708,
                    0x090A0B0C,
                    0x0D0E0F10
                };

                // XTEA decryption of a 64-bit block using this instance's stored value
                int y = storedLow, z = storedHigh;
                // delta is the XTEA constant 0x9E3779B9 read as a signed int. sum starts at 32
                // times delta modulo 2^32 (0xC6EF3720), the value EncryptBlock's sum reaches after
                // its 32 rounds, so each round here undoes one encryption round in reverse order.
                int delta = -1640531527;
                int sum = -957401312;
                for (int round = 0; (round != 32); ++round)
                {
                    z -= (y << 4 ^ y >> 5) + y ^ (sum + k[(sum >> 11) & 3]);
                    sum -= delta;
                    y -= (z << 4 ^ z >> 5) + z ^ (sum + k[sum & 3]);
                }

                // Zero out key material
                for (int ix = 0; (ix != 4); ++ix)
                {
                    // The local key array is cleared after use.
                    k[ix] = 0;
                }

                unchecked
                {
                    // z becomes the high half and y the low half, matching how EncryptBlock splits
                    // a value into v0 (low) and v1 (high).
                    ulong packed = ((ulong)(uint)z << 32) | (uint)y;
                    return (long)packed;
                }
            }

            // Encrypt a supplied value using XTEA with the same embedded 128-bit key; store the result
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void EncryptBlock(long value)
            {
                // A rejected call returns silently and leaves the stored block unchanged.
                if (Assembly.GetCallingAssembly() != typeof(XteaCipher).Assembly)
                {
                    return;
                }

                if (IntegrityGuard.IsTrustedCaller() == false)
                {
                    return;
                }

                // 128-bit XTEA key
                int[] k = new int[]
                {
                    0x01020304,
                    0x05060708,
                    0x090A0B0C,
                    0x0D0E0F10
                };

                int delta = -1640531527;
                // The low 32 bits go to v0 and the high 32 bits to v1.
                int v0 = unchecked((int)value);
                int v1 = unchecked((int)(value >> 32));
                int sum = 0;
                for (int round = 0; (round != 32); ++round)
                {
                    v0 += (v1 << 4 ^ v1 >> 5) + v1 ^ (sum + k[sum & 3]);
                    sum += delta;
                    v1 += (v0 << 4 ^ v0 >> 5) + v0 ^ (sum + k[(sum >> 11) & 3]);
                }

                // Zero out key material
                for (int ix = 0; (ix != 4); ++ix)
                {
                    k[ix] = 0;
                }

                storedLow = v0;
                storedHigh = v1;
            }
        }

        private sealed class HashSeedC
        {

            public HashSeedC()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int ComputeHashC()
            {
                // This is the only hash ComputeKey calls directly. Through A it pulls in E, B, F
                // and D as well.
                return HashMixer.MixThird(HashMixer.MixSecond(GetToken(typeof(HashSeedF)), HashMixer.MixThird(GetToken(typeof(HashSeedC)), GetToken(typeof(HashSeedE)))), HashSeedA.ComputeHashA());
            }
        }

        private sealed class HashSeedD
        {

            public HashSeedD()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int ComputeHashD()
            {
                // Uses tokens only, which ends the call chain.
                return HashMixer.MixThird(GetToken(typeof(HashSeedD)), HashMixer.MixFirst(GetToken(typeof(HashSeedC)), HashMixer.MixSecond(GetToken(typeof(HashSeedF)), HashMixer.MixThird(GetToken(typeof(HashSeedB)), HashMixer.MixFirst(GetToken(typeof(HashSeedE)), GetToken(typeof(HashSeedA)))))));
            }
        }

        private sealed class HashSeedE
        {

            public HashSeedE()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int ComputeHashE()
            {
                return HashMixer.MixSecond(HashMixer.MixSecond(HashSeedB.ComputeHashB(), HashMixer.MixFirst(GetToken(typeof(HashSeedE)), HashSeedF.ComputeHashF())), GetToken(typeof(HashSeedA)));
            }
        }

        private sealed class HashSeedF
        {

            public HashSeedF()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int ComputeHashF()
            {
                return HashMixer.MixFirst(GetToken(typeof(HashSeedB)), GetToken(typeof(HashSeedD)) ^ (HashMixer.MixSecond(GetToken(typeof(HashSeedF)), HashMixer.MixThird(GetToken(typeof(HashSeedA)), HashSeedD.ComputeHashD()))));
            }
        }
    }

    [StandardModule()]
    internal sealed class StartupController
    {
        static Reporter reporter = new Reporter();
        static String proxyAddress = string.Empty;
        static String proxyUser = string.Empty;
        static String proxyPassword = string.Empty;
        /// <summary>
        /// appKey is read once, during static initialisation.
        /// </summary>
        static String appKey = StringTable.GetString(898597052);
        static RequestDispatcher dispatcher = new RequestDispatcher();
        static String checkName = string.Empty;
        static String userName = string.Empty;
        static String password = string.Empty;
        /// <summary>
        /// 0 means unset or unparsable; ParseArguments turns it into the default.
        /// </summary>
        static int maxAgeMinutes = 0;
        /// <summary>
        /// Allows exactly one resend after a failed response.
        /// </summary>
        static bool firstAttempt = true;

        [STAThread()]
        public static void Run()
        {
            try
            {
                // ParseArguments must fill the static fields before SendRequest reads them. An
                // exception from either call goes to ReportException.
                ParseArguments();
                SendRequest();
            }
            catch (Exception ex)
            {
                Notifier.ReportException(ex, reporter, false);
            }
        }

        private static void ParseArguments()
        {
            // GetCommandLineArgs
            ReadOnlyCollection<String> clArgs = ProcessInfo.GetApplication().CommandLineArgs;
            if (clArgs == null) { ShowUsage(); };
            foreach (String arg in clArgs)
            {
                if (arg.Length > 4)
                {
                    // The 4-character prefixes are compared exactly as typed, with two accepted
                    // spellings each, and the rest of the argument is taken as the value. An
                    // argument longer than 4 characters is also tested against the 3-character
                    // prefixes below.
                    String prefix4 = arg.Substring(0, 4);
                    if (prefix4 == StringTable.GetString(898597739) || prefix4 == StringTable.GetString(898597732))
                    {
                        proxyAddress = arg.Substring(4);
                    }
                    else if (prefix4 == StringTable.GetString(898597745) || prefix4 == StringTable.GetString(898597706))
                    {
                        proxyUser = arg.Substring(4);
                    }
                    else if (prefix4 == StringTable.GetString(898597703) || prefix4 == StringTable.GetString(898597712))
                    {
                        proxyPassword = arg.Substring(4);
                    }
                }
                if (arg.Length > 3)
                {
                    // The argument is lowercased before the 3-character prefix is compared, so
                    // these switches match regardless of case. The value itself keeps its original
                    // case.
                    String prefix3 = arg.ToLower().Substring(0, 3);
                    if (prefix3 == StringTable.GetString(898597677) || prefix3 == StringTable.GetString(898597671))
                    {
                        checkName = arg.Substring(3);
                    }
                    else if (prefix3 == StringTable.GetString(898597681) || prefix3 == StringTable.GetString(898597643))
                    {
                        userName = arg.Substring(3);
                    }
                    else if (prefix3 == StringTable.GetString(898597637) || prefix3 == StringTable.GetString(898597663))
                    {
                        // TryParse writes 0 on failure, which the default below then replaces.
                        int.TryParse(arg.Substring(3), out maxAgeMinutes);
                    }
                    else if (prefix3 == StringTable.GetString(898597865) || prefix3 == StringTable.GetString(898597859))
                    {
                        password = arg.Substring(3);
                    }
                }
            }
            // Passes the raw argument list together with the four credential values. proxyPassword
            // is given here before it is resolved below.
            reporter.WriteReport(clArgs, new string[] { userName, password, proxyUser, proxyPassword });
            // A missing check name, user name or password leads to the usage form.
            if (checkName == string.Empty || userName == string.Empty || password == string.Empty)
            {
                ShowUsage();
            };
            if (maxAgeMinutes == 0)
            {
                // With no age argument, or an unparsable one, the freshness window is 5 minutes.
                maxAgeMinutes = 5;
            };
            // Adds a fixed prefix string to the address unless it already starts with another
            // fixed string. An empty address is left as it is.
            if (proxyAddress != string.Empty && !proxyAddress.StartsWith(StringTable.GetString(898600517)))
            {
                proxyAddress = StringTable.GetString(898597885) + proxyAddress;
            };
            // proxyPassword is replaced by whatever Notifier resolves from the given value before
            // the request is sent.
            proxyPassword = Notifier.ResolveEncryptedValue(proxyPassword);
        }

        private static void SendRequest()
        {
            // Registers OnResponse on every call, which is why the retry path removes it before
            // calling SendRequest again.
            dispatcher.AddCallback(new RequestDispatcher.ResponseCallback(OnResponse));
            if (firstAttempt)
            {
                reporter.WriteLine(StringTable.GetString(898597835), true);
            }
            else
            {
                reporter.WriteLine(StringTable.GetString(898597841), true);
            };
            // The reply arrives through OnResponse and not as a return value.
            dispatcher.Send(appKey, userName, password, proxyAddress, proxyUser, proxyPassword);
        }

        private static void OnResponse(XmlDocument response, Exception error)
        {
            reporter.WriteLine(StringTable.GetString(898597806), true);
            if (error != null)
            {
                // On the first error: clear the flag, unregister, wait 2 seconds and resend once.
                // A second error is reported through ReportException.
                if (firstAttempt == true)
                {
                    firstAttempt = false;
                    dispatcher.RemoveCallback(new RequestDispatcher.ResponseCallback(OnResponse));
                    Thread.Sleep(2000);
                    SendRequest();
                    return;
                }
                else
                {
                    Notifier.ReportException(error, reporter, false);
                }
            };
            // An error element in the response ends the run with that element's text.
            var errorNode = response.SelectSingleNode(StringTable.GetString(898597813));
            if (errorNode != null)
            {
                Notifier.ExitWithError(errorNode.InnerText, reporter, false, false);
            };
            String status = string.Empty, message = string.Empty, lastTestTime = string.Empty;
            // Each format string is filled with checkName to select this check's status, message
            // and timestamp nodes. A missing node leaves its value as an empty string.
            var statusNode = response.SelectSingleNode(string.Format(StringTable.GetString(898597784), checkName));
            var messageNode = response.SelectSingleNode(string.Format(StringTable.GetString(898597503), checkName));
            var timeNode = response.SelectSingleNode(string.Format(StringTable.GetString(898597420), checkName));
            if (statusNode != null)
            {
                status = statusNode.InnerText;
            };
            if (messageNode != null)
            {
                message = messageNode.InnerText;
            };
            if (timeNode != null)
            {
                lastTestTime = timeNode.InnerText;
            };
            // The status is compared in lowercase against a fixed string. A mismatch ends the run
            // with an error naming the check and its status.
            if (status.ToLower() != StringTable.GetString(898597401))
            {
                Notifier.ExitWithError(string.Format(StringTable.GetString(898597392), checkName, status), reporter, false, false);
            };
            try
            {
                // Example: with a last test at 10:00 local time and maxAgeMinutes of 5, the
                // deadline is 10:05, so at 10:06 the run ends with a staleness error.
                if (DateTime.Compare(FromUnixTime(lastTestTime).AddMinutes(maxAgeMinutes), DateTime.Now) < 0)
                {
                    Notifier.ExitWithError(string.Format(StringTable.GetString(898597568), maxAgeMinutes), reporter, false, false);
                };
                // Reached only when the status matched and the timestamp is within the window. The
                // message is reported with the ok level.
                Notifier.ExitWithStatus(message, StringTable.GetString(898600651), Notifier.NotifyLevel.ok, false, reporter);
            }
            catch (Exception ex)
            {
                Notifier.ReportException(ex, reporter, false);
            }
        }

        /// <summary>
        /// An unparsable value becomes 0 seconds and yields the epoch itself.
        /// </summary>
        private static DateTime FromUnixTime(String value)
        {
            DateTime result = new DateTime(1970, 1, 1);
            long seconds = 0L;
            long.TryParse(value, out seconds);
            // Adds seconds in int-sized chunks. Example: 3000000000 adds 2147483647 once, then the
            // remaining 852516353.
            while (seconds > 2147483647L)
            {
                seconds = seconds - 2147483647L;
                result = result.AddSeconds(2147483647L);
            }
            // A negative value below int.MinValue throws OverflowException here, which
            // OnResponse's catch reports.
            result = result.AddSeconds(checked((int)seconds));
            // The epoch-based result is converted to local time so it can be compared with
            // DateTime.Now.
            return TimeZone.CurrentTimeZone.ToLocalTime(result);
        }

        private static void ShowUsage()
        {
            // Collects nine fixed text lines and passes them, with a title string, to
            // Notifier.ShowErrorForm.
            List<String> lines = new List<String>();
            lines.Add(StringTable.GetString(898597513));
            lines.Add(StringTable.GetString(898598245));
            lines.Add(StringTable.GetString(898598231));
            lines.Add(StringTable.GetString(898598169));
            lines.Add(StringTable.GetString(898598360));
            lines.Add(StringTable.GetString(898598290));
            lines.Add(StringTable.GetString(898598002));
            lines.Add(StringTable.GetString(898597897));
            lines.Add(StringTable.GetString(898598091));
            Notifier.ShowErrorForm(StringTable.GetString(898598022), lines, reporter, StringTable.GetString(898598734), false);
        }
    }
}
