/*
 * Plain data holders describing a web service: its name, WSDL URLs and the name and URLs of each
 * interface. The constructors create the lists empty.
 */
using System.Collections.Generic;

namespace SDWCFService
{
	public class InterfaceDetails
	{
		public string name;
		public List<string> URLs;

		public InterfaceDetails()
		{
			URLs = new List<string>();
		}
	}

	public class WebServiceInformation
	{
		public string ServiceName;
		public List<string> WSDLURLs;
		public List<InterfaceDetails> interfaceDet;

		public WebServiceInformation()
		{
			interfaceDet = new List<InterfaceDetails>();
			WSDLURLs = new List<string>();
		}
	}
}
