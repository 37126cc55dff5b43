// Stand-in for PowerShell remoting (System.Management.Automation.Runspaces.WSManConnectionInfo and remote runspaces):
// a runspace made from a WSManConnectionInfo sends each pipeline's commands, with their parameters, as XML in an HTTP
// POST to http(s)://computer:port/appname (appname "wsman" when empty), the credential as HTTP Basic authentication,
// and turns the objects the host answers into PSObjects. The WSMan/PSRP wire protocol and the Kerberos/CredSSP
// handshakes are not reproduced. The host is stubs/PSRemotingHost (stand-in for the remote Windows servers).
using System.Collections.ObjectModel;
using System.IO;
using System.Management.Automation.Remoting;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace System.Management.Automation.Runspaces
{
    public enum AuthenticationMechanism { Default, Basic, Negotiate, CredSsp, Digest, Kerberos }

    public sealed class WSManConnectionInfo
    {
        public WSManConnectionInfo(bool useSsl, string computerName, int port, string appName, string shellUri, PSCredential credential)
        {
            ComputerName = computerName;
            Port = port;
            ShellUri = shellUri;
            Credential = credential;
            ConnectionUri = new Uri((useSsl ? "https" : "http") + "://" + computerName + ":" + port + "/" +
                (string.IsNullOrEmpty(appName) ? "wsman" : appName.TrimStart('/')));
        }

        public string ComputerName { get; }

        public int Port { get; }

        public string ShellUri { get; }

        public PSCredential Credential { get; }

        public Uri ConnectionUri { get; }

        public AuthenticationMechanism AuthenticationMechanism { get; set; }
    }

    public static partial class RunspaceFactory
    {
        public static Runspace CreateRunspace(WSManConnectionInfo connectionInfo) =>
            new Runspace(connectionInfo ?? throw new ArgumentNullException(nameof(connectionInfo)));
    }

    public partial class Runspace
    {
        internal Runspace(WSManConnectionInfo connectionInfo) { ConnectionInfo = connectionInfo; }

        public WSManConnectionInfo ConnectionInfo { get; }

        // Opening a remote runspace sends an empty pipeline: the host checks the credential.
        void Connect()
        {
            if (ConnectionInfo != null) Send(new XElement("pipeline"));
        }

        internal XElement Send(XElement pipeline)
        {
            pipeline.SetAttributeValue("shell", ConnectionInfo.ShellUri);
            pipeline.SetAttributeValue("authentication", ConnectionInfo.AuthenticationMechanism);
            var request = (HttpWebRequest)WebRequest.Create(ConnectionInfo.ConnectionUri);
            request.Method = "POST";
            request.ContentType = "application/xml; charset=utf-8";
            var credential = ConnectionInfo.Credential?.GetNetworkCredential();
            if (credential != null)
            {
                string user = string.IsNullOrEmpty(credential.Domain) ? credential.UserName : credential.Domain + "\\" + credential.UserName;
                request.Headers[HttpRequestHeader.Authorization] = "Basic " +
                    Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + credential.Password));
            }
            byte[] body = Encoding.UTF8.GetBytes(pipeline.ToString());
            try
            {
                using (var stream = request.GetRequestStream()) stream.Write(body, 0, body.Length);
                using (var response = request.GetResponse())
                    return XElement.Load(response.GetResponseStream());
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse failed)
            {
                using (failed)
                {
                    if (failed.StatusCode == HttpStatusCode.Unauthorized)
                        throw Refused("Access is denied.", ex);
                    string text = new StreamReader(failed.GetResponseStream()).ReadToEnd();
                    if (failed.StatusCode == HttpStatusCode.InternalServerError && text.StartsWith("<error"))
                        throw new RuntimeException(XElement.Parse(text).Value);
                    throw Refused(text, ex);
                }
            }
            catch (WebException ex)
            {
                throw Refused(ex.Message, ex);
            }
        }

        PSRemotingTransportException Refused(string reason, Exception inner) => new PSRemotingTransportException(
            "Connecting to remote server " + ConnectionInfo.ComputerName + " failed with the following error message : " + reason, inner);
    }

    public partial class Pipeline
    {
        Collection<PSObject> InvokeRemote()
        {
            var request = new XElement("pipeline");
            foreach (var command in Commands)
            {
                var element = new XElement("command", new XAttribute("text", command.CommandText), new XAttribute("script", command.IsScript));
                foreach (var parameter in command.Parameters)
                    element.Add(new XElement("parameter", new XAttribute("name", parameter.Name), parameter.Value?.ToString()));
                request.Add(element);
            }
            XElement answer;
            try
            {
                PipelineStateInfo = new PipelineStateInfo(PipelineState.Running, null);
                answer = Runspace.Send(request);
            }
            catch (Exception ex)
            {
                PipelineStateInfo = new PipelineStateInfo(PipelineState.Failed, ex);
                throw;
            }
            var results = new Collection<PSObject>();
            foreach (var item in answer.Elements("object"))
            {
                if (!item.HasElements) { results.Add(new PSObject(item.Value)); continue; }
                var bag = new PSObject(new PSCustomObjectMarker());
                foreach (var property in item.Elements("property"))
                    bag.Properties.Add(new PSNoteProperty((string)property.Attribute("name"), property.Value));
                results.Add(bag);
            }
            PipelineStateInfo = new PipelineStateInfo(PipelineState.Completed, null);
            return results;
        }
    }

    public sealed partial class CommandCollection
    {
        public void AddScript(string scriptContents) => Add(new Command(scriptContents, true));
    }

    public sealed partial class Command
    {
        public Command(string command, bool isScript) : this(command) { IsScript = isScript; }

        public bool IsScript { get; }
    }
}

namespace System.Management.Automation.Remoting
{
    public class PSRemotingTransportException : RuntimeException
    {
        public PSRemotingTransportException(string message, Exception inner) : base(message, inner) { }
    }
}
