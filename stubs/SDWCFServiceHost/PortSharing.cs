// Stand-in for the Net.TCP port sharing service of Windows, which lets the factory's hosts share one port: Mono's
// net.tcp listeners cannot. The service behavior "portSharing" (in the hosts' configuration) gives each endpoint a
// listening port of its own, and this forwarder, on the shared port, reads the via address of each connection's .NET
// message framing preamble (version, mode and via records) and hands the connection to the endpoint of that address.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;

namespace SDWCFServiceHost
{
    class PortSharing
    {
        static readonly Dictionary<string, int> routes = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<string, Binding> bindings = new Dictionary<string, Binding>(StringComparer.OrdinalIgnoreCase);
        readonly List<TcpListener> listeners = new List<TcpListener>();

        /// <summary>
        /// Moves an endpoint on the shared port to a port of its own and routes its path there; endpoints of one address
        /// (several contracts) share the port and, as Mono requires of one listener, the binding.
        /// </summary>
        public static void Share(ServiceEndpoint endpoint)
        {
            Uri uri = endpoint.ListenUri;
            lock (routes)
            {
                string path = uri.AbsolutePath.TrimEnd('/');
                int internalPort;
                if (uri.Scheme != "net.tcp" || routes.ContainsValue(uri.Port))
                    return;
                if (routes.TryGetValue(path, out internalPort))
                    endpoint.Binding = bindings[path];
                else
                {
                    routes.Add(path, internalPort = FreePort());
                    bindings.Add(path, endpoint.Binding);
                }
                endpoint.ListenUri = new Uri("net.tcp://localhost:" + internalPort + uri.AbsolutePath);
            }
        }

        static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Start(int port)
        {
            foreach (IPAddress address in new[] { IPAddress.Loopback, IPAddress.IPv6Loopback })
            {
                TcpListener listener = new TcpListener(address, port);
                listener.Start();
                listeners.Add(listener);
                Task.Run(() => Accept(listener));
            }
        }

        public void Stop()
        {
            foreach (TcpListener listener in listeners)
                listener.Stop();
        }

        async Task Accept(TcpListener listener)
        {
            while (true)
            {
                TcpClient client;
                try { client = await listener.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                Task.Run(() => Forward(client));
            }
        }

        async Task Forward(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                MemoryStream preamble = new MemoryStream();
                string via = ReadPreamble(stream, preamble);
                int target;
                lock (routes)
                    if (via == null || !routes.TryGetValue(new Uri(via).AbsolutePath.TrimEnd('/'), out target))
                        return;
                using (TcpClient backend = new TcpClient())
                {
                    await backend.ConnectAsync(IPAddress.Loopback, target);
                    NetworkStream backendStream = backend.GetStream();
                    preamble.Position = 0;
                    byte[] head = new byte[6];
                    preamble.Read(head, 0, 6);
                    byte[] internalVia = Encoding.UTF8.GetBytes("net.tcp://localhost:" + target + new Uri(via).AbsolutePath);
                    backendStream.Write(head, 0, 6);
                    for (int n = internalVia.Length; ; n >>= 7)
                    {
                        if (n < 0x80) { backendStream.WriteByte((byte)n); break; }
                        backendStream.WriteByte((byte)(n & 0x7f | 0x80));
                    }
                    backendStream.Write(internalVia, 0, internalVia.Length);
                    Task up = stream.CopyToAsync(backendStream).ContinueWith(t => backend.Client.Shutdown(SocketShutdown.Send));
                    Task down = backendStream.CopyToAsync(stream).ContinueWith(t => client.Client.Shutdown(SocketShutdown.Send));
                    await Task.WhenAll(up, down);
                }
            }
        }

        /// <summary>Reads the version record (0), the mode record (1) and the via record (2); keeps what it read.</summary>
        static string ReadPreamble(Stream stream, MemoryStream copy)
        {
            byte[] head = ReadExactly(stream, 6, copy);
            if (head == null || head[0] != 0 || head[3] != 1 || head[5] != 2)
                return null;
            int length = 0, shift = 0, b;
            do
            {
                byte[] one = ReadExactly(stream, 1, copy);
                if (one == null) return null;
                b = one[0];
                length |= (b & 0x7f) << shift;
                shift += 7;
            } while ((b & 0x80) != 0);
            byte[] via = ReadExactly(stream, length, copy);
            return via == null ? null : Encoding.UTF8.GetString(via);
        }

        static byte[] ReadExactly(Stream stream, int count, MemoryStream copy)
        {
            byte[] buffer = new byte[count];
            for (int read = 0; read < count;)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0) return null;
                read += n;
            }
            copy.Write(buffer, 0, count);
            return buffer;
        }
    }

    /// <summary>The service behavior that puts a host's endpoints behind the port-sharing forwarder.</summary>
    public class PortSharingBehavior : IServiceBehavior
    {
        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase,
            Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
            foreach (ServiceEndpoint endpoint in endpoints)
                PortSharing.Share(endpoint);
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase) { }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase) { }
    }

    public class PortSharingElement : BehaviorExtensionElement
    {
        public override Type BehaviorType => typeof(PortSharingBehavior);

        protected override object CreateBehavior() => new PortSharingBehavior();
    }
}
