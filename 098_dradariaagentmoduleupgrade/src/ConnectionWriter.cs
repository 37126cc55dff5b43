/*
 * Writes the appliance and server connection settings, plus a UTC timestamp, to an XML file two
 * folders above the bin folder. The file name depends on the deploy type. The constructor opens
 * the XmlTextWriter on that path right away, so the file is created before Write runs. Write logs
 * each value, builds the document through WriteConnection, closes the writer, and reads the file
 * back into the trace log. Because Write closes the writer, each instance serves a single Write
 * call.
 */
using System;
using System.Xml;
using System.IO;
using dradaria.agent.framework.util;
using dradaria.agent.framework;

namespace dradaria.agent.module.upgrade
{
    class ConnectionWriter
    {
        private AgentLog _logger;
        private XmlTextWriter _writer;
        public ConnectionWriter(AgentLog logger)
        {
            _logger = logger;
            // The path is resolved once here, while Write resolves it again for logging. A deploy
            // type change in between would make them differ.
            _writer = new XmlTextWriter(GetLocation(), null);
        }

        public void Write()
        {
            try
            {
                // Values are traced before any XML is emitted, so the log shows the inputs even
                // when writing fails.
                _logger.TraceFormat("ConnectionWriter.Writer: Write connection string to {0}",GetLocation());
                _logger.TraceFormat("ApplianceVersion [{0}]",GetApplianceVersion());
                _logger.TraceFormat("GetApplianceID [{0}]",GetApplianceID());
                _logger.TraceFormat("GetServerIP [{0}]", GetServerIP());
                _logger.TraceFormat("GetPort [{0}]",GetPort());
                _logger.TraceFormat("GetProtocol [{0}]",GetProtocol());
                _logger.TraceFormat("GetProxy [{0}]", GetProxy());

                _writer.WriteStartDocument();
                WriteConnection();
                _writer.WriteEndDocument();
                _writer.Flush();
                _writer.Close();
                // The file is read back after Close, so the trace shows exactly what was flushed
                // to disk.
                if (!File.Exists(GetLocation()))
                {
                    _logger.TraceFormat("ConnectionWriter.Writer: File  [{0}] NOT FOUND AFTER WRITE", GetLocation());
                }
                else
                {
                    _logger.TraceFormat("ConnectionWriter.Writer: wrote: [{0}]", File.ReadAllText(GetLocation()));
                }
            }
            catch (Exception)
            {
                // The writer is closed to release the file handle, and the original exception is
                // rethrown to the caller.
                _logger.TraceFormat("ConnectionWriter.Writer:Exception {0}", GetLocation());
                _writer.Close();
                throw;                
            }
            
            _logger.TraceFormat("ConnectionWriter.Writer:Finsihed Writing connection string {0}", GetLocation());
        }

        private void WriteConnection()
        {
            // Child elements follow a fixed order inside a single Connection root.
            _writer.WriteStartElement("Connection");

            _writer.WriteStartElement("ApplianceVersion", "");
            _writer.WriteString(GetApplianceVersion());
            _writer.WriteEndElement();

            _writer.WriteStartElement("ApplianceID", "");
            _writer.WriteString(GetApplianceID());
            _writer.WriteEndElement();

            _writer.WriteStartElement("ServerIP", "");
            _writer.WriteString(GetServerIP());
            _writer.WriteEndElement();

            _writer.WriteStartElement("Port", "");
            _writer.WriteString(GetPort());
            _writer.WriteEndElement();

            _writer.WriteStartElement("Protocol", "");
            _writer.WriteString(GetProtocol());
            _writer.WriteEndElement();

            _writer.WriteStartElement("Proxy", "");
            // The Proxy element is always present, but it stays empty (written as <Proxy />) when
            // no proxy is configured.
            if (IsProxy())
            {
                _writer.WriteString(GetProxy());
            }
            _writer.WriteEndElement();

            _writer.WriteStartElement("UpdateTime", "");
            // The "u" format gives yyyy-MM-dd HH:mm:ss followed by Z.
            _writer.WriteString(DateTime.UtcNow.ToString("u"));
            _writer.WriteEndElement();
        }

        private string GetLocation()
        {
            // Goes up two levels from the bin folder: for C:\A\B\bin the file lands in C:\A.
            DirectoryInfo info = new DirectoryInfo(Utility.GetBinFolder());
            DirectoryInfo parentInfo = info.Parent;
            
            if (ApplianceConfig.Instance.DeployType == ApplianceConfig.AgentDeployType.DEPLOY_AGENT)
            {
                return Path.Combine(parentInfo.Parent.FullName,"ConnectionString_Agent.xml");
            }
            return Path.Combine(parentInfo.Parent.FullName, "ConnectionString_Probe.xml");
        }

        private string GetApplianceVersion()
        {
            return ApplianceConfig.Instance.ApplianceVersion;
        }

        private string GetApplianceID()
        {
            return ApplianceConfig.Instance.ApplianceID.ToString();
        }

        private string GetServerIP()
        {
            return ServerConfig.Instance.ServerIP;
        }

        private string GetPort()
        {
            return ServerConfig.Instance.Port.ToString();
        }

        private string GetProtocol()
        {
            return ServerConfig.Instance.Protocol;
        }

        private bool IsProxy()
        {
            // An empty string still counts as a proxy, and it is written as empty element text.
            if (ServerConfig.Instance.Proxy != null)
            {
                return true;
            }
            return false;
        }

        private string GetProxy()
        {
            return ServerConfig.Instance.Proxy;
        }
    }
}
