/*
 * Sets or removes storage connection settings by running cmdlets from the SnapDrive.psd1
 * PowerShell module. Each public method builds a fresh InitialSessionState with the module
 * imported, opens a runspace on it, adds one command to a pipeline, invokes it and closes the
 * runspace. The storage name becomes the Name parameter, passed as an IPAddress when it parses as
 * one and as the raw string otherwise, or is replaced by the DefaultSetting switch when it equals
 * the default marker. The runspace fields and modulePath are overwritten on every call, so calls
 * on one instance share them.
 */
using System;
using System.Collections.ObjectModel ;

using System.Management.Automation.Runspaces;
using System.Management.Automation;
using System.Management;
using SDManagedInterfaces; 
using System.Net ; 

namespace SDManagedSnapIntegrator
{
    public class SnapIntegrator
    {
        //Creating Runspace State
        InitialSessionState _runspaceSessionState;
        //Creating RunspaceSessionState 
        Runspace _runspace;
       
        string modulePath;
        /// <summary>
        /// Compared case-insensitively against the storage name, not the protocol; a match means
        /// "apply to the default setting" rather than to a named system.
        /// </summary>
        readonly string DEFAULT_PROTOCOL = "#!Default#!SSProtocol"; 

        public SnapIntegrator()
        {
            
        }
        public SnapIntegrator(SnapIntegrator prvSi)
        {
            
        }

        
        ~SnapIntegrator()
        {
            
        }

        #region Set Storage Credentials
        /// <summary>
        /// Protocol "rpc" (any case) replaces the caller's user name and password and drops the
        /// port; every other protocol requires portNo to convert to a long. Errors are logged and
        /// rethrown.
        /// </summary>
        public void SetStorageCredentials(string StorageName,string Protocol, string portNo,string userName, string passWord)
        {
            try
            {
                //Building the Path of LSM cmdlet SnapDrive.psd1
				 modulePath = "SnapDrive.psd1";
                 
                 LogUtility.WriteLog(modulePath);
                //Creating Runspace State
                _runspaceSessionState = InitialSessionState.CreateDefault();
                //Importing The Base Snapin 
                _runspaceSessionState.ImportPSModule(new string[] { modulePath });
                //Creating RunspaceSessionState 
                _runspace = RunspaceFactory.CreateRunspace(_runspaceSessionState);
                LogUtility.WriteLog("before opening runspace");
                _runspace.Open();                
                Pipeline pipeline = _runspace.CreatePipeline();
                Command cmd = new Command("Set-SdStorageConnectionSetting");
                
                    IPAddress addr = null;

                    // With ignoreCase set to true, a lower-case spelling of the marker also
                    // selects the default branch.
                    if (String.Compare(DEFAULT_PROTOCOL, StorageName, true) != 0)
                        {
                        if (IPAddress.TryParse(StorageName, out addr))
                        {
                            cmd.Parameters.Add("Name", addr);
                        }
                        else
                        {
                            cmd.Parameters.Add("Name", StorageName);
                        }
                    }
                    else 
                    {
                        //This is Default case
                        cmd.Parameters.Add("DefaultSetting");
                    }

                    // This must run before the PSCredential is built, so that the rpc user name
                    // and empty password are the values that reach the cmdlet.
                    if (String.Compare(Protocol, "rpc", true) == 0)
                    {
                        //On the remote side if we set an empty string as the username and password DFM will not authenticate
                        //so I am passing a dummy username and password ,since DFM connects to the storage system using an 
                        //inbuilt account it will work fine.
                        userName = "rpcuser";
                        passWord = string.Empty;
                    }
                

                    PSCredential cred = new PSCredential(userName, SecureStringFromSDW.GetSecurityString(passWord));
                                                        
                if (String.Compare(Protocol, "rpc", true) != 0)
                    {
                        // Convert.ToInt64 throws FormatException on non-numeric text such as
                        // "abc"; the catch below logs it and rethrows it.
                        cmd.Parameters.Add("Port", System.Convert.ToInt64(portNo));
                    }
                    cmd.Parameters.Add("Protocol", Protocol);
                    cmd.Parameters.Add("Credential", cred);
                    cmd.Parameters.Add("LegacyContext", true);
                    LogUtility.WriteLog("Before invoking command ");
                    pipeline.Commands.Add(cmd);
                    // Invoke runs the cmdlet synchronously; the returned collection only decides
                    // whether the success line is logged.
                    Collection<PSObject> psObjects = pipeline.Invoke();
                _runspace.Close();
                if (psObjects.Count > 0)
                {
                    LogUtility.WriteLog("Set the credentials at SIW");
                }

            }
            catch (Exception ex)
            {
               // The bare throw keeps the original stack trace, so the caller sees the cmdlet or
               // conversion failure unchanged.
               LogUtility.WriteLog(ex.Message.ToString());
               if (ex.InnerException != null)
               {
                   LogUtility.WriteLog(ex.InnerException.ToString() );
               }
               throw;
            }
        }
        #endregion


        #region Remove all storage credentials
        /// <summary>
        /// Uses the same Name, IPAddress or DefaultSetting choice as SetStorageCredentials, but
        /// runs the remove cmdlet. No credentials or port are sent.
        /// </summary>
        public void RemoveStorageCredentials(string StorageName)
        {
            
            try
            {
                //Building the Path of LSM cmdlet SnapDrive.psd1
                modulePath = "SnapDrive.psd1";
                LogUtility.WriteLog(modulePath);
                //Creating Runspace State
                _runspaceSessionState = InitialSessionState.CreateDefault();
                //Importing The Base Snapin 
                _runspaceSessionState.ImportPSModule(new string[] { modulePath });
                //Creating RunspaceSessionState 
                _runspace = RunspaceFactory.CreateRunspace(_runspaceSessionState);
                LogUtility.WriteLog("before opening runspace");
                _runspace.Open();
                Pipeline pipeline = _runspace.CreatePipeline();
                Command cmd = new Command("Remove-SdStorageConnectionSetting");

                IPAddress addr = null;
                if (String.Compare(DEFAULT_PROTOCOL, StorageName, true) != 0)
                {
                    if (IPAddress.TryParse(StorageName, out addr))
                    {
                        cmd.Parameters.Add("Name", addr);
                    }
                    else
                    {
                        cmd.Parameters.Add("Name", StorageName);
                    }
                }
                else
                {
                    cmd.Parameters.Add("DefaultSetting");
                }
                
                // Turns off the cmdlet's confirmation prompt so removal proceeds without asking.
                cmd.Parameters.Add("confirm", false);
                // PassThru makes the cmdlet emit output, so a non-empty result is what triggers
                // the success log line below.
                cmd.Parameters.Add("PassThru");
                cmd.Parameters.Add("LegacyContext", true);

                LogUtility.WriteLog("Before invoking command ");
                pipeline.Commands.Add(cmd);
                Collection<PSObject> psObjects = pipeline.Invoke();
                _runspace.Close();
                if (psObjects.Count > 0)
                {
                    LogUtility.WriteLog("Remove the credentials at SIW");
                }
            }
            catch (Exception ex)
            {
                // Unlike SetStorageCredentials, this catch does not rethrow, so a failed removal
                // is only logged and the caller returns normally.
                LogUtility.WriteLog(ex.Message.ToString());
                if (ex.InnerException != null)
                {
                    LogUtility.WriteLog(ex.InnerException.ToString());
                }
            }
        
                
            
        }
        #endregion

    }
}
