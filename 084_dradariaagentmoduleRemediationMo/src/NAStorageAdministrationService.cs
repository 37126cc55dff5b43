/*
 * Supplies the storage administration web service with requests that have keep-alive disabled, so
 * each call opens its own HTTP connection.
 */
using System;
using System.Net;
using System.Web.Services;

namespace dradaria.agent.module.RemediationModule
{
    class NAStorageAdministrationService : dradaria.agent.framework.amt.StorageAdministrationService 
    {
		protected override WebRequest GetWebRequest(Uri uri)
		{
			HttpWebRequest oHttpWebRequest = (HttpWebRequest)base.GetWebRequest(uri);
			oHttpWebRequest.KeepAlive = false;
			return oHttpWebRequest;
		}
	}
}
