using System;
using System.Collections;
using System.Text;
using dradaria.agent.framework;
using dradaria.agent.framework.util;
using System.Net;

namespace dradaria.agent.module.tcp
{
	/// <summary>
	/// This is the data transfer object class, the helper class passes the request/response 
    /// between TCP Modules and Helper class. All TCP module common I/O are mapped into this.
	/// </summary>
	public class TcpDto
	{
		/// <summary>
		/// Parsed from the task id string; a non-numeric id makes the constructor throw
		/// FormatException.
		/// </summary>
		public int taskId;
		public string taskId_str = "0";
		public int port;
		/// <summary>
		/// In seconds; ConnectToService turns it into milliseconds for the socket timeouts.
		/// </summary>
		public int timoutValue = 2;
		public string targetUri = "";
		public string sendMsg;
		public string validatingString;
		public string scanTime = "";
		public string errorString = "";

        public IPAddress[] ipEntries;
		public bool DnsResolved;
		/// <summary>
		/// These keys must be set through setKeys before the matching setters run, or those setters
		/// throw.
		/// </summary>
		public string availableKey; // the scan detail name for availability
		public string responseTimeKey; // the scan detail name for response time
		public string dnsResponseKey; // the scan detail name for whether DNS is resolved

		private bool genericType;
		private string availableVal = "0";
		private string responseTimeVal = "0";
		private string dnsResponseVal = "0";
        public long scanTimeLong = 0;

        // Modified this field to hold all scan details as generic way
        public Hashtable scanDetailMap = new Hashtable(5);

        public TcpDto( string pTaskId)
		{
            // int.Parse throws on a non-numeric task id, before any field is filled.
            taskId = int.Parse(pTaskId);
			taskId_str = pTaskId;
		}

        public void setQuitCommand(string command)
        {
            quitCommand = command;
        }

        public string getQuitCommand()
        {
            return quitCommand;
        }

		/// <summary>
		/// Multi Info Constructor
		/// </summary>
		/// <param name="pTaskId"></param>
		/// <param name="pTcpType"></param>
		public TcpDto(String pTaskId, bool pTcpType)
		{
			taskId = int.Parse(pTaskId);
			taskId_str = pTaskId;
			genericType = pTcpType;
		}

		/// <summary>
		/// The task record of an error answer: a task id that does not parse gives task 0.
		/// </summary>
		internal static TcpDto ForError(string pTaskId)
		{
			return new TcpDto(int.TryParse(pTaskId, out _) ? pTaskId : "0");
		}

		public bool isGenericTcp()
		{
			return genericType;
		}

		public void setAvailability(string val)
		{
			// Remove and Add replace an existing value, because Hashtable.Add throws on a
			// duplicate key.
			if(string.IsNullOrEmpty(availableKey)) throw new Exception("Misconfigured: The scan detail name for availability is not set");
			if (scanDetailMap.Contains(availableKey)) scanDetailMap.Remove(availableKey);
			scanDetailMap.Add(availableKey, val);
		}

		public string getAvailability()
		{
			if (string.IsNullOrEmpty(availableKey)) throw new Exception("Misconfigured: The scan detail name for availability is not set");
			// Returns an empty string when availability was never set.
			return scanDetailMap.Contains(availableKey) ? scanDetailMap[availableKey].ToString() : string.Empty;
		}

		public void setResponseTime(string val)
		{
			if (string.IsNullOrEmpty(responseTimeKey)) throw new Exception("Misconfigured: The scan detail name for response time is not set");
			if (scanDetailMap.Contains(responseTimeKey)) scanDetailMap.Remove(responseTimeKey);
			scanDetailMap.Add(responseTimeKey, val);
		}

		public void setDnsResponseValue(string val)
		{
			if (string.IsNullOrEmpty(dnsResponseKey)) throw new Exception("Misconfigured: The scan detail name for DNS response is not set");
			if (scanDetailMap.Contains(dnsResponseKey)) scanDetailMap.Remove(dnsResponseKey);
			scanDetailMap.Add(dnsResponseKey, val);
		}

		public void setInputParam(string pTargetUri, string pPort, string pTimeout, string pSendMsg, string pValidatingString)
		{
			targetUri = pTargetUri;
			// Both values must be whole numbers; a non-numeric port or timeout throws
			// FormatException to the module's catch.
			port = int.Parse(pPort);
			timoutValue = int.Parse(pTimeout);
			sendMsg = pSendMsg;
			validatingString = pValidatingString;
		}

		public void setKeys(string prefix, string pAvailableKey, string pResoponseTimeKey, string pDnsResponseKey)
		{
			// A null prefix appends nothing, so the key is just the given name; e.g. Telnet's keys
			// become "TELNETA", "TELNET_RESPONSE" and "TELNET_DNSR".
			availableKey = new StringBuilder(prefix).Append(pAvailableKey).ToString();
			responseTimeKey = new StringBuilder(prefix).Append(pResoponseTimeKey).ToString();
			dnsResponseKey = new StringBuilder(prefix).Append(pDnsResponseKey).ToString();
		}

        public void setSingleOutputValue(string key, string value)
        {
            if (scanDetailMap == null)
            {
                scanDetailMap = new Hashtable() ;
            }
            if (scanDetailMap.Contains(key))
                scanDetailMap.Remove(key);
            scanDetailMap.Add(key, value);
        }

        private static  dradaria.agent.framework.AgentLog Logger = new dradaria.agent.framework.AgentLog(log4net.LogManager.GetLogger(typeof(TcpDto)));
		private string quitCommand = string.Empty;

		/// <summary>
		/// Basic scan detail validation to meet all TCP module. 
		/// extended modules can override to sanitize scan detail specific input
		/// Here in derived classes null can be send as additonal parameter
		/// for testing just basic validation only
		/// </summary>
		/// <param name="t"> task paramete</param>
		/// <returns>true if succesful otherwise false</returns>

		public bool BasicValidate(Hashtable t)

		{
			// Stored before validation, so targetUri keeps the raw task value even when the check
			// fails.
			targetUri = (string)t[Keys.TARGET_URI];
			string timeout = (string)t[Keys.TIMEOUT_VAL];
			string port = (string)t[Keys.PORT];
			string sendMsg = (string)t[Keys.SEND_CMD_STRING];
			string validatingString = (string)t[Keys.VALIDATING_STRING];
			bool ok = true;
			StringBuilder buff = new StringBuilder(ErrorCode.INVALID_PARAM);
			bool haveError = false;
			// Only the first missing field is named: target, then timeout, then port. A missing
			// send message or validating string is allowed.
			if (string.IsNullOrEmpty(targetUri))
			{
				buff.Append(Keys.TARGET_URI);
				haveError = true;
			}
			else if (string.IsNullOrEmpty(timeout))
			{
				buff.Append(Keys.TIMEOUT_VAL);
				haveError = true;
			}
			else if (string.IsNullOrEmpty(port))
			{
				buff.Append(Keys.PORT);
				haveError = true;
			}

			if (haveError)
			{
				// The error string is taken before the task id is appended, so only the log line
				// carries the id.
				errorString = buff.ToString();
				buff.Append(" TaskID= " + taskId);
                
                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(buff.ToString());
                }

				ok = false;
			}
			else
			{
				// Null signals success; Vnc checks for null after ValidateAdditonalInput.
				errorString = null;
				setInputParam(targetUri, port, timeout, sendMsg, validatingString);
				ok = true;
			}
			return ok;
		}
	}
}
