/*
 * Drives power control of one remote AMT host through a SOAP RemoteControlService client. A
 * constructor only stores host, credentials, port and retry count, so Initialize must run next: it
 * creates the client, sets the URL scheme and authentication through ServiceSetup, and caches the
 * host's power state in currentState. GetSystemState and Run return early with a status when
 * Initialize has not created the client. Each service call stores its return code in runStatus,
 * which RunStatus exposes. ShowArguments prints the stored inputs with the cached state and the
 * last requested command.
 */
using System;
using System.Net;
using System.Web.Services.Protocols;
using IntAMTPowerManager.amt ;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

namespace IntAMTPowerManager
{
   class iAMTRemoteCommand
   {
      private String hostname = null;
      private String username = null;
      private String password = null;
      /// <summary>
      /// ServiceSetup selects HTTPS only for 16993; any other value keeps the plain HTTP scheme.
      /// </summary>
      private int port = 16992;       //default is HTTP
      private X509Certificate2 authCertificate = null;
      private uint retryCount = 0;
      /// <summary>
      /// Holds the last command passed to Run, after any substitution there; ShowArguments prints
      /// it.
      /// </summary>
      private SystemPowerType.RemoteControlCommand command;
      private RemoteControlService AMTRemoteService = null;
      /// <summary>
      /// Filled by Initialize and not refreshed by Run, so a Status request returns the state read
      /// during Initialize.
      /// </summary>
      private AMTConstants.INTEL_PT_STATUS currentState = AMTConstants.INTEL_PT_STATUS.POWER_UNK;
      /// <summary>
      /// Starts as the invalid-command code, so RunStatus reports that until a service call has
      /// run.
      /// </summary>
      private UInt32 runStatus = (uint)AMTConstants.INTEL_PT_STATUS.PT_STATUS_INVALID_COMMAND;

      public AMTConstants.INTEL_PT_STATUS RunStatus { get { return (AMTConstants.INTEL_PT_STATUS)runStatus; } }

      public String Hostname
      {
         get { return hostname; }
      }
      public String Username
      {
         get { return username; }
      }
      public String Password
      {
         get { return password; }
      }
      public int Port
      {
         get { return port; }
      }

      private void SetData(String host, String user, String pwd)
      {
         this.hostname = host;
         this.username = user;
         this.password = pwd;
      }
      private void ServiceSetup(SoapHttpClientProtocol service)
      {
         service.Proxy = null;
         if (port == 16993)
         {
            //AMT HTTPS support
            service.Url = service.Url.Replace("http://", "https://");
            service.Url = service.Url.Replace("16992", "16993");
         }
         else
         {
            service.Url = service.Url.Replace("https://", "http://");
            service.Url = service.Url.Replace("16993", "16992");
         }

         service.ConnectionGroupName = hostname;   //unique ConnectionGroupName for each remote hostname
         // Timeout is in milliseconds, so each SOAP call may wait up to 10 seconds.
         service.Timeout = 10000;
         // Username must be non-null whenever a password is given, because IndexOf is called on
         // it.
         if (this.Password != null && this.Password.Length > 0 )
         {
            // DOMAIN
            int indexOfSeparator = Username.IndexOf(@"\");
            if (indexOfSeparator > 0)
            {
               // Example: "DOM\admin" splits into domain "DOM" and user "admin"; a separator at
               // index 0 is not a domain, so "\admin" takes the Digest branch with the full name.
               String user = Username.Substring(indexOfSeparator + 1);
               String domain = Username.Substring(0, indexOfSeparator);
               // CustomTargetNameDictionary is process-wide and its Add throws on an existing key,
               // so the SPN is registered only once per URL.
               if (!AuthenticationManager.CustomTargetNameDictionary.ContainsKey(service.Url))
               {
                  // The SPN port follows the rewritten URL scheme, e.g. "HTTP/h:16993" for an
                  // https URL; the service class stays "HTTP" in both cases.
                  String spn = "HTTP/" + hostname + ":16992";
                  if (service.Url.StartsWith("https", StringComparison.CurrentCultureIgnoreCase))
                  {
                     spn = "HTTP/" + hostname + ":16993";
                  }
                  AuthenticationManager.CustomTargetNameDictionary.Add(service.Url, spn);
               }
               CredentialCache wsCredentials = new CredentialCache();
               wsCredentials.Add(new Uri(service.Url), "Negotiate", new NetworkCredential(user, this.Password, domain));
               service.Credentials = wsCredentials;
            }
            else // only support digest with user credential out of domain environment.
            {
               CredentialCache wsCredentials = new CredentialCache();
               wsCredentials.Add(new Uri(service.Url), "Digest",
                  new NetworkCredential(Username, this.Password));
               service.Credentials = wsCredentials;
            }
         }
         // With neither password nor username, Negotiate authenticates as the identity the process
         // runs under.
         if (Password == null || Password.Length == 0)
         {
            if (Username == null || Username.Length == 0)
            {
               if (!AuthenticationManager.CustomTargetNameDictionary.ContainsKey(service.Url))
               {
                  String spn = "HTTP/" + hostname + ":16992";
                  if (service.Url.StartsWith("https", StringComparison.CurrentCultureIgnoreCase))
                  {
                     spn = "HTTP/" + hostname + ":16993";
                  }
                  AuthenticationManager.CustomTargetNameDictionary.Add(service.Url, spn);
               }
               CredentialCache wsCredentials = new CredentialCache();
               wsCredentials.Add(new Uri(service.Url), "Negotiate",
                  System.Net.CredentialCache.DefaultNetworkCredentials);
               service.Credentials = wsCredentials;
            }
         }
         // PreAuthenticate sends the authorization header with requests after the first successful
         // authentication instead of waiting for a challenge each time.
         service.PreAuthenticate = true;
         // A client certificate is attached only on the TLS port, and only when one has been set.
         if ((16993 == port) && (authCertificate != null))
         {
            service.ClientCertificates.Add(authCertificate);
         }
      }
      /// <summary>
      /// Builds the URL with plain HTTP and the configured port, and ServiceSetup switches it to
      /// HTTPS when the port is 16993. The NetworkCredential set here stays in effect only when
      /// ServiceSetup assigns no other credentials. Ends with a live GetSystemState call, so
      /// connection and authentication errors are already in RunStatus when this returns; other web
      /// errors propagate out of it.
      /// </summary>
      public void Initialize()
      {
         String wsUrl = "http://" + hostname + ":" + port + "/RemoteControlService";
         AMTRemoteService = new RemoteControlService( hostname );
         AMTRemoteService.Url = wsUrl;
         AMTRemoteService.Credentials = new NetworkCredential(username, password);
         ServiceSetup(AMTRemoteService);
         authCertificate = null;

         currentState = GetSystemState();
      }

      public iAMTRemoteCommand(String host, String user, String pwd )
      {
         this.SetData(host, user, pwd);
      }
      public iAMTRemoteCommand(String host, String user, String pwd, int iport)
      {
         this.port = iport;
         this.SetData(host, user, pwd);
      }
      public iAMTRemoteCommand(String host, String user, String pwd, int iport, uint retry)
      {
         this.retryCount = retry;
         this.port = iport;
         this.SetData(host, user, pwd);
      }
      /// <summary>
      /// Get AMT System Power State
      /// </summary>
      /// <returns>AMT power state</returns>
      public AMTConstants.INTEL_PT_STATUS GetSystemState()
      {
         // When no client exists this is returned as the unknown state, and runStatus is left
         // untouched on that path.
         UInt32 powerState = (uint)AMTConstants.INTEL_PT_STATUS.POWER_UNK;

         if (AMTRemoteService == null)
         {            
            return (AMTConstants.INTEL_PT_STATUS)powerState;
         }
         // On success the raw state is reduced to its low four bits and ORed with 0xF0; & binds
         // tighter than |, so raw 0x25 gives 0x05 | 0xF0 = 0xF5.
         try
         {
            // Any non-zero AMT return code is collapsed into the single operation-failed status,
            // and the specific code is not kept.
            runStatus = AMTRemoteService.GetSystemPowerState(out powerState);
            if (runStatus != 0)
            {
               runStatus = (uint)AMTConstants.INTEL_PT_STATUS.PT_STATUS_OPERATION_FAILED;
            }
         }
         catch (System.Net.WebException we)
         {
            // Authentication failures are recognised by this text in the exception message (Mono
            // leaves it unformatted, so the 401 status is checked too); other web errors besides
            // connect failure and timeout propagate to the caller.
            if (we.Message.Contains(" 401: Unauthorized.") || (we.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.Unauthorized)
            {
               runStatus = (uint)AMTConstants.INTEL_PT_STATUS.PT_STATUS_AUTHEN_ERROR;
            }
            else if ((we.Status == WebExceptionStatus.ConnectFailure) || (we.Status == WebExceptionStatus.Timeout))
            {
               // An unreachable host and a timeout both map to operation failed, and the state
               // returned is unknown.
               runStatus = (uint)AMTConstants.INTEL_PT_STATUS.PT_STATUS_OPERATION_FAILED;
            }
            else
            {
               throw;
            }
            return AMTConstants.INTEL_PT_STATUS.POWER_UNK;
         }
         catch (System.Exception e)
         {
            // Other exceptions are classified by their exact message text, and any other text is
            // reported as an invalid command; both paths return the unknown state.
            if (e.Message.Equals("Unable to connect to the remote server"))
            {
               runStatus = (uint)AMTConstants.INTEL_PT_STATUS.PT_STATUS_OPERATION_FAILED;
            }
            else
            {
               runStatus = (uint)AMTConstants.INTEL_PT_STATUS.PT_STATUS_INVALID_COMMAND;
            }
            return AMTConstants.INTEL_PT_STATUS.POWER_UNK;
         }
         //returned state value masked into the power state range
         return (AMTConstants.INTEL_PT_STATUS)(powerState & 0x000F | 0x0000F0);
      }

      /// <summary>
      /// Run AMT Service operation
      /// </summary>
      /// <returns>Return AMT Code</returns>
      public AMTConstants.INTEL_PT_STATUS Run(SystemPowerType.RemoteControlCommand cmd)
      {
         // Without Initialize there is no client, so every command, Status included, fails with
         // the invalid-command status.
         if (AMTRemoteService == null)
         {              
            return AMTConstants.INTEL_PT_STATUS.PT_STATUS_INVALID_COMMAND;
         }

         // Locking on the client serializes Run calls that share this instance; a return inside
         // the block releases the lock.
         lock(AMTRemoteService){
         command = cmd;
         // Status never reaches the host; it answers from the state cached by Initialize.
         if (SystemPowerType.RemoteControlCommand.Status == command)
         {
            return currentState;
         }
         if (SystemPowerType.RemoteControlCommand.Reset == command)
         {
            // Compares the enum's numeric values, so Reset is refused in any state numbered above
            // the processor-context-lost sleep state; in other states it is sent like any other
            // command.
            if (currentState > AMTConstants.INTEL_PT_STATUS.POWER_SLEEP_NO_CONTEXT)
            {
               return AMTConstants.INTEL_PT_STATUS.PT_STATUS_INVALID_PT_MODE;
            }
         }
         if (SystemPowerType.RemoteControlCommand.PowerCycleReset == command)
         {
            //deprecated. This method changed to soft PowerUp to S0 if not in S0.
            if (currentState != AMTConstants.INTEL_PT_STATUS.POWER_UP_WORKING)
            {
               // In the working state the command is sent unchanged.
               command = SystemPowerType.RemoteControlCommand.PowerUp;
            }
         }

         //Remote control capability
         UInt32 bootDevice = 0;
         UInt32 biosExtendedDataSize;
         UInt16 hardwareAssetTag;
         Byte hardwareAssetTagBufferSize;
         UInt32 encryptedBootParams;
         // A failing capabilities query returns its raw AMT code cast to the status enum, and no
         // command is sent.
         runStatus = AMTRemoteService.GetRemoteControlCapabilities(
                              out bootDevice,
                              out biosExtendedDataSize,
                              out hardwareAssetTag,
                              out hardwareAssetTagBufferSize,
                              out encryptedBootParams);
         if (runStatus != 0)
         {
            return (AMTConstants.INTEL_PT_STATUS)runStatus;
         }
         // When the first capability value is zero, the command is sent with 343 as the second
         // argument and, if that fails, with 4542; the unsupported-OEM-number status comes back
         // only when both fail. A non-zero value is passed as the second argument itself.
         if (bootDevice == 0)
         {
            runStatus = AMTRemoteService.RemoteControl((byte)command,
                  343,    //weird! Intel corp!
                  0, false, 0, false, 0, false, 0, false);
            if (runStatus != 0)
            {
               runStatus = AMTRemoteService.RemoteControl((byte)command,
                     4542,
                     0, false, 0, false, 0, false, 0, false);
            }
            if (runStatus != 0)
            {
               return AMTConstants.INTEL_PT_STATUS.PT_STATUS_UNSUPPORTED_OEM_NUMBER;
            }
         }
         else
         {
            runStatus = AMTRemoteService.RemoteControl((byte)command,
                  bootDevice,
                  0, false, 0, false, 0, false, 0, false);
         }
         }//lock

         // Returns the code of the last RemoteControl call, which is also left in runStatus.
         return (AMTConstants.INTEL_PT_STATUS)runStatus;
      }
      /// <summary>
      /// Show current arguments
      /// </summary>
      public int ShowArguments()
      {
         // Prints to standard output; the password shows as asterisks, or empty when null or
         // empty.
         Console.Out.WriteLine("\nUser's inputs ----------");
         Console.Out.WriteLine("\tHostname:\t"+ hostname);
         Console.Out.WriteLine("\tUsername:\t"+ username);
         Console.Out.WriteLine("\tPassword:\t" + (String.IsNullOrEmpty(password) ? "" : "********"));
         Console.Out.WriteLine("\tPort:\t\t" + port);
         Console.Out.WriteLine("\tPower status:\t" + CurrentStatus + "(" + (uint)currentState + ")");
         Console.Out.WriteLine("\tAttempt to run:\t" + this.command);
         if ((SystemPowerType.RemoteControlCommand.PowerDown == command) ||
             (SystemPowerType.RemoteControlCommand.PowerCycleReset == command)) 
         {
            Console.Out.WriteLine("\t\tCaution: This commands may cause user application data loss.");
         }
         // Packs the cached state into the low bits under 0xFFF0, e.g. a state of 0xF5 gives
         // 0xFFF5.
         return (int)currentState | 0xFFF0;
      }
      public String CurrentStatus
      {
         get
         {
            // Uses the shared conversion, which yields "UNKNOWN" for any value without a matching
            // case.
            return SystemPowerType.ConvertPowerStateToString((uint)currentState);
         }
      }
   }
}
