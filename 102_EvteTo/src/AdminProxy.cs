using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using log4net;
using System.Collections.Generic;


namespace EvteTo
	{
	/// <summary>
	/// retrieves and caches service instance instances
	/// </summary>
public static class AdminProxy
	{
		//cache sessions, key is user:hostname
		static Dictionary<string, EvteToSession> s_Sessions = new Dictionary<string, EvteToSession>();

		static AdminProxy()
			{
			// This setting is process-wide, so every HTTP request in the process sends its body
			// without waiting for a 100-Continue reply.
			ServicePointManager.Expect100Continue = false;
			ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback(TrustAllCertificateCallback);
			}


		/// <summary>
		/// return a service instance object connected to a EvteTo host
		/// </summary>
		/// <param name="serverName">name or ip address of server</param>
		/// <param name="userName">user name</param>
		/// <param name="password">password</param>
		/// <param name="cimPorts"></param>
		/// <returns>service instance object</returns>
		/// <param name="useSecureConnection">true to use HTTPS, false to use HTTP</param>
		/// <param name="portNumber">port number; 0 indicates to use default (80 or 443 depending on the useSecureConnection value)</param>
		///   /// <param name="logger">logging, may be null </param>
		public static IServiceInstance GetServiceInstance(string serverName, string userName, string password, bool useSecureConnection, int portNumber, IEnumerable<int> cimPorts, ILog logger)
		{
			ServiceInstance svcInstance = null;

			try
			{
				svcInstance = new ServiceInstance(serverName, userName, password, useSecureConnection, portNumber, cimPorts, logger);
			}
			catch(Exception)
			{
				throw;
			}

			return svcInstance;
		}


		/// <summary>
		/// return a service instance object connected to a EvteTo host
		/// </summary>
		/// <param name="serverName">name or ip address of server</param>
		/// <param name="userName">user name</param>
		/// <param name="password">password</param>
		/// <returns>service instance object</returns>
		public static IServiceInstance GetServiceInstance(string serverName, string userName, string password)
		{
			// Defaults to HTTPS on port 443, a single CIM port and no logger.
			return GetServiceInstance(serverName, userName, password, true, 443, new int[] { 5989 }, null);
		}

		//accepts the certificate presented by the host
		static bool TrustAllCertificateCallback(object sender, System.Security.Cryptography.X509Certificates.X509Certificate cert, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors errors)
			{
			return true;
			}

		//manage cache of sessions, create objects as needed
			public static IVMwareSession GetEvteToSession(EvteToSessionParams sessionParams)
			{
			// The lock covers eviction, lookup and insert, so two callers with the same key never
			// both build a ServiceInstance.
			lock (s_Sessions)
				{
					DateTime now = DateTime.Now;

					//clear out old sessions
					List<EvteToSession> sessions = new List<EvteToSession>(s_Sessions.Values);
					foreach(EvteToSession session in sessions)
					{
						TimeSpan age = DateTime.Now.Subtract(session.CreationTime);

						// Eviction happens only here, on each call before the lookup. An entry
						// older than 25 minutes is dropped and rebuilt below.
						if(age.TotalMinutes > 25)
						{
							s_Sessions.Remove(session.SessionParams.GetKey());
						}
					}


					// Sessions are shared by key, so callers with equal keys get the same session
					// object and the same ServiceInstance.
					var key = sessionParams.GetKey();

					if (!s_Sessions.ContainsKey(key))
						{
							//create new session instance
							var svcInstance = (ServiceInstance)AdminProxy.GetServiceInstance(
								sessionParams.ServerName
								, sessionParams.UserName
								, sessionParams.Password
								, sessionParams.WebPortSecure
								, sessionParams.WebPort
								, sessionParams.CimPorts
								, sessionParams.Logger
								);

							var session = new EvteToSession(sessionParams, svcInstance);

							s_Sessions[key] = session;
						}

					var retVal = s_Sessions[key];

					//return the smallest cached life time
					if (retVal.SessionParams.CacheLifeTime > sessionParams.CacheLifeTime)
						{
							retVal.SessionParams.CacheLifeTime = sessionParams.CacheLifeTime;
						}

					return retVal;
			}
		}


		}//class AdminProxy

	/// <summary>
	/// Holds one ServiceInstance per key. CreationTime drives both the eviction in AdminProxy and
	/// the renewal in GetObjectByID.
	/// </summary>
	internal class EvteToSession : IVMwareSession
		{
		private EvteToSessionParams _params;

		private ServiceInstance _ServiceInstance;
		private DateTime _CreationTime;

		internal EvteToSession(EvteToSessionParams sessionParams, ServiceInstance si)
			{
			_params = sessionParams;

			_ServiceInstance = si;
			_CreationTime = DateTime.Now;
			}

		public EvteToSessionParams SessionParams
			{
			get 
				{
				return _params;
				}
			}

		public void SetLogger(ILog logger)
			{
			_ServiceInstance.SetLogger(logger);
			}

		internal DateTime CreationTime
			{
			get
				{
				return _CreationTime;
				}
			}




		//return a requested object given uuid
		public object GetObjectByID(EvteToAssetType assetType, string Uuid)
			{
			// Renewal and the lookup run under the session lock, so a caller never reads a
			// ServiceInstance while it is being swapped.
			lock (this)
				{
				//recreate the session object if cache time has expired
				DateTime now = DateTime.Now;

				TimeSpan age = now.Subtract(_CreationTime);

				//renew cache, or recreate service instance if it gets older than 25 minutes
				if (age.TotalMinutes >= (_params.CacheLifeTime - 1) || age.TotalMinutes > 25)    
					{
					_ServiceInstance = (ServiceInstance)AdminProxy.GetServiceInstance(
						_params.ServerName
						, _params.UserName
						, _params.Password
						, _params.WebPortSecure
						, _params.WebPort
						, _params.CimPorts
						, _params.Logger
						);

					// Resetting the time also keeps the session from being evicted by
					// GetEvteToSession, which checks the same 25 minute limit.
					_CreationTime = DateTime.Now;

					_ServiceInstance.Log("Debug", "Renewed asset cache at: " + DateTime.Now.ToString());

					}

				switch (assetType)
					{
					case EvteToAssetType.Fan:
						return _ServiceInstance.GetFan(Uuid);

					case EvteToAssetType.PowerSupply:
						return _ServiceInstance.GetPowerSupply(Uuid);

					case EvteToAssetType.RaidController:
						return _ServiceInstance.GetRaidController(Uuid);

					case EvteToAssetType.Host:
						return _ServiceInstance.GetHost(Uuid);

					case EvteToAssetType.Guest:
						return _ServiceInstance.GetVirtualMachine(Uuid);

					case EvteToAssetType.Datastore:
						return _ServiceInstance.GetDataStore(Uuid);

					case EvteToAssetType.DiskDrive:
						return _ServiceInstance.GetDiskDrive(Uuid);

					case EvteToAssetType.LogicalDrive:
						return _ServiceInstance.GetLogicalDrive(Uuid);

					case EvteToAssetType.ServiceInstance:
						return _ServiceInstance;

					// Asset types not listed here return null.
					default:
						break;
					}
				}
			return null;
			}

	}

}
