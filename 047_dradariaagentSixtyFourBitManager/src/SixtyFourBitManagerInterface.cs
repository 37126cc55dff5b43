using System;
using System.Collections;
using System.Diagnostics;


namespace dradaria.agent.SixtyFourBitManagerInterface
{
    #region Hash Keys
    /// <summary>
    /// Both processes look up Hashtable entries by these exact strings, so changing a value on one
    /// side only makes the other side's lookups miss.
    /// </summary>
    public class HashTableKeys
    {
        #region Return
        public const string Status = "status";
        public const string Message = "message";
        /// <summary>
        /// ResultOK and ResultFailed are values stored under Status, not keys.
        /// </summary>
        public const string ResultOK = "OK";
        public const string ResultFailed = "failed";
        #endregion

        #region Process
        public const string Module = "module";
        public const string VirtMemory = "virtMemory";
        public const string PhysMemory = "physMemory";
        /// <summary>
        /// ModuleCount is kept separately from the Modules entry, so a reader must not assume the
        /// two always match.
        /// </summary>
        public const string ModuleCount = "moduleCount";
        public const string Modules = "modules";
        public const string Pid = "pid";
        #endregion

        #region Load Process
        public const string FileName = "file";
        public const string ShortcutTarget = "target";
        public const string UserName = "userName";
        public const string Application = "application";
        public const string CommandLine = "commandLine";
        public const string CurrentDir = "currentDir";
        public const string ProcessLaunchResult = "processLaunchResult";
        #endregion
    }
    #endregion

    #region DLL Data
    /// <summary>
    /// Marked serializable so instances can cross the remoting boundary as copies; every property
    /// type must stay serializable.
    /// </summary>
    [Serializable]
    public class DllData
    {
        public string FullPath { get; set; }
        public string Version { get; set; }
        /// <summary>
        /// BaseAddress is a string, so readers must parse it before doing any address arithmetic.
        /// </summary>
        public string BaseAddress { get; set; }
        /// <summary>
        /// Size is an int, so any value above int.MaxValue cannot be held here.
        /// </summary>
        public int Size { get; set; }
        public string Description { get; set; }
    }
    #endregion

    /// <summary>
    /// Implemented in the 64-bit helper and called from the agent, so every argument and return
    /// value must be serializable or remotable.
    /// </summary>
    public interface I64BitManagerRemotingObject
    {
        /// <summary>
        /// Which entries the result holds depends on clazzName; callers read them through the
        /// HashTableKeys constants.
        /// </summary>
        System.Collections.Hashtable Get(string clazzName, System.Collections.Hashtable parameters);
        void Stop(string clazzName);
        /// <summary>
        /// Launch details travel in the Hashtable under the Load Process keys.
        /// </summary>
        bool  LaunchProcess(System.Collections.Hashtable parameters);
        /// <summary>
        /// Check the installed powershell version on 64-bit
        /// </summary>
        /// <param name="binfolder">bin folder of the Agent installation folder</param>
        /// <param name="psversion">return value. The powershell version installed on the machine. Least digits returned with string 'version'</param>
        /// <param name="errormsg">return value. Only filled in when the function returns False (because of error)</param>
        /// <returns>True - No error; False - Error (errormsg will be returned)</returns>
        bool CheckPowerShell(string binfolder, out string psversion, out string errormsg);

        /// <summary>
        /// Discover Lync with PowerShell on 64-bit machine
        /// </summary>
        /// <param name="binfolder">bin folder of the Agent installation folder</param>
        /// <param name="result_lyncversionorerror">return value. In case success, this will be the Lync version. Otherwise it returns an error code (of type string).</param>
        /// <param name="errormsg">return value. Only filled in when the function returns False (because of error)</param>
        /// <returns>True - No error; False - Error (errormsg will be returned)</returns>
        bool DiscoverLyncWithPs64bit(string binfolder, out string result_lyncversionorerror, out string errormsg);

        /// <summary>
        /// Discover Lync roles with PowerShell on 64-bit machine
        /// </summary>
        /// <param name="binfolder">bin folder of the Agent installation folder</param>
        /// <param name="isFrontback">return value. True if the role discovered was Frontend or Backend (and did not return errormsg parameter). False otherwise (errormsg will have data in this case).</param>
        /// <param name="isEdge">return value. True if the role discovered was an edge. False otherwise (errormsg will have data in this case).</param>
        /// <param name="isMediation">return value. True if the role discovered was a mediation. False otherwise (errormsg will have data in this case).</param>
        /// <param name="errormsg">return value. Only filled in when the function returns False (because of error)</param>
        /// <returns>True - No error; False - Error (errormsg will be returned)</returns>
        bool DiscoverLyncRolesWithPs64bit(string binfolder, out bool isFrontback, out bool isEdge, out bool isMediation, out string errormsg);
    }
}
