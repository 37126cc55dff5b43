using System.IO;
using Xunit;

namespace dradaria.agent.module.Tests
{
    /// <summary>096 (TCPModule.dll) through the agent's start, against peers on 127.0.0.1.</summary>
    public class TcpModuleTests
    {
        const string Dll = "TCPModule.dll";

        static string Tcp(string cls, params string[] args) =>
            Agent.Run(Dll, "dradaria.agent.module.tcp." + cls, args);

        [Theory]
        [InlineData("Ftp", "220 ftp ready", "220", "FTPA=1")]
        [InlineData("Imap", "* OK IMAP4rev1 ready", "OK", "IMAPA=1")]
        [InlineData("Pop", "+OK POP3 ready", "+OK", "POPA=1")]
        [InlineData("Nntp", "200 news ready", "200", "NNTPA=1")]
        [InlineData("Smtp", "220 mail ESMTP", "ESMTP", "SMTPA=1")]
        [InlineData("Ssh", "SSH-2.0-OpenSSH_9.2", "SSH-2.0", "SSHA=1")]
        [InlineData("Telnet", "login:", "login", "TELNETA=1")]
        [InlineData("Vnc", "RFB 003.008", "RFB", "VNCA=1")]
        [InlineData("GenericTcp", "HELLO 42", "HEL+O \\d+", "G1_GENERICA=1")]
        public void BannerServiceIsAvailable(string cls, string banner, string validating, string expected)
        {
            using (var peer = new BannerPeer(banner))
            {
                string output = Tcp(cls, "TASK_ID=1", "TARGET_URI=127.0.0.1", "PORT=" + peer.Port, "TIMEOUT_VAL=2",
                    "VALIDATING_STRING=" + validating, "GenericTCP_Prefix=G1_");
                Assert.Contains(expected, output);
                Assert.DoesNotContain("error: 2", output);
            }
        }

        [Fact]
        public void WrongBannerClosedPortAndMissingPortAreReported()
        {
            using (var peer = new BannerPeer("554 go away"))
            {
                Assert.Contains("SMTPA=0", Tcp("Smtp", "TASK_ID=2", "TARGET_URI=127.0.0.1", "PORT=" + peer.Port, "TIMEOUT_VAL=2", "VALIDATING_STRING=220"));
                string closed = Tcp("Smtp", "TASK_ID=2", "TARGET_URI=127.0.0.1", "PORT=" + Agent.FreePort(), "TIMEOUT_VAL=2", "VALIDATING_STRING=220");
                Assert.Contains("SMTPA=0", closed);
                Assert.Contains("SMTP_RESPONSE=0", closed);
                Assert.Contains("error: Invalid parameter: PORT", Tcp("Smtp", "TASK_ID=2", "TARGET_URI=127.0.0.1", "TIMEOUT_VAL=2"));
                Assert.Contains("error: Invalid parameter: VALIDATING_STRING", Tcp("Ftp", "TASK_ID=2", "TARGET_URI=127.0.0.1", "PORT=21", "TIMEOUT_VAL=2"));
            }
        }

        [Fact]
        public void DnsAnswersKnownNameAndFailsUnknown()
        {
            int port = Agent.FreePort(udp: true);
            var dnsmasq = Agent.Start("/usr/sbin/dnsmasq", "--keep-in-foreground --no-resolv --no-hosts --bind-interfaces --listen-address=127.0.0.1 --port=" + port
                + " --address=/agent.test/10.1.2.3 --pid-file= --user=root");
            try
            {
                System.Threading.Thread.Sleep(500);
                Assert.Contains("DNSA=1", Tcp("Dns", "TASK_ID=3", "TARGET_URI=127.0.0.1", "PORT=" + port, "TIMEOUT_VAL=2", "TARGET_FQDN=www.agent.test"));
                Assert.Contains("DNSA=0", Tcp("Dns", "TASK_ID=3", "TARGET_URI=127.0.0.1", "PORT=" + port, "TIMEOUT_VAL=2", "TARGET_FQDN=none.example"));
                Assert.Contains("error: Invalid parameter: TARGET_FQDN", Tcp("Dns", "TASK_ID=3", "TARGET_URI=127.0.0.1", "PORT=" + port, "TIMEOUT_VAL=2"));
            }
            finally { Agent.Stop(dnsmasq); }
        }

        static System.Diagnostics.Process Web(string dir, params string[] tls)
        {
            var web = Agent.Start("python3", "\"" + Path.Combine(Agent.Bin, "web.py") + "\" \"" + dir + "\" " + string.Join(" ", tls));
            return web;
        }

        [Fact]
        public void HttpNormalAndWarningCodes()
        {
            string dir = Agent.TempDir();
            File.WriteAllText(Path.Combine(dir, "index.html"), "<html>agent page</html>");
            var web = Web(dir);
            try
            {
                string port = web.StandardOutput.ReadLine();
                string[] common = { "TASK_ID=4", "TARGET_URI=127.0.0.1", "PORT=" + port, "TIMEOUT_VAL=3", "NORMAL_RESPONSECODE=200", "WARNING_RESPONSECODE=404" };
                string ok = Tcp("Http", System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(common, new[] { "HTTP_URL=http://127.0.0.1:" + port + "/index.html", "CONTENT_REGEX=agent" })));
                Assert.Contains("HTTPA=1", ok);
                Assert.Contains("HTTP_CNTMATCHED=1", ok);
                string missing = Tcp("Http", System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(common, new[] { "HTTP_URL=http://127.0.0.1:" + port + "/none.html" })));
                Assert.Contains("HTTP_STATUSCODE=404", missing);
                Assert.Contains("HTTPA=2", missing);
            }
            finally { Agent.Stop(web); }
        }

        [Fact]
        public void HttpRefreshToClosedPortEnds()
        {
            string dir = Agent.TempDir();
            File.WriteAllText(Path.Combine(dir, "moved.html"), "<meta http-equiv=\"refresh\" content=\"0;url=http://127.0.0.1:" + Agent.FreePort() + "/gone.html\">");
            var web = Web(dir);
            try
            {
                string port = web.StandardOutput.ReadLine();
                var agent = Agent.Start("mono", "\"" + Path.Combine(Agent.Bin, "agent.exe") + "\" " + Dll + " dradaria.agent.module.tcp.Http TASK_ID=4 TARGET_URI=127.0.0.1 PORT=" + port
                    + " TIMEOUT_VAL=3 NORMAL_RESPONSECODE=200 WARNING_RESPONSECODE=404 HTTP_URL=http://127.0.0.1:" + port + "/moved.html CONTENT_REGEX=agent");
                try
                {
                    Assert.True(agent.WaitForExit(20000), "the Http task did not end");
                    Assert.Contains("HTTPA=0", agent.StandardOutput.ReadToEnd());
                }
                finally { Agent.Stop(agent); }
            }
            finally { Agent.Stop(web); }
        }

        [Theory]
        [InlineData("Telnet")]
        [InlineData("Vnc")]
        [InlineData("Http")]
        public void NonNumericTaskIdGetsAnErrorAnswer(string cls)
        {
            Assert.Contains("error: 201", Tcp(cls, "TASK_ID=T1", "TARGET_URI=127.0.0.1", "PORT=" + Agent.FreePort(), "TIMEOUT_VAL=2", "VALIDATING_STRING=RFB"));
        }

        [Fact]
        public void HttpsPageWithUntrustedCertificate()
        {
            string dir = Agent.TempDir();
            File.WriteAllText(Path.Combine(dir, "index.html"), "<html>secure agent page</html>");
            string cert = Path.Combine(dir, "c.pem"), key = Path.Combine(dir, "k.pem");
            var openssl = Agent.Start("openssl", "req -x509 -newkey rsa:2048 -nodes -subj /CN=127.0.0.1 -days 2 -keyout \"" + key + "\" -out \"" + cert + "\"");
            openssl.WaitForExit(20000);
            var web = Web(dir, "\"" + cert + "\"", "\"" + key + "\"");
            try
            {
                string port = web.StandardOutput.ReadLine();
                string output = Tcp("Https", "TASK_ID=5", "TARGET_URI=127.0.0.1", "PORT=" + port, "TIMEOUT_VAL=3", "NORMAL_RESPONSECODE=200",
                    "WARNING_RESPONSECODE=404", "HTTP_URL=https://127.0.0.1:" + port + "/index.html", "CONTENT_REGEX=secure");
                Assert.Contains("HTTPS_AVAILABILITY=1", output);
                Assert.Contains("HTTPS_CNTMATCHED=1", output);
                Assert.Contains("HTTPS_CRT=1", output);

                // In the agent's own process the scan takes any certificate for its request only: other HTTPS calls keep their checks.
                var task = new System.Collections.Hashtable { { "TASK_ID", "5" }, { "TARGET_URI", "127.0.0.1" }, { "PORT", port }, { "TIMEOUT_VAL", "3" },
                    { "NORMAL_RESPONSECODE", "200" }, { "WARNING_RESPONSECODE", "404" }, { "HTTP_URL", "https://127.0.0.1:" + port + "/index.html" } };
                var scan = new dradaria.agent.module.tcp.Https().Execute(new dradaria.agent.framework.DTORequest(task));
                Assert.Contains(scan.GetData()[0].Cooked, c => c.ScanDetail == "HTTPS_AVAILABILITY" && c.CookedData == "1");
                Assert.Null(System.Net.ServicePointManager.ServerCertificateValidationCallback);
            }
            finally { Agent.Stop(web); }
        }

        [Fact]
        public void PingLoopbackAndLocalIpNeedsWindows()
        {
            string output = Tcp("Connectivity", "TASK_ID=6", "TARGET_URI=127.0.0.1", "TIMEOUT_VAL=2", "INTERVAL=10", "PACKET_NUMBER=2", "PACKET_SIZE=32", "DEFAULT_TTL=64");
            Assert.Contains("PINGPLP=0", output);
            Assert.Contains("PING_DNSR=1", output);
            Assert.Contains("error: Invalid parameter: INTERVAL", Tcp("Connectivity", "TASK_ID=6", "TARGET_URI=127.0.0.1", "TIMEOUT_VAL=2"));
            // LocalIp reads the routing table through Windows' Iphlpapi.dll; elsewhere it answers 201.
            Assert.Contains("error: 201 Iphlpapi.dll", Tcp("LocalIp", "TASK_ID=7", "TARGET_URI=127.0.0.1"));
        }
    }
}
