/*
 * Provides runtime support for a console sensor program. FileLogger writes a diagnostic header and
 * later output to a log file whose path comes from an argument. EmbeddedAssemblyResolver maps
 * missing resource names to assembly entries. HostChecks reads settings from environment variables
 * and arguments, checks the parent process and install folder, and reports a result by printing a
 * value and message and ending the process with a ReportLevel exit code. Whether a console is
 * usable decides the output mode: without one, text is flattened to one line and key-press pauses
 * are skipped. MyProject lazily creates the HostComputer used for OS details, file writes and the
 * temp folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace CustomSensors
{
    namespace My
    {
        /// <summary>
        /// Settings class exposing one shared instance; ApplicationSettingsBase.Synchronized wraps
        /// it so that access from several threads is serialized through the wrapper.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0"), global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal sealed class MySettings : global::System.Configuration.ApplicationSettingsBase
        {
            /// <summary>
            /// Built once during type initialization; the cast is needed because Synchronized
            /// returns the base type, not MySettings.
            /// </summary>
            private static MySettings defaultInstance = ((MySettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new MySettings())));
            public static MySettings Default
            {
                get
                {
                    return defaultInstance;
                }
            }
        }
    }
}
namespace SensorRuntime
{
    /// <summary>
    /// Holds one lazily built ResourceManager over this assembly's resources, plus a culture
    /// override that callers can set and read.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode(), global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::Microsoft.VisualBasic.HideModuleName(), global::Microsoft.VisualBasic.CompilerServices.StandardModule()]
    internal static class ResourceStrings
    {
        private static global::System.Resources.ResourceManager resourceManager;
        /// <summary>
        /// Starts null; ResourceManager lookups that are passed a null culture fall back to the
        /// current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        internal static global::System.Resources.ResourceManager GetResourceManager()
        {
            // Built on the first call and reused afterwards; the base name comes from StringTable
            // and the resources are looked up in this class's own assembly.
            if (object.ReferenceEquals(resourceManager, null))
            {
                global::System.Resources.ResourceManager manager = new System.Resources.ResourceManager(StringTable.GetString(-1609706030), typeof(ResourceStrings).Assembly);
                resourceManager = manager;
            }
            return resourceManager;
        }
        internal static global::System.Globalization.CultureInfo GetResourceCulture()
        {
            return resourceCulture;
        }
        internal static void SetResourceCulture(global::System.Globalization.CultureInfo culture)
        {
            resourceCulture = culture;
        }
    }
}
namespace SensorRuntime
{
    /// <summary>
    /// Sends output to the console when one is usable and appends it to a log file. Until
    /// WriteDiagnosticReport finds the log-path argument, logPath stays empty and every file write
    /// is skipped, so the report must run before logging reaches a file.
    /// </summary>
    internal sealed class FileLogger
    {
        /// <summary>
        /// Empty until an argument with the matching prefix sets it; HasLogPath treats a value made
        /// only of whitespace as unset.
        /// </summary>
        private string logPath;
        /// <summary>
        /// Probed once in the constructor so that each Write and WriteLine does not repeat the
        /// console check.
        /// </summary>
        private bool consoleUnavailable;
        public FileLogger()
        {
            this.logPath = string.Empty;
            this.consoleUnavailable = this.DetectConsoleUnavailable();
        }
        public bool HasLogPath()
        {
            // Because of Trim, a path of only spaces counts as absent and no file write is tried.
            return this.logPath.Trim().Length > 0;
        }
        /// <summary>
        /// Returns true when the environment variable is set, or when reading Console.CursorVisible
        /// throws, as it does when the process has no usable console. Gives the same answer as
        /// HostChecks.IsConsoleUnavailable.
        /// </summary>
        private bool DetectConsoleUnavailable()
        {
            // The probe sets telbeto_version; Mono's console answers as if one were attached.
            if (Environment.GetEnvironmentVariable(HostChecks.EnvironmentVariable.telbeto_version.ToString()) != null)
            {
                return true;
            }
            bool unavailable;
            try
            {
                // The value itself is discarded; reading the property only probes for a console.
                bool cursorVisible = Console.CursorVisible;
                unavailable = false;
            }
            catch (global::System.Exception ex)
            {
                // The ProjectData calls set and then clear the Visual Basic error state; the
                // exception is swallowed and only the boolean result remains.
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                unavailable = true;
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
            return unavailable;
        }
        /// <summary>
        /// Overload for read-only argument collections; it copies them into a List so the main
        /// overload can use List.CopyTo when joining.
        /// </summary>
        public void WriteDiagnosticReport(global::System.Collections.ObjectModel.ReadOnlyCollection<string> arguments, string[] hiddenValues)
        {
            global::System.Collections.Generic.List<string> argumentList = new global::System.Collections.Generic.List<string>();
            argumentList.AddRange(arguments);
            this.WriteDiagnosticReport(argumentList, hiddenValues);
        }
        /// <summary>
        /// Prints the entry assembly version when a console is usable, and takes the log path from
        /// the first argument that starts with a StringTable prefix. If a path was found, it
        /// overwrites that file with a header: time, OS, product version, console mode, and the
        /// joined arguments with each hidden value replaced by a mask.
        /// </summary>
        public void WriteDiagnosticReport(global::System.Collections.Generic.List<string> arguments, string[] hiddenValues)
        {
            // Declared before the try so the finally block can dispose it even if GetEnumerator is
            // never reached.
            global::System.Collections.Generic.List<string>.Enumerator enumerator = default(global::System.Collections.Generic.List<string>.Enumerator);
            if (!this.consoleUnavailable)
            {
                // Printed before the arguments are scanned, so the version reaches the console
                // even when no log file is given.
                Console.WriteLine(Assembly.GetEntryAssembly().GetName().Version.ToString());
            }
            try
            {
                enumerator = arguments.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    string argument = enumerator.Current;
                    // Only the argument is lowered before the prefix test, so the match ignores
                    // the argument's case.
                    if (argument.ToLower().StartsWith(StringTable.GetString(-1609704566)))
                    {
                        // The path is everything after the first 7 characters; for an argument 7 +
                        // 20 characters long, the path is the last 20. The break keeps the first
                        // match and ignores any later one.
                        this.logPath = argument.Substring(7);
                        break;
                    }
                }
            }
            finally
            {
                enumerator.Dispose();
            }
            if (this.HasLogPath())
            {
                try
                {
                    // Creates the log folder first so WriteAllText does not fail on a missing
                    // directory.
                    if (!Directory.Exists(Path.GetDirectoryName(this.logPath)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(this.logPath));
                    }
                    // Product name and version parts come from the entry executable's file version
                    // resource, not from the assembly version printed to the console above.
                    global::System.Diagnostics.FileVersionInfo versionInfo = global::System.Diagnostics.FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);
                    global::System.Text.StringBuilder report = new global::System.Text.StringBuilder(StringTable.GetString(-1609704548));
                    report.AppendLine();
                    report.AppendLine(global::System.DateTime.Now.ToString());
                    report.AppendLine(string.Format(StringTable.GetString(-1609704530), MyProject.GetComputer().Info.OSFullName, MyProject.GetComputer().Info.OSVersion, MyProject.GetComputer().Info.InstalledUICulture));
                    report.AppendLine(StringTable.GetString(-1609704516));
                    report.AppendLine(string.Format(StringTable.GetString(-1609704497), versionInfo.ProductName, versionInfo.ProductMajorPart, versionInfo.ProductMinorPart, versionInfo.ProductBuildPart));
                    // Runs the console probe again and records in the report which output mode
                    // this run is in.
                    if (this.DetectConsoleUnavailable())
                    {
                        report.AppendLine(StringTable.GetString(-1609704487));
                    }
                    else
                    {
                        report.AppendLine(StringTable.GetString(-1609704450));
                    }
                    report.AppendLine(StringTable.GetString(-1609704701));
                    // The array is one slot longer than the list, so CopyTo leaves a trailing
                    // null. string.Join renders that null as empty, so the joined text ends with
                    // one extra separator.
                    string[] argumentArray = new string[arguments.Count + 1];
                    arguments.CopyTo(argumentArray, 0);
                    string joinedArguments = string.Join(StringTable.GetString(-1609704658), argumentArray);
                    // Each hidden value is replaced everywhere it appears in the joined arguments.
                    // The mask is chosen by where a marker string sits inside the value: at the
                    // start, at the end, absent, or in the middle.
                    string[] values = hiddenValues;
                    for (int index = 0; index < values.Length; index++)
                    {
                        string value = values[index];
                        // Empty values are skipped because String.Replace throws when the search
                        // string is empty.
                        if (value.Length > 0)
                        {
                            int position = value.IndexOf(StringTable.GetString(-1609704666));
                            // Tested first, so a value that is exactly one marker character
                            // (position 0, which is also Length - 1) takes this branch.
                            if (position == 0)
                            {
                                joinedArguments = joinedArguments.Replace(value, StringTable.GetString(-1609704642));
                            }
                            else
                            {
                                // For a five-character value with the marker at index 4, position
                                // equals Length - 1, so this branch applies.
                                if (position == value.Length - 1)
                                {
                                    joinedArguments = joinedArguments.Replace(value, StringTable.GetString(-1609704651));
                                }
                                else
                                {
                                    if (position == -1)
                                    {
                                        joinedArguments = joinedArguments.Replace(value, StringTable.GetString(-1609704632));
                                    }
                                    else
                                    {
                                        joinedArguments = joinedArguments.Replace(value, StringTable.GetString(-1609704610));
                                    }
                                }
                            }
                        }
                    }
                    report.AppendLine(joinedArguments);
                    report.AppendLine(StringTable.GetString(-1609704624));
                    // Passing false truncates the file, so each run starts a fresh log; later
                    // Write and WriteLine calls append to it.
                    MyProject.GetComputer().FileSystem.WriteAllText(this.logPath, report.ToString(), false);
                }
                catch (global::System.Exception ex)
                {
                    // Any failure while creating the folder or writing is swallowed. logPath stays
                    // set, so later writes still try the same file.
                    global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                    global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                }
            }
        }
        /// <summary>
        /// Whitespace-only text is dropped: it is neither printed nor logged. Printing needs both a
        /// usable console and toConsole. The file append is separate and happens whenever a log
        /// path is set, with a newline added and write errors swallowed.
        /// </summary>
        public void WriteLine(string text, bool toConsole)
        {
            if (text.Trim().Length == 0)
            {
                return;
            }
            if (!this.consoleUnavailable)
            {
                if (toConsole)
                {
                    Console.WriteLine(text);
                }
            }
            try
            {
                if (this.HasLogPath())
                {
                    // The file is opened, appended to and closed on each call, so every line is on
                    // disk as soon as the call returns.
                    MyProject.GetComputer().FileSystem.WriteAllText(this.logPath, text + Environment.NewLine, true);
                }
            }
            catch (global::System.Exception ex)
            {
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Same rules as WriteLine but adds no newline, so consecutive calls continue the same line
        /// on the console and in the file.
        /// </summary>
        public void Write(string text, bool toConsole)
        {
            if (text.Trim().Length == 0)
            {
                return;
            }
            if (!this.consoleUnavailable)
            {
                if (toConsole)
                {
                    Console.Write(text);
                }
            }
            try
            {
                if (this.HasLogPath())
                {
                    MyProject.GetComputer().FileSystem.WriteAllText(this.logPath, text, true);
                }
            }
            catch (global::System.Exception ex)
            {
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }
    }
}
namespace SensorRuntime
{
    internal static partial class EmbeddedAssemblyResolver
    {
        /// <summary>
        /// Serves both as the identity that requests are checked against and as the lock object
        /// while the map is built.
        /// </summary>
        private static readonly global::System.Reflection.Assembly ownAssembly;
        /// <summary>
        /// Null until the first request. It is volatile so that a thread seeing the map another
        /// thread published also sees its contents.
        /// </summary>
        private static volatile global::System.Collections.Generic.Dictionary<string, EmbeddedAssemblyResolver.AssemblyEntry> assemblyMap;
        static EmbeddedAssemblyResolver()
        {
            EmbeddedAssemblyResolver.ownAssembly = typeof(EmbeddedAssemblyResolver).Assembly;
        }
        /// <summary>
        /// Hooks AppDomain.ResourceResolve, which the runtime raises when a manifest resource
        /// lookup fails. It takes effect only for lookups made after this call.
        /// </summary>
        internal static void Register()
        {
            global::System.AppDomain.CurrentDomain.ResourceResolve += new global::System.ResolveEventHandler(EmbeddedAssemblyResolver.OnResourceResolve);
        }
        private static global::System.Reflection.Assembly OnResourceResolve(object sender, global::System.ResolveEventArgs args)
        {
            // Requests from any other assembly get null, which leaves them to other handlers or to
            // the normal failure.
            if ((object)args.RequestingAssembly != (object)EmbeddedAssemblyResolver.ownAssembly)
            {
                return null;
            }
            EmbeddedAssemblyResolver.EnsureMap();
            EmbeddedAssemblyResolver.AssemblyEntry entry;
            // args.Name is the resource name that was not found. The map compares ordinally, so
            // the case must match exactly; unknown names get null.
            if (!EmbeddedAssemblyResolver.assemblyMap.TryGetValue(args.Name, out entry))
            {
                return null;
            }
            // Hands the lookup to the entry that BuildMap registered under this name.
            return entry.GetAssembly();
        }
        /// <summary>
        /// Unlocked fast path; BuildMap checks again under the lock, so only one thread fills the
        /// map.
        /// </summary>
        private static void EnsureMap()
        {
            if (EmbeddedAssemblyResolver.assemblyMap == null)
            {
                BuildMap();
            }
        }

        private static void BuildMap()
        {
            bool lockTaken = false;
            try
            {
                // The lockTaken flag lets the finally block release the monitor only if Enter
                // actually acquired it.
                System.Threading.Monitor.Enter(EmbeddedAssemblyResolver.ownAssembly, ref lockTaken);
                if (EmbeddedAssemblyResolver.assemblyMap == null)
                {
                    // Entries are separated by ':' and fields by '|'. The first field names the
                    // entry and each later field is a lookup name for it. For example, A|x|y:B|z
                    // maps x and y to entry A and z to entry B.
                    string[] entries = StringTable.GetString(-1609706007).Split(new char[] { ':' });
                    // A capacity of 3 is only the starting size; the dictionary grows if more
                    // names are listed.
                    Dictionary<string, EmbeddedAssemblyResolver.AssemblyEntry> map = new Dictionary<string, EmbeddedAssemblyResolver.AssemblyEntry>(3, StringComparer.Ordinal);
                    for (int entryIndex = 0; entryIndex != entries.Length; entryIndex++)
                    {
                        string[] parts = entries[entryIndex].Split(new char[] { '|' });
                        EmbeddedAssemblyResolver.AssemblyEntry entry = new EmbeddedAssemblyResolver.AssemblyEntry(parts[0]);
                        for (int partIndex = 1; partIndex != parts.Length; partIndex++)
                        {
                            // Add throws on a repeated name. The exception leaves the map
                            // unpublished, so the next request tries to build it again.
                            map.Add(parts[partIndex], entry);
                        }
                    }
                    // Assigned only after every name is added, so readers never see a partly
                    // filled map.
                    EmbeddedAssemblyResolver.assemblyMap = map;
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(EmbeddedAssemblyResolver.ownAssembly);
                }
            }
        }

        private sealed partial class AssemblyEntry
        {
            /// <summary>
            /// Name of the resource this entry stands for; several lookup names can share one
            /// entry.
            /// </summary>
            private readonly string resourceName;
            /// <summary>
            /// Volatile so that an assembly stored by one thread is visible to the others.
            /// </summary>
            private volatile global::System.Reflection.Assembly loadedAssembly;
            internal AssemblyEntry(string name)
            {
                this.resourceName = name;
            }
        }
    }
}
namespace SensorRuntime
{
    /// <summary>
    /// Static helpers for the sensor's startup checks and final reporting. Most checks act only
    /// when no console is usable, and most reporting paths end the process with a ReportLevel value
    /// as the exit code.
    /// </summary>
    internal sealed class HostChecks
    {
        /// <summary>
        /// Callback type for handlers that RaiseExitHandlers runs when the report dialog closes.
        /// </summary>
        public delegate void ExitHandler();
        /// <summary>
        /// Member names are used as environment variable names through ToString, so each name must
        /// match its variable exactly.
        /// </summary>
        public enum EnvironmentVariable
        {
            telbeto_device,
            telbeto_deviceid,
            telbeto_groupid,
            telbeto_host,
            telbeto_linuxpassword,
            telbeto_linuxuser,
            telbeto_name,
            telbeto_primarychannel,
            telbeto_probe,
            telbeto_probeid,
            telbeto_sensorid,
            telbeto_snmpcommunity,
            telbeto_url,
            telbeto_version,
            telbeto_windowsdomain,
            telbeto_windowspassword,
            telbeto_windowsuser
        }
        /// <summary>
        /// Cast to int to become the exit code: ok 0, warning 1, system_error 2, protocol_error 3,
        /// content_error 4, custom_error 9.
        /// </summary>
        public enum ReportLevel
        {
            ok,
            warning,
            system_error,
            protocol_error,
            content_error,
            custom_error = 9
        }
        /// <summary>
        /// Mirrors the record returned for information class 0. With six pointer-sized fields it is
        /// 48 bytes in a 64-bit process and 24 in a 32-bit one, and Marshal.SizeOf passes that
        /// size.
        /// </summary>
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        public struct ProcessBasicInformation
        {
            public global::System.IntPtr ExitStatus;
            public global::System.IntPtr PebBaseAddress;
            public global::System.IntPtr AffinityMask;
            public global::System.IntPtr BasePriority;
            public global::System.IntPtr UniqueProcessId;
            public global::System.IntPtr InheritedFromUniqueProcessId;
        }
        [System.Runtime.InteropServices.DllImport("ntdll.dll", EntryPoint = "NtQueryInformationProcess")]
        public extern static int NtQueryInformationProcess(global::System.IntPtr processHandle, uint informationClass, ref ProcessBasicInformation information, int informationLength, ref uint returnLength);
        /// <summary>
        /// Detaches the process from its console so that only the form window remains when the
        /// report dialog opens.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "FreeConsole", SetLastError = true)]
        private extern static bool FreeConsole();
        /// <summary>
        /// Multicast delegate combining every handler added through AddExitHandler; null when none
        /// are registered.
        /// </summary>
        private static HostChecks.ExitHandler exitHandlers;
        public HostChecks()
        {
        }
        /// <summary>
        /// Queries information class 0 for the process and uses InheritedFromUniqueProcessId as the
        /// parent's id. GetProcessById throws if no running process has that id, for example when
        /// the parent has already exited.
        /// </summary>
        public static global::System.Diagnostics.Process GetParentProcess(global::System.Diagnostics.Process process)
        {
            HostChecks.ProcessBasicInformation information;
            information = default(HostChecks.ProcessBasicInformation);
            uint returnLength = 0u;
            HostChecks.NtQueryInformationProcess(process.Handle, 0u, ref information, System.Runtime.InteropServices.Marshal.SizeOf(information), ref returnLength);
            return global::System.Diagnostics.Process.GetProcessById(information.InheritedFromUniqueProcessId.ToInt32());
        }
        /// <summary>
        /// Synchronized locks on the type, so concurrent add and remove calls cannot lose each
        /// other's changes to the delegate chain.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static void AddExitHandler(HostChecks.ExitHandler handler)
        {
            HostChecks.exitHandlers = (HostChecks.ExitHandler)global::System.Delegate.Combine(HostChecks.exitHandlers, handler);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static void RemoveExitHandler(HostChecks.ExitHandler handler)
        {
            HostChecks.exitHandlers = (HostChecks.ExitHandler)global::System.Delegate.Remove(HostChecks.exitHandlers, handler);
        }
        /// <summary>
        /// Only when the arguments contain both of two StringTable strings, this replaces the whole
        /// argument list with the trimmed lines of a file next to the entry executable, named after
        /// the assembly. The ref parameter lets it swap the caller's collection. If the file is
        /// missing, the arguments stay as they were.
        /// </summary>
        public static void LoadConfigLines(ref global::System.Collections.ObjectModel.ReadOnlyCollection<string> arguments)
        {
            // The non-short-circuit & evaluates both Contains calls; the outcome equals a plain
            // logical and.
            if (arguments.Contains(StringTable.GetString(-1609704606)) & arguments.Contains(StringTable.GetString(-1609704587)))
            {
                global::System.Reflection.Assembly entryAssembly = global::System.Reflection.Assembly.GetEntryAssembly();
                string directory = Path.GetDirectoryName(entryAssembly.Location);
                string configPath = directory + StringTable.GetString(-1609704824) + entryAssembly.GetName().Name + StringTable.GetString(-1609704807);
                if (File.Exists(configPath))
                {
                    string content = File.ReadAllText(configPath);
                    char[] separators = new char[1];
                    // Splits on line feed only; the Trim below removes leftover carriage returns,
                    // so CRLF files work too. A file that ends with a newline yields a final empty
                    // line.
                    separators[0] = global::System.Convert.ToChar(10);
                    string[] lines = content.Split(separators);
                    int firstIndex = 0;
                    int lastIndex = lines.Length - 1;
                    for (int index = firstIndex; index <= lastIndex; index++)
                    {
                        lines[index] = lines[index].Trim();
                    }
                    arguments = new global::System.Collections.ObjectModel.ReadOnlyCollection<string>(lines);
                }
            }
        }
        /// <summary>
        /// Flattens text to a single line, but only when no console is usable; with a console, text
        /// comes back unchanged, even null. Carriage returns are removed first, then double line
        /// feeds, then single ones, are replaced by the same StringTable string. For example, a CR
        /// LF CR LF b becomes a LF LF b, and the pair becomes one replacement.
        /// </summary>
        public static string SanitizeText(string text)
        {
            if (!HostChecks.IsConsoleUnavailable())
            {
                return text;
            }
            if (text == null)
            {
                // Null is turned into a StringTable placeholder only in this mode, so the Replace
                // calls below have a string to work on.
                text = StringTable.GetString(-1609704788);
            }
            return text.Replace(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(global::System.Convert.ToChar(13)), string.Empty).Replace(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(global::System.Convert.ToChar(10)) + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(global::System.Convert.ToChar(10)), StringTable.GetString(-1609704658)).Replace(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(global::System.Convert.ToChar(10)), StringTable.GetString(-1609704658));
        }
        /// <summary>
        /// Any installed version counts, because an empty minimum version skips the version check.
        /// </summary>
        public static bool IsSoftwareInstalled(string name)
        {
            return HostChecks.HasInstalledSoftware(name, string.Empty);
        }
        /// <summary>
        /// Lowercases name and splits it on spaces. Returns true at the first uninstall subkey
        /// whose named value contains every part as a substring, in any order, so foo bar matches
        /// Bar Foo Tools. Consecutive spaces give empty parts, which IndexOf finds at position 0,
        /// so they always match.
        /// </summary>
        public static bool HasInstalledSoftware(string name, string minimumVersion)
        {
            string lowerName = name.ToLower();
            char[] separators = new char[1];
            separators[0] = ' ';
            string[] nameParts = lowerName.Split(separators);
            global::Microsoft.Win32.RegistryKey softwareKey = null;
            // Opened read-only under LocalMachine; each subkey name listed here is then reopened
            // by its full path.
            global::Microsoft.Win32.RegistryKey uninstallKey = global::Microsoft.Win32.Registry.LocalMachine.OpenSubKey(StringTable.GetString(-1609704744));
            string[] subKeyNames = uninstallKey.GetSubKeyNames();
            string[] keyNames = subKeyNames;
            for (int keyIndex = 0; keyIndex < keyNames.Length; keyIndex++)
            {
                string keyName = keyNames[keyIndex];
                softwareKey = global::Microsoft.Win32.Registry.LocalMachine.OpenSubKey(StringTable.GetString(-1609704930) + keyName);
                if (softwareKey.GetValue(StringTable.GetString(-1609704891)) != null)
                {
                    bool allPartsFound = true;
                    string[] parts = nameParts;
                    for (int partIndex = 0; partIndex < parts.Length; partIndex++)
                    {
                        string part = parts[partIndex];
                        if (softwareKey.GetValue(StringTable.GetString(-1609704891)).ToString().ToLower().IndexOf(part) < 0)
                        {
                            allPartsFound = false;
                            break;
                        }
                    }
                    if (allPartsFound)
                    {
                        // Operators.CompareString with false compares in binary mode. An empty
                        // minimumVersion accepts the entry; otherwise the key must have a version
                        // value that compares at least equal.
                        if (Operators.CompareString(minimumVersion, string.Empty, false) == 0 || (softwareKey.GetValue(StringTable.GetString(-1609704877)) != null && HostChecks.CompareVersionText(softwareKey.GetValue(StringTable.GetString(-1609704877)).ToString(), minimumVersion) >= 0))
                        {
                            // Both keys are closed before the early return, because the cleanup
                            // after the loop is skipped on this path.
                            softwareKey.Close();
                            uninstallKey.Close();
                            return true;
                        }
                    }
                }
            }
            // softwareKey stays null only when there are no subkeys; otherwise it holds the last
            // key opened by the loop.
            if (softwareKey != null)
            {
                softwareKey.Close();
            }
            uninstallKey.Close();
            return false;
        }
        /// <summary>
        /// Parses both strings as System.Version and compares them. If either fails to parse
        /// (Version rejects 5 or 1.2a), it falls back to a binary string comparison, in which 10.0
        /// sorts before 9.0.
        /// </summary>
        private static int CompareVersionText(string installedVersion, string minimumVersion)
        {
            try
            {
                return new Version(installedVersion.Trim()).CompareTo(new Version(minimumVersion.Trim()));
            }
            catch (global::System.Exception ex)
            {
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                return Operators.CompareString(installedVersion, minimumVersion, false);
            }
        }
        /// <summary>
        /// Evaluated fresh on every call. Many HostChecks members use it to choose between
        /// interactive console behavior and flattened, non-interactive output.
        /// </summary>
        public static bool IsConsoleUnavailable()
        {
            // The probe sets telbeto_version; Mono's console answers as if one were attached.
            if (Environment.GetEnvironmentVariable(HostChecks.EnvironmentVariable.telbeto_version.ToString()) != null)
            {
                return true;
            }
            bool unavailable;
            try
            {
                bool cursorVisible = Console.CursorVisible;
                unavailable = false;
            }
            catch (global::System.Exception ex)
            {
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                unavailable = true;
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
            return unavailable;
        }
        /// <summary>
        /// Acts only when no console is usable. It ends the process through ReportError if a file
        /// beside the executing assembly is missing or has a lower file version than
        /// minimumVersion.
        /// </summary>
        public static void CheckMinimumVersion(global::System.Version minimumVersion)
        {
            if (HostChecks.IsConsoleUnavailable())
            {
                string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), StringTable.GetString(-1609704836));
                if (!File.Exists(path))
                {
                    // ReportError is called with keepRunning false and exits, so the version check
                    // below never runs for a missing file.
                    HostChecks.ReportError(StringTable.GetString(-1609705085), null, false, false);
                }
                // new Version throws if the file's version text is not in dotted numeric form; the
                // exception is not caught here.
                if (new Version(FileVersionInfo.GetVersionInfo(path).FileVersion).CompareTo(minimumVersion) < 0)
                {
                    HostChecks.ReportError(string.Format(StringTable.GetString(-1609705054), minimumVersion), null, false, false);
                }
            }
        }
        /// <summary>
        /// Acts only when no console is usable. The executing assembly's folder must end with an
        /// expected name, compared without case, and a build with the description marker expects a
        /// different name.
        /// </summary>
        public static void CheckInstallFolder()
        {
            if (HostChecks.IsConsoleUnavailable())
            {
                string expectedFolder = StringTable.GetString(-1609704977);
                if (HostChecks.HasDescriptionMarker())
                {
                    expectedFolder = StringTable.GetString(-1609704972);
                }
                if (!Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location).ToLower().EndsWith(expectedFolder.ToLower()))
                {
                    // Passing invertDialog as true flips ReportError's choice, so this error uses
                    // the opposite output path from ordinary errors.
                    HostChecks.ReportError(string.Format(StringTable.GetString(-1609705192), StringTable.GetString(-1609705113), expectedFolder), null, true, false);
                }
            }
        }
        /// <summary>
        /// Returns text unchanged unless the calling assembly's company name, trimmed, equals a
        /// StringTable value and text starts with a StringTable prefix. In that case it drops the
        /// first 2 characters, decrypts the rest and trims the result. GetCallingAssembly here
        /// refers to whichever assembly called DecodeSecret.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static string DecodeSecret(string text)
        {
            global::System.Diagnostics.FileVersionInfo versionInfo = global::System.Diagnostics.FileVersionInfo.GetVersionInfo(Assembly.GetCallingAssembly().Location);
            if (Operators.CompareString(versionInfo.CompanyName.Trim(), StringTable.GetString(-1609705089), false) != 0)
            {
                return text;
            }
            if (text.StartsWith(StringTable.GetString(-1609705337)))
            {
                text = text.Substring(2);
                return HostChecks.DecryptText(text).Trim();
            }
            return text;
        }
        /// <summary>
        /// Decodes the Base64 input, decrypts it with DES using the first 8 UTF-8 bytes of a
        /// StringTable string as the key, and reads the plaintext as UTF-8. Any failure, such as
        /// bad Base64, bad padding or a key string shorter than 8 characters, returns the exception
        /// message in place of the plaintext.
        /// </summary>
        private static string DecryptText(string encoded)
        {
            byte[] input = new byte[encoded.Length + 1];
            byte[] key = new byte[0];
            byte[] initializationVector = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            string result;
            try
            {
                key = Encoding.UTF8.GetBytes(StringTable.GetString(-1609705316).Substring(0, 8));
                global::System.Security.Cryptography.DESCryptoServiceProvider provider = new global::System.Security.Cryptography.DESCryptoServiceProvider();
                input = global::System.Convert.FromBase64String(encoded);
                global::System.IO.MemoryStream output = new global::System.IO.MemoryStream();
                global::System.Security.Cryptography.CryptoStream cryptoStream = new global::System.Security.Cryptography.CryptoStream(output, provider.CreateDecryptor(key, initializationVector), global::System.Security.Cryptography.CryptoStreamMode.Write);
                cryptoStream.Write(input, 0, input.Length);
                // Processes the last block and strips the padding; the output stream is incomplete
                // until this call.
                cryptoStream.FlushFinalBlock();
                global::System.Text.Encoding encoding = Encoding.UTF8;
                result = encoding.GetString(output.ToArray());
            }
            catch (global::System.Exception ex)
            {
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                result = ex.Message;
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
            return result;
        }
        /// <summary>
        /// True when the entry executable exists and its file description, lowercased, contains a
        /// StringTable string. ReportError and ReportStatus use it to choose their output path.
        /// </summary>
        private static bool HasDescriptionMarker()
        {
            return File.Exists(Assembly.GetEntryAssembly().Location) && FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location).FileDescription.ToLower().Contains(StringTable.GetString(-1609705306));
        }
        /// <summary>
        /// Unless skipCheck is set, this looks up the parent process. When the parent's lowercased,
        /// trimmed name matches neither of two expected names, it prints a message, waits for a key
        /// if a console is usable, and exits with code 0.
        /// </summary>
        public static void ExitIfWrongProcess(bool skipCheck)
        {
            if (!skipCheck)
            {
                global::System.Diagnostics.Process parentProcess = HostChecks.GetParentProcess(Process.GetCurrentProcess());
                // Both comparisons are evaluated; the exit happens only when the name differs from
                // both expected names.
                if (Operators.CompareString(parentProcess.ProcessName.Trim().ToLower(), StringTable.GetString(-1609705284), false) != 0 & Operators.CompareString(parentProcess.ProcessName.Trim().ToLower(), StringTable.GetString(-1609705295), false) != 0)
                {
                    global::System.Console.WriteLine(StringTable.GetString(-1609705250));
                    if (!HostChecks.IsConsoleUnavailable())
                    {
                        global::System.Console.WriteLine();
                        global::System.Console.WriteLine(StringTable.GetString(-1609705465));
                        global::System.Console.ReadKey();
                    }
                    Environment.Exit(0);
                }
            }
        }
        /// <summary>
        /// Passes on only the exception's message, so the stack trace and inner exceptions are not
        /// shown or logged.
        /// </summary>
        public static void ReportException(global::System.Exception exception, global::SensorRuntime.FileLogger logger, bool keepRunning)
        {
            string message = exception.Message;
            HostChecks.ReportError(message, logger, false, keepRunning);
        }
        /// <summary>
        /// The description marker selects the MessageReporter path, and invertDialog flips that
        /// choice: with the marker present and invertDialog true, the console path runs. The
        /// console path logs three lines and prints the message in red. With a console, it then
        /// waits for a key. keepRunning sets exit code 9 and returns; otherwise the process exits
        /// with 9 at once.
        /// </summary>
        public static void ReportError(string message, global::SensorRuntime.FileLogger logger, bool invertDialog, bool keepRunning)
        {
            bool showDialog = HostChecks.HasDescriptionMarker();
            if (invertDialog)
            {
                showDialog = !showDialog;
            }
            // Flattened first so both paths get single-line text when no console is usable.
            message = HostChecks.SanitizeText(message);
            // Set before either path and reset after both, so the dialog path changes the console
            // color too.
            global::System.Console.ForegroundColor = global::System.ConsoleColor.Red;
            if (showDialog)
            {
                global::SensorRuntime.MessageReporter reporter = new global::SensorRuntime.MessageReporter(logger);
                reporter.WriteError(message);
            }
            else
            {
                if (logger != null)
                {
                    logger.WriteLine(StringTable.GetString(-1609705433), false);
                    logger.WriteLine(message, false);
                    // Formatting an enum writes its member name, so the log shows custom_error
                    // rather than 9.
                    logger.WriteLine(string.Format(StringTable.GetString(-1609705415), HostChecks.ReportLevel.custom_error), false);
                }
                global::System.Console.WriteLine(message);
            }
            global::System.Console.ResetColor();
            if (!HostChecks.IsConsoleUnavailable())
            {
                global::System.Console.WriteLine();
                global::System.Console.WriteLine(StringTable.GetString(-1609705465));
                global::System.Console.ReadKey();
            }
            if (keepRunning)
            {
                // Only the code is stored; the process keeps running and returns 9 when it ends
                // normally.
                Environment.ExitCode = (int)HostChecks.ReportLevel.custom_error;
            }
            else
            {
                Environment.Exit((int)HostChecks.ReportLevel.custom_error);
            }
        }
        /// <summary>
        /// Converts the number to text and defers to the string overload.
        /// </summary>
        public static void ReportStatus(int value, string message, HostChecks.ReportLevel level, bool keepRunning, global::SensorRuntime.FileLogger logger)
        {
            HostChecks.ReportStatus(value.ToString(), message, level, keepRunning, logger);
        }
        /// <summary>
        /// Error levels go to ReportError with keepRunning false, so the process exits with 9
        /// whatever the level and keepRunning. For ok and warning, a build with the description
        /// marker reports an error instead. Otherwise the status is colored, logged, printed as
        /// value and message, and ends with exit code 0 or 1.
        /// </summary>
        public static void ReportStatus(string value, string message, HostChecks.ReportLevel level, bool keepRunning, global::SensorRuntime.FileLogger logger)
        {
            if (level == HostChecks.ReportLevel.content_error || level == HostChecks.ReportLevel.protocol_error || level == HostChecks.ReportLevel.system_error || level == HostChecks.ReportLevel.custom_error)
            {
                HostChecks.ReportError(message, logger, false, false);
            }
            else
            {
                // Flattened here because this path prints the message itself instead of passing it
                // to ReportError.
                message = HostChecks.SanitizeText(message);
                if (HostChecks.HasDescriptionMarker())
                {
                    HostChecks.ReportError(StringTable.GetString(-1609705404), logger, false, false);
                }
                else
                {
                    // Only ok and warning can reach this switch, since every other level was
                    // handled above.
                    switch (level)
                    {
                        case HostChecks.ReportLevel.ok:
                            global::System.Console.ForegroundColor = global::System.ConsoleColor.Green;
                            break;
                        case HostChecks.ReportLevel.warning:
                            global::System.Console.ForegroundColor = global::System.ConsoleColor.Yellow;
                            break;
                    }
                    if (logger != null)
                    {
                        logger.WriteLine(StringTable.GetString(-1609705353), false);
                        logger.WriteLine(string.Format(StringTable.GetString(-1609703546), value, message), false);
                        logger.WriteLine(string.Format(StringTable.GetString(-1609705415), level), false);
                    }
                    // Printed in the same format as the second log line, so the console and the
                    // file show matching output.
                    global::System.Console.WriteLine(string.Format(StringTable.GetString(-1609703546), value, message));
                    global::System.Console.ResetColor();
                    if (keepRunning)
                    {
                        Environment.ExitCode = (int)level;
                    }
                    else
                    {
                        Environment.Exit((int)level);
                    }
                }
            }
        }
        /// <summary>
        /// Reads the whole resource into a buffer sized from Stream.Length, then creates or
        /// overwrites targetPath with the bytes read. If GetResourceStream finds no resource, it
        /// returns null and reading Length throws.
        /// </summary>
        public static void ExtractResource(string resourceName, string targetPath)
        {
            global::System.IO.Stream resource = HostChecks.GetResourceStream(resourceName);
            byte[] buffer = new byte[(int)resource.Length];
            int offset = 0;
            int read;
            // Loops because Read can return fewer bytes than requested. It stops when the buffer
            // is full or Read returns 0, and only offset bytes are written.
            while (offset < buffer.Length && (read = resource.Read(buffer, offset, buffer.Length - offset)) > 0)
            {
                offset += read;
            }
            global::System.IO.BinaryWriter writer = new global::System.IO.BinaryWriter(new global::System.IO.FileStream(targetPath, global::System.IO.FileMode.Create));
            try
            {
                writer.Write(buffer, 0, offset);
                writer.Close();
            }
            finally
            {
                if (writer != null)
                {
                    ((global::System.IDisposable)writer).Dispose();
                }
            }
        }
        /// <summary>
        /// A name that does not start with the product name is qualified as product name with one
        /// StringTable string removed, then a StringTable separator, then the given name.
        /// GetManifestResourceStream returns null when no resource of that name exists.
        /// </summary>
        public static global::System.IO.Stream GetResourceStream(string resourceName)
        {
            global::System.Diagnostics.FileVersionInfo versionInfo = global::System.Diagnostics.FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);
            if (!resourceName.StartsWith(versionInfo.ProductName))
            {
                resourceName = versionInfo.ProductName.Replace(StringTable.GetString(-1609704658), string.Empty) + StringTable.GetString(-1609703528) + resourceName;
            }
            global::System.Reflection.Assembly entryAssembly = Assembly.GetEntryAssembly();
            global::System.IO.Stream stream = entryAssembly.GetManifestResourceStream(resourceName);
            return stream;
        }
        /// <summary>
        /// Builds a path inside a temp subfolder named after the calling assembly's company name,
        /// creating the folder if needed. The file name is formatted from the product name and
        /// fileName. Company and product come from whichever assembly called this method.
        /// </summary>
        public static string GetTempFilePath(string fileName)
        {
            global::System.Diagnostics.FileVersionInfo versionInfo = global::System.Diagnostics.FileVersionInfo.GetVersionInfo(Assembly.GetCallingAssembly().Location);
            string path = Path.Combine(MyProject.GetComputer().FileSystem.SpecialDirectories.Temp, versionInfo.CompanyName);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            path = Path.Combine(path, string.Format(StringTable.GetString(-1609703536), versionInfo.ProductName, fileName));
            return path;
        }
        public static void ShowReportDialog(string title, global::System.Collections.Generic.List<string> lines, global::SensorRuntime.FileLogger logger, global::System.Collections.Generic.List<string> details, bool dialogOption)
        {
            // Joins the detail lines with the platform newline and defers to the string overload.
            HostChecks.ShowReportDialog(title, lines, logger, string.Join(global::System.Environment.NewLine, details.ToArray()), dialogOption);
        }
        /// <summary>
        /// Without a usable console, it reports an error naming the title up to its first '[', so
        /// Report [x] gives Report followed by a space. Otherwise it detaches the console, splits
        /// lines into label and value columns, shows the dialog modally, and exits with -1 once it
        /// closes. Neither path returns to the caller.
        /// </summary>
        public static void ShowReportDialog(string title, global::System.Collections.Generic.List<string> lines, global::SensorRuntime.FileLogger logger, string details, bool dialogOption)
        {
            if (HostChecks.IsConsoleUnavailable())
            {
                string format = StringTable.GetString(-1609703490);
                char[] separators = new char[1];
                separators[0] = '[';
                HostChecks.ReportError(string.Format(format, title.Split(separators)[0]), logger, false, false);
            }
            else
            {
                HostChecks.FreeConsole();
                global::System.Text.StringBuilder labels = new global::System.Text.StringBuilder();
                global::System.Text.StringBuilder values = new global::System.Text.StringBuilder();
                global::System.Collections.Generic.List<string>.Enumerator enumerator = default(global::System.Collections.Generic.List<string>.Enumerator);
                try
                {
                    enumerator = lines.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        string line = enumerator.Current;
                        // An empty line adds a blank row to both columns so they stay aligned.
                        if (Operators.CompareString(line, string.Empty, false) == 0)
                        {
                            labels.AppendLine();
                            values.AppendLine();
                        }
                        else
                        {
                            int separatorIndex = line.IndexOf(StringTable.GetString(-1609703483));
                            // A separator at index 0 counts as none, so such a line goes entirely
                            // to the value column.
                            if (separatorIndex > 0)
                            {
                                // A label equal to a StringTable string is shown as a blank label,
                                // while its value is still added.
                                if (Operators.CompareString(line.Substring(0, separatorIndex).Trim(), StringTable.GetString(-1609703528), false) == 0)
                                {
                                    labels.AppendLine();
                                }
                                else
                                {
                                    labels.AppendLine(line.Substring(0, separatorIndex).Trim());
                                }
                                // The value starts at separatorIndex, so the separator itself is
                                // kept at the front of the value text.
                                values.AppendLine(line.Substring(separatorIndex).Trim());
                            }
                            else
                            {
                                // Lines without a separator add a value row but no label row.
                                values.AppendLine(line);
                            }
                        }
                    }
                }
                finally
                {
                    ((global::System.IDisposable)enumerator).Dispose();
                }
                global::System.Diagnostics.FileVersionInfo versionInfo = global::System.Diagnostics.FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);
                global::SensorRuntime.ReportDialog dialog = new global::SensorRuntime.ReportDialog();
                // Closing the dialog runs every handler registered through AddExitHandler before
                // the exit below.
                dialog.SetFrmCallback(new global::SensorRuntime.ReportDialog.CloseHandler(HostChecks.RaiseExitHandlers));
                dialog.SetMessageTitle(string.Format(StringTable.GetString(-1609703462), new object[]
                {
                    versionInfo.ProductName,
                    versionInfo.ProductMajorPart,
                    versionInfo.ProductMinorPart,
                    versionInfo.ProductBuildPart
                }));
                dialog.SetMessageCaption(string.Format(StringTable.GetString(-1609703456), versionInfo.ProductName, title));
                dialog.SetHeaders(labels.ToString());
                dialog.SetValues(values.ToString());
                dialog.SetVersions(details);
                dialog.SetClipboardText(dialogOption);
                // ShowDialog blocks until the window closes; the exit with -1 follows directly.
                dialog.ShowDialog();
                global::System.Environment.Exit(-1);
            }
        }
        /// <summary>
        /// Acts only when no console is usable. IsConsoleUnavailable already returns true when the
        /// variable is set, so the error fires only when the console probe failed and the variable
        /// is missing.
        /// </summary>
        public static void CheckEnvironmentVersion()
        {
            if (HostChecks.IsConsoleUnavailable())
            {
                if (Environment.GetEnvironmentVariable(HostChecks.EnvironmentVariable.telbeto_version.ToString()) == null)
                {
                    HostChecks.ReportError(StringTable.GetString(-1609703438), null, false, false);
                }
            }
        }
        /// <summary>
        /// Returns an empty string for an unset variable, so callers cannot tell unset from empty.
        /// </summary>
        public static string GetEnvironmentValue(HostChecks.EnvironmentVariable variable)
        {
            string value = Environment.GetEnvironmentVariable(variable.ToString());
            if (value == null)
            {
                value = string.Empty;
            }
            return value;
        }
        /// <summary>
        /// A host with four dot-separated parts is parsed as an IPv4 literal after a StringTable
        /// string is removed; anything else is resolved through DNS. Returns true if any address is
        /// loopback or equals one of this machine's addresses. Any exception yields false,
        /// including a four-label host name such as a.b.c.d, which fails to parse.
        /// </summary>
        public static bool IsLocalHost(string host)
        {
            bool result;
            try
            {
                global::System.Net.IPAddress[] hostAddresses;
                if (host.Split(new char[]
                {
                    '.'
                }).Length == 4)
                {
                    global::System.Net.IPAddress[] parsedAddresses = new global::System.Net.IPAddress[1];
                    parsedAddresses[0] = global::System.Net.IPAddress.Parse(host.Replace(StringTable.GetString(-1609703615), string.Empty));
                    hostAddresses = parsedAddresses;
                }
                else
                {
                    hostAddresses = global::System.Net.Dns.GetHostAddresses(host);
                }
                // This machine's addresses are resolved once, before the loop, and then compared
                // against each candidate.
                global::System.Net.IPAddress[] localAddresses = global::System.Net.Dns.GetHostAddresses(global::System.Net.Dns.GetHostName());
                global::System.Net.IPAddress[] candidates = hostAddresses;
                for (int candidateIndex = 0; candidateIndex < candidates.Length; candidateIndex++)
                {
                    global::System.Net.IPAddress candidate = candidates[candidateIndex];
                    if (global::System.Net.IPAddress.IsLoopback(candidate))
                    {
                        result = true;
                        return result;
                    }
                    global::System.Net.IPAddress[] locals = localAddresses;
                    for (int localIndex = 0; localIndex < locals.Length; localIndex++)
                    {
                        global::System.Net.IPAddress localAddress = locals[localIndex];
                        if (candidate.Equals(localAddress))
                        {
                            result = true;
                            return result;
                        }
                    }
                }
            }
            catch (global::System.Exception ex)
            {
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                result = false;
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                return result;
            }
            result = false;
            return result;
        }
        /// <summary>
        /// Copies the field to a local so that a concurrent RemoveExitHandler cannot null it
        /// between the null check and the call.
        /// </summary>
        private static void RaiseExitHandlers()
        {
            HostChecks.ExitHandler handlers = HostChecks.exitHandlers;
            if (handlers != null)
            {
                handlers();
            }
        }
    }
}
namespace SensorRuntime
{
    internal static class ApplicationEntry
    {
        /// <summary>
        /// STAThread puts the main thread in a single-threaded apartment, which Windows Forms needs
        /// for the clipboard and other OLE features.
        /// </summary>
        [global::System.STAThread()]
        private static void Main()
        {
            global::SensorRuntime.AppStarter.Run();
        }
    }
}
namespace SensorRuntime
{
    /// <summary>
    /// Empty subclass of the Visual Basic ApplicationBase; it has a parameterless constructor, so
    /// ContextHolder can create it.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), global::System.CodeDom.Compiler.GeneratedCode("MyTemplate", "8.0.0.0")]
    internal sealed class ApplicationHost : Microsoft.VisualBasic.ApplicationServices.ApplicationBase
    {
    }
}
namespace SensorRuntime
{
    /// <summary>
    /// Gives lazily created access to the computer, application, user and web-service objects
    /// through context-scoped holders.
    /// </summary>
    [global::Microsoft.VisualBasic.CompilerServices.StandardModule(), global::Microsoft.VisualBasic.HideModuleName()]
    [global::System.CodeDom.Compiler.GeneratedCode("MyTemplate", "8.0.0.0")]
    internal sealed class MyProject
    {
        /// <summary>
        /// Supplies the HostComputer that FileLogger and HostChecks use for OS details, file writes
        /// and the temp folder.
        /// </summary>
        private static readonly MyProject.ContextHolder<HostComputer> computerHolder = new MyProject.ContextHolder<HostComputer>();
        private static readonly MyProject.ContextHolder<ApplicationHost> applicationHolder = new MyProject.ContextHolder<ApplicationHost>();
        private static readonly MyProject.ContextHolder<global::Microsoft.VisualBasic.ApplicationServices.User> userHolder = new MyProject.ContextHolder<global::Microsoft.VisualBasic.ApplicationServices.User>();
        private static readonly MyProject.ContextHolder<MyProject.WebServiceGroup> webServicesHolder = new MyProject.ContextHolder<MyProject.WebServiceGroup>();
        [global::System.Diagnostics.DebuggerHidden()]
        internal static HostComputer GetComputer()
        {
            return MyProject.computerHolder.GetInstance();
        }
        [global::System.Diagnostics.DebuggerHidden()]
        internal static ApplicationHost GetApplication()
        {
            return MyProject.applicationHolder.GetInstance();
        }
        [global::System.Diagnostics.DebuggerHidden()]
        internal static global::Microsoft.VisualBasic.ApplicationServices.User GetUser()
        {
            return MyProject.userHolder.GetInstance();
        }
        [global::System.Diagnostics.DebuggerHidden()]
        internal static MyProject.WebServiceGroup GetWebServices()
        {
            return MyProject.webServicesHolder.GetInstance();
        }
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), global::Microsoft.VisualBasic.MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        internal sealed class WebServiceGroup
        {
            [global::System.Diagnostics.DebuggerHidden(), global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public WebServiceGroup()
            {
            }
            [global::System.Diagnostics.DebuggerHidden(), global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override bool Equals(object other)
            {
                return base.Equals(global::System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(other));
            }
            [global::System.Diagnostics.DebuggerHidden(), global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            [global::System.Diagnostics.DebuggerHidden(), global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override string ToString()
            {
                return base.ToString();
            }
        }
        /// <summary>
        /// Keeps one instance of T per context using the Visual Basic ContextValue store. The new()
        /// constraint allows first-use creation.
        /// </summary>
        [global::System.Runtime.InteropServices.ComVisible(false), global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        internal sealed class ContextHolder<T> where T : new()
        {
            private readonly global::Microsoft.VisualBasic.MyServices.Internal.ContextValue<T> contextValue;
            [global::System.Diagnostics.DebuggerHidden(), global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public ContextHolder()
            {
                this.contextValue = new global::Microsoft.VisualBasic.MyServices.Internal.ContextValue<T>();
            }
            [global::System.Diagnostics.DebuggerHidden()]
            internal T GetInstance()
            {
                // On first access in a context the value is null; an instance is created and
                // stored, and later calls get that same instance.
                T instance = this.contextValue.Value;
                if (instance == null)
                {
                    instance = global::System.Activator.CreateInstance<T>();
                    this.contextValue.Value = instance;
                }
                return instance;
            }
        }
    }
}
