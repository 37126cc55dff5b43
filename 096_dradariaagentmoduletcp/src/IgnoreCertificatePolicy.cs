using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace dradaria.agent.module.tcp
{
	// Create a policy that ignores problems with the
	// server certificate.
	
	class IgnoreCertificatePolicy : ICertificatePolicy {
		public IgnoreCertificatePolicy() {}
		public bool CheckValidationResult(
			ServicePoint   srvPoint, 
			X509Certificate certificate,
			WebRequest     request, 
			int            certificateProblem)  {
			// Every server certificate is accepted for requests using this policy, whatever
			// certificateProblem says.
			return true;
		}
	}
}
