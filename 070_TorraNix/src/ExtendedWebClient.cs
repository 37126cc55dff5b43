using System;
using System.Net;

namespace TorraNix
{
	class ExtendedWebClient: WebClient
	{
		private int _timeout;
		
		public ExtendedWebClient()
		{
			// Applied to each request as HttpWebRequest.Timeout, in milliseconds: 600000 ms is 10
			// minutes.
			_timeout = 600000;		// 10 minutes
		}

		public int Timeout
		{
			get { return _timeout; }
			set { _timeout = value; }
		}

		protected override WebRequest GetWebRequest(Uri address)
		{
			// The cast assumes an HTTP or HTTPS address; another scheme yields a request of a
			// different type and the cast throws.
			HttpWebRequest webRequest = (HttpWebRequest) base.GetWebRequest(address);
			webRequest.Timeout = _timeout;
			webRequest.KeepAlive = false; // If this not set it results in connections gets left open
			webRequest.Accept = "*/*";
			return webRequest;
		}
	}
}
