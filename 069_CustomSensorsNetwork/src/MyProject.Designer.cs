namespace CustomSensors.Network
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "11.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class ComputerServices : global::Microsoft.VisualBasic.Devices.Computer {
        
        [global::System.Diagnostics.DebuggerHidden()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public ComputerServices() {
        }
    }
}

namespace CustomSensors.Network
{
    
    internal sealed class NetworkShareConnection : System.IDisposable
    {
        public struct NetResource
        {
            public int Scope;
            public int ResourceType;
            public int DisplayType;
            public int Usage;
            public string LocalName;
            public string RemoteName;
            public string Comment;
            public string Provider;
        }

        private global::App.Impersonation.Impersonator session;

        private string remoteName;

        private string userName;

        private string password;

        private bool connected;

        private bool quiet;

        [global::System.Runtime.InteropServices.DllImport("mpr.dll", EntryPoint = "WNetAddConnection2A", CharSet = global::System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        private static extern int AddConnection(ref NetworkShareConnection.NetResource netResource, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string password, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string userName, int flags);

        [global::System.Runtime.InteropServices.DllImport("mpr", EntryPoint = "WNetCancelConnection2A", CharSet = global::System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        private static extern int CancelConnection([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string name, int flags, int force);

        public NetworkShareConnection(string remoteName, string userName, string password, bool quiet)
        {
            this.session = null;
            this.remoteName = string.Empty;
            this.userName = string.Empty;
            this.password = string.Empty;
            this.connected = false;
            this.quiet = false;
            this.remoteName = remoteName;
            this.userName = userName;
            this.password = password;
            this.quiet = quiet;
            this.Connect();
        }

        public void Dispose()
        {
            this.Disconnect();
        }

        private void Connect()
        {
            try
            {
                this.StartSession();
            }
            catch (System.Exception ex)
            {
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                System.Exception ex2 = ex;
                this.session = null;
                if (!this.quiet)
                {
                    global::System.Console.WriteLine(ex2.Message.Trim());
                }
                if (!this.quiet)
                {
                    global::System.Console.WriteLine(ResourceStrings.GetString(418206954));
                }
                global::CustomSensors.Network.NetworkShareConnection.NetResource resource = default(global::CustomSensors.Network.NetworkShareConnection.NetResource);
                resource.Scope = 2;
                resource.ResourceType = 1;
                resource.DisplayType = 3;
                resource.Usage = 1;
                resource.RemoteName = this.remoteName;
                resource.LocalName = null;
                resource.Provider = null;
                if (NetworkShareConnection.AddConnection(ref resource, ref this.password, ref this.userName, 0) > 0)
                {
                    if (!this.quiet)
                    {
                        global::System.Console.WriteLine(new global::System.ComponentModel.Win32Exception(global::System.Runtime.InteropServices.Marshal.GetLastWin32Error()).Message);
                    }
                    throw new System.Exception(
                        string.Format(
                            ResourceStrings.GetString(418206927),
                            ex2.Message,
                            new System.ComponentModel.Win32Exception(
                                global::System.Runtime.InteropServices.Marshal.GetLastWin32Error()
                                ).Message));
                }
                this.connected = true;
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }

        private void Disconnect()
        {
            if (this.connected)
            {
                if (!this.quiet)
                {
                    global::System.Console.WriteLine(ResourceStrings.GetString(418207542));
                }
                NetworkShareConnection.CancelConnection(ref this.remoteName, 1, 2);
            }
            this.EndSession();
        }

        private void StartSession()
        {
            if (this.userName.Trim().Length > 0)
            {
                if (!this.quiet)
                {
                    global::System.Console.WriteLine(ResourceStrings.GetString(418207510));
                }
                this.session = new global::App.Impersonation.Impersonator(this.userName, this.password);
                this.session.Impersonate();
            }
        }

        private void EndSession()
        {
            if (this.session != null)
            {
                if (!this.quiet)
                {
                    global::System.Console.WriteLine(ResourceStrings.GetString(418207604));
                }
                this.session.Revert();
            }
        }
    }
}
