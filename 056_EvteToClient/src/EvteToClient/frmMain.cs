/*
 * A desktop test form that takes a server name, user name and password and, when GO is pressed,
 * runs the task of whichever radio button is checked. btnStart_Click sends control to one of six
 * task methods. The web-service and CIM tasks fill the tvHierarchy tree and also write the text
 * files weboutput or cimoutput. Discovery and performance counters write to richTxtMessages, and
 * the tree-view task turns flat parent/child node records into a tree through the nested
 * TreeBuilder. The CIM class list is filled by InitCIMListBox from a built-in array plus a config
 * file next to the executable, and context menus check, reload or copy that list, and search or
 * copy the tree.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Wbem;
using EvteTo;
using dradaria.agent.probe;
using log4net;
using dradaria.agent.framework.serverproxy;
using System.Net.Sockets;
using Requests;
using System.Diagnostics;
using System.Data;
using dradaria.agent.framework.AssetDiscovery;

namespace EvteToClient
{
   public  partial class frmMain : Form
    {
        /// <summary>
        /// File name only; InitCIMListBox and the link label handler both join it to
        /// Application.StartupPath, so the file is looked up beside the executable, not in the
        /// working directory.
        /// </summary>
        private const string EvteToClientCfgFile = "EvteToClient.cfg";
        /// <summary>
        /// Picks which sources InitCIMListBox loads: All takes the built-in array and then the
        /// config file, Default only the array, FromFile only the file.
        /// </summary>
        private enum CIMClassesSelection
        {
            All,
            Default,
            FromFile
        }

        /// <summary>
        /// Built-in class names offered in chk_lbCimClasses; each checked name is passed unchanged
        /// to CimManager.GetInstances by DoCim.
        /// </summary>
        private string[] predefinedCIMClasses = new string[]
            {
                "CIM_Capabilities",
                "CIM_Chassis",
                "CIM_ComputerSystem",
                "CIM_DiskDrive",
                "CIM_EnabledLogicalElement",
                "CIM_EthernetAdapter",
                "CIM_Fan",
                "CIM_LogicalDisk",
                "CIM_LogicalDiskBasedOnExtent",
                "CIM_LogicalIdentity",
                "CIM_Memory",
                "CIM_Namespace",
                "CIM_NetworkAdapter",
                "CIM_NumericSensor",
                "CIM_OperatingSystem",
                "CIM_PhysicalMemory",
                "CIM_PowerSupply",
                "CIM_Processor",
                "CIM_Sensor",
                "CIM_SoftwareIdentity",
                "CIM_StorageExtent",
                "CIM_StorageHardwareIDManagementService",
                "CIM_StorageVolume",
                "CIM_TemperatureSensor",
                "CIM_VoltageSensor",
                "OMC_DiskDrive",
                "OMC_Fan",
                "OMC_NumericSensor",
                "OMC_PhysicalMemory",
                "OMC_PowerSupply",
                "OMC_RawIpmiSensor",
                "EvteTo_Battery",
                "EvteTo_EthernetPort",
                "EvteTo_HHRCController",
                "EvteTo_HHRCDiskDrive",
                "EvteTo_HHRCStorageExtent",
                "EvteTo_HHRCStoragePool",
                "EvteTo_HypervisorStorageExtent",
                "EvteTo_HypervisorStorageExtentIdentityAssociation",
                "EvteTo_SASSATAPort",
                "EvteTo_SoftwareIdentity",
                "EvteTo_StorageVolume" };

        public frmMain()
        {
            // Must run first, since every control used below is created inside it.
            this.InitializeComponent();

            this.richTxtMessages.Hide();

            // Setting this raises CheckedChanged, so On_rbDiscovery runs now, disabling the
            // credential boxes and showing richTxtMessages again after the Hide above.
            this.rbDiscovery.Checked = true;
            // rbCim is already unchecked, so this raises no event and On_rbCim does not run here.
            this.rbCim.Checked = false;

            this.btnStart.BackColor = Color.Green;

            // Fills the CIM list with the built-in names plus the config file lines and sets the
            // link label tooltip.
            this.InitCIMListBox(CIMClassesSelection.All);
        }

        /// <summary>
        /// Runs the chosen task synchronously on the UI thread; the button is red while it works
        /// and green again afterwards, whether the task succeeded or threw.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            this.btnStart.BackColor = Color.Red;
            // Forces the repaint now, because the message loop is blocked until the task returns.
            this.btnStart.Refresh();

            // Radio buttons in the same group box uncheck each other, so at most one branch runs;
            // with none checked, nothing happens.
            try
            {
                if (rbWebServices.Checked)
                {
                    this.DoWebServices();
                }
                else if (rbCim.Checked)
                {
                    this.DoCim();
                }
                else if (rbDiscovery.Checked)
                {
                    this.DoDiscovery();
                }
                else if (rbTestApp.Checked)
                {
                    this.DoTestAssetDisco();
                }
                else if (rbPerfCounters.Checked)
                {
                    this.DoPerfCounters();
                }
                else if (rbTreeView.Checked)
                {
                    this.BuildTreeView();
                }
            }
            catch (Exception ex)
            {
                // Every exception a task lets escape ends up here, for example DoCim rethrowing,
                // or an empty host list in DoPerfCounters, and is appended under a separator line.
                this.richTxtMessages.AppendText("======================================\n");
                this.richTxtMessages.AppendText("Exception: " + ex.Message + "\n");
                this.richTxtMessages.Show();
            }

            this.btnStart.BackColor = Color.Green;
            this.btnStart.Refresh();
        }

        private void DoWebServices()
        {
            this.richTxtMessages.Hide();
            this.tvHierarchy.Clear();

            // Created in the working directory and overwritten on each run; the finally block
            // below closes it even when the inventory fails part way.
            StreamWriter sw = File.CreateText("weboutput");
            try
            {
                string servername = this.txtServerName.Text;
                string password = this.txtPassword.Text;
                string username = this.txtUserName.Text;
                bool useHttp = this.chkHttp.Checked;

                EvteToSessionParams vmparam = new EvteToSessionParams(
                    "Services",
                    5,
                    servername,
                    username,
                    password,
                    443,
                    true,
                    new int[] { 5989 },
                    null);
                // The session and the object fetched from it are not used later in this method;
                // the tree comes from the service instance obtained next.
                IVMwareSession session = AdminProxy.GetEvteToSession(vmparam);
                IVirtualMachine vmtest = (IVirtualMachine)session.GetObjectByID(EvteToAssetType.VirtualMachine, "42344dab-7e5f-5f71-9bf3-66ab4bf25b49");

                // Port 443 and the one-element port array are the same literals used by
                // DoPerfCounters and BuildTreeView.
                IServiceInstance inst = AdminProxy.GetServiceInstance(servername, username, password, useHttp, 443, new int[] { 5989 }, null);

                // Root node of the tree; the license node and the data-center virtual machines are
                // added at this level too.
                TreeNode tn = this.tvHierarchy.AddNode(inst, "ServiceInstance");

                IDataCenter[] dcs = inst.GetDataCenters();

                // Only the first data center is shown, and all hosts of the service instance are
                // hung under it. With no data centers the index throws into the catch, which
                // reports it, leaving only the root node and an empty weboutput.
                TreeNode dctn = this.tvHierarchy.AddNode(dcs[0], "DataCenter", tn);

                IDataStore[] dss = dcs[0].GetDataStores();
                foreach (IDataStore ds in dss)
                {
                    // Each datastore becomes a child of the data-center node, with its snapshots
                    // nested one level below it.
                    TreeNode dstn = this.tvHierarchy.AddNode(ds, ds.Name, dctn);
                    sw.WriteLine("DataStore: " + ds.Name);
                    ISnapshot[] sps = ds.GetSnapshots();
                    foreach (ISnapshot sp in sps)
                    {
                        this.tvHierarchy.AddNode(sp, "Snapshot: " + sp.Name, dstn);
                        sw.WriteLine("\tSnapshot: " + sp.Name);
                    }
                }
                sw.WriteLine("");
                sw.Flush();

                ILicenseInfo li = inst.GetLicenseInfo();
                this.tvHierarchy.AddNode(li, "LicenseInfo");
                sw.WriteLine("License Info");
                sw.WriteLine("\tEdition Key: " + li.EditionKey);
                sw.WriteLine("\tEvaluation Diagnostic: " + li.EvaluationDiagnostic);
                sw.WriteLine("\tExpiration Hours: " + li.EvaluationExpirationHours);
                sw.WriteLine("\tLicense Key: " + li.LicenseKey);
                sw.WriteLine("\tLicense Name: " + li.LicenseName);
                sw.WriteLine("\tLicense Product: " + li.LicenseProductName);
                sw.WriteLine("\tLicense Product Version: " + li.LicenseProductVersion);
                sw.WriteLine("");
                sw.Flush();

                IHostSystem[] hss = inst.GetHosts();
                sw.WriteLine("Hosts");
                foreach (IHostSystem hs in hss)
                {
                    string name = hs.Name;
                    // Hosts are labelled with the fixed text "Host", not their name; the name goes
                    // only into the file.
                    TreeNode hstn = this.tvHierarchy.AddNode(hs, "Host", dctn);
                    sw.WriteLine("Host: " + hs.Name);

                    IVirtualMachine[] vms = hs.GetVirtualMachines();
                    // Orphaned guest names are written only to the file; they get no tree nodes.
                    List<String> orphans = hs.GetOrphanedGuestsNames();
                    sw.WriteLine("Virtual Machines");
                    foreach (IVirtualMachine vm in vms)
                    {
                        this.tvHierarchy.AddNode(vm, "VirtualMachine", hstn);
                        sw.WriteLine("\tVM: " + vm.Name);
                    }
                    sw.WriteLine("");
                    sw.Flush();
                    sw.WriteLine("Orphans");
                    foreach (String orphan in orphans)
                    {
                        sw.WriteLine("\tOrphaned VM: " + orphan);
                    }
                    sw.WriteLine("");
                    sw.Flush();

                    IRaidController[] raids = hs.GetRaidControllers();
                    sw.WriteLine("Raid Controllers");
                    foreach (IRaidController raid in raids)
                    {
                        sw.WriteLine("\tRaid Controller: " + raid.ElementName);
                    }
                    sw.WriteLine("");
                    sw.Flush();
                }

                // The data center's own virtual machines are hung directly under the root node,
                // separate from the per-host lists added above.
                IVirtualMachine[] vms1 = dcs[0].GetVirtualMachines();
                foreach (IVirtualMachine vm in vms1)
                {
                    this.tvHierarchy.AddNode(vm, "VirtualMachine", tn);
                }
            }
            catch (Exception ex)
            {
                this.richTxtMessages.AppendText("======================================\n");
                this.richTxtMessages.AppendText("Exception: " + ex.Message + "\n");
                this.richTxtMessages.Show();
            }
            finally
            {
                // Runs on success and failure alike, so whatever was written before an exception
                // is kept in weboutput.
                sw.Flush();
                sw.Close();
                sw.Dispose();
            }
                
        }

        private void DoCim()
        {
            this.richTxtMessages.Hide();
            // Sorted is set before Clear so that the class nodes, instance nodes and property
            // nodes added below are all ordered alphabetically.
            this.tvHierarchy.Sorted = true;
            this.tvHierarchy.Clear();
            // Overwritten on each run; only properties with a value are written, while the tree
            // shows every property.
            StreamWriter cimoutput = File.CreateText("cimoutput");

            try
            {
                string servername = this.txtServerName.Text;
                string password = this.txtPassword.Text;
                string username = this.txtUserName.Text;

                CheckedListBox.CheckedItemCollection classes = this.chk_lbCimClasses.CheckedItems;
                CimManager cim = null;

                // A connection is opened only when at least one class is checked; with none
                // checked the loop below does nothing and cimoutput stays empty.
                if (classes.Count > 0)
                {
                    cim = CimManager.MakeCimManager(servername, username, password, null);
                    if (cim == null)
                        throw new Exception("Cannot connect to Cim port ");
                }

                foreach (String cimClass in classes)
                {
                    CimInstanceList ins = cim.GetInstances(cimClass);
                    // Classes with no instances get no tree node, so the tree shows only classes
                    // that returned data.
                    if (ins.Count > 0)
                    {
                        TreeNode tn = this.tvHierarchy.AddNode(cimClass, cimClass);

                        foreach (CimInstance ci in ins)
                        {
                            // Instance nodes are tagged with the CimInstance object and labelled
                            // by its instance name; the same name heads its block in cimoutput.
                            TreeNode tn2 = this.tvHierarchy.AddNode(ci, ci.InstanceName.ToString(), tn);
                            cimoutput.WriteLine(ci.InstanceName.ToString());

                            CimPropertyList cpl = ci.Properties;
                            foreach (CimProperty prop in cpl)
                            {
                                this.tvHierarchy.AddNode(prop, prop.Name.ToString(), tn2);
                                if (prop.Value != null && prop.Value != "")
                                {
                                    cimoutput.Write("\t");
                                    cimoutput.Write(prop.Name.ToString());
                                    cimoutput.Write(": ");
                                    cimoutput.WriteLine(prop.Value.ToString());
                                    cimoutput.Flush();
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Passes the error to btnStart_Click, which reports it; the finally block still
                // closes cimoutput first.
                throw ex;
            }
            finally
            {
                cimoutput.Close();
                cimoutput.Dispose();
            }
        }

        private void DoDiscovery()
        {
            // Output is appended, never cleared, so repeated runs stack up under separator lines.
            this.richTxtMessages.AppendText("===============================\n");   
            TcpClient client = new TcpClient();
	        try 
            {
	            // Reachability check on port 443 alone, whatever the https box says; the finally
	            // block closes the socket even on the early return.
	            client.Connect(this.txtServerName.Text, 443);
                this.richTxtMessages.AppendText("Connected with " + this.txtServerName.Text + " at port 443 \n");
	        }
	        catch (Exception ex)
			{
                this.richTxtMessages.AppendText("Cannot connect " + this.txtServerName.Text + " at port 443. Operation failed \n");
                return;
			}
	        finally 
			{
	            client.Close();
	        }

            PostSubmitter post = new PostSubmitter();
            // The https check box decides only the scheme of this request; the host name is taken
            // from the text box as it stands.
            string url = this.chkHttp.Checked ? "https://" : "http://";
            url += this.txtServerName.Text;
            post.Url = url;
            post.Type = PostSubmitter.GetPostTypeEnum.Get;
            post.Post();

            // A missing certificate subject, as with a plain http request, ends discovery with no
            // port 389 probe.
            if (post.LastCertificateSubject == null)
            {
                this.richTxtMessages.AppendText("No server certificate. Assume no EvteTo \n");              
                return;
            }

            // The match ignores case because the subject is lowered first; a subject without it
            // gets no message here, but discovery goes on.
            if (post.LastCertificateSubject.ToLower().Contains("evteto"))
            {
                this.richTxtMessages.AppendText("EvteTo server discovered. \n");
            }

            // A second probe on port 389 separates the two server kinds. A completed connection is
            // reported as a management server and a failed one as a standalone host. A certificate
            // subject without "evteto" still reaches this probe.
            client = new TcpClient();
            try
            {
                client.Connect(this.txtServerName.Text, 389);
                this.richTxtMessages.AppendText("The server is VCenter. \n");
            }
            catch (Exception ex)
            {
                this.richTxtMessages.AppendText("The server is ESX server. \n");
                return;
            }
            finally
            {
                client.Close();
            }
        }

        private void DoTestAssetDisco()
        {
            string servers = this.txtServerName.Text;

            // Several servers may be given, split on commas or semicolons; pieces are not trimmed,
            // so "a, b" yields "a" and " b", and an empty piece is also probed.
            string[] splitted = servers.Split(',', ';');
            foreach (string server in splitted)
            {
                // Each server gets its own probe object, and the probes run one after another on
                // the UI thread.
                NAVMwareProbe probeInternal = new NAVMwareProbe(server, new HardCodedCredentials());
                probeInternal.GetAssetDiscoData();
            }
        }

        private void DoPerfCounters()
        {
            string servername = this.txtServerName.Text;
            string password = this.txtPassword.Text;
            string username = this.txtUserName.Text;
            bool useHttp = this.chkHttp.Checked;

            IServiceInstance inst = AdminProxy.GetServiceInstance(servername, username, password, useHttp, 443, new int[] { 5989 }, null);
            
            // Only the first host of the service instance is measured; an empty host array throws
            // here and btnStart_Click reports it.
            IHostSystem host = inst.GetHosts()[0];

            // With no counter selected, SelectedItem is null and this line throws; the blank last
            // list entry matches none of the branches in ShowPerfCounters.
            string counter = this.cbPerfCounters.SelectedItem.ToString();
            // Unchecked measures the host itself; checked measures each virtual machine on that
            // host, one output block per machine.
            if (!this.chkPerfGuests.Checked)
            {
                this.ShowPerfCounters(counter, host, host.Name);
            }
            else 
            {
                IVirtualMachine[] vms = host.GetVirtualMachines();
                foreach (IVirtualMachine vm in vms)
                {
                    this.ShowPerfCounters(counter, vm, vm.Name);
                }
            }
          
        }

        /// <summary>
        /// Chooses the counter family by a substring of the counter name, fetches samples for the
        /// numUpDown1 value, labelled Min. on the form and stepped by 5, and prints them as rows of
        /// instance, value and timestamp.
        /// </summary>
        private void ShowPerfCounters(string counter, IPerfCountersProvider pcp, string name)
        {

            // Stays empty when no branch matches, such as the blank entry or a network counter for
            // a virtual machine, and then only the header is printed.
            Dictionary<string, PerformanceData[]> results = new Dictionary<string, PerformanceData[]>();

            if (counter.Contains("Cpu"))
            {
                // Enum.Parse needs the list text to be exactly an enum member name, case included,
                // or it throws ArgumentException. For "CpuUsageAverage" this gives
                // EnumPerfCpu.CpuUsageAverage.
                EnumPerfCpu counterCPU = (EnumPerfCpu)Enum.Parse(typeof(EnumPerfCpu), counter);
                // CPU and memory return one series, stored under the empty key, so their rows have
                // a blank instance column.
                results.Add("",pcp.GetCpuPerformance(counterCPU, (int)this.numUpDown1.Value,0));
            }
            else
                if (counter.Contains("Mem"))
                {
                    EnumPerfMemory counterMem = (EnumPerfMemory)Enum.Parse(typeof(EnumPerfMemory), counter);
                    results.Add("", pcp.GetMemoryPerformance(counterMem, (int)this.numUpDown1.Value,0));
                }
                else
                    if (counter.Contains("Disk"))
                    {
                        EnumPerfDisk counterDisk = (EnumPerfDisk)Enum.Parse(typeof(EnumPerfDisk), counter);
                        // Disk results replace the dictionary outright, keyed by disk instance, so
                        // each instance prints its own group of rows.
                        results = pcp.GetDiskPerformance(counterDisk, (int)this.numUpDown1.Value, 0);
                    }
                    else
                    {
                        // Network counters are read only through IHostSystem, so guests fall
                        // through with no data.
                        if (counter.Contains("Net") && pcp is IHostSystem)
                        {
                            EnumPerfNetwork counterNetwort = (EnumPerfNetwork)Enum.Parse(typeof(EnumPerfNetwork), counter);
                            results = ((IHostSystem)pcp).GetNetworkPerformance(counterNetwort,(int)this.numUpDown1.Value,"", 0);
                        }
                    }

            this.richTxtMessages.AppendText("\n" + counter + ": [" + name + "]\n");
            this.richTxtMessages.AppendText("=================\n");
            this.richTxtMessages.AppendText("Instance\t\t\t\t\t\tValue\tTimestamp\n");
            foreach (string instance in results.Keys)
            {
                foreach (PerformanceData datum in results[instance])
                {
                    this.richTxtMessages.AppendText(instance + "\t\t\t\t\t\t");
                    this.richTxtMessages.AppendText(datum.Value + "\t");
                    this.richTxtMessages.AppendText(datum.Timestamp + "\n");
                }
                // Repaints after each instance group so the output appears while later groups are
                // still being written.
                this.richTxtMessages.Refresh();
            }
        }

        private void BuildTreeView()
        {
            string servername = this.txtServerName.Text;
            string password = this.txtPassword.Text;
            string username = this.txtUserName.Text;
            bool useHttp = this.chkHttp.Checked;

            IServiceInstance inst = AdminProxy.GetServiceInstance(servername, username, password, useHttp, 443, new int[] { 5989 }, null);
            
            // Throws when nothing is selected in cbTreeViewChoice; the parse ignores case.
            string treeViewChoice = this.cbTreeViewChoice.SelectedItem.ToString();
            EvteToTreeView treeView = (EvteToTreeView)Enum.Parse(typeof(EvteToTreeView), treeViewChoice, true);
            IVMwareNodeData[] nodes = inst.GetTreeNodes(treeView);

            // One row per node, all with the same five field names, which become the column names
            // of the table below.
            List<Dictionary<string, string>> tablevalues = new List<Dictionary<string,string>>();
            foreach (IVMwareNodeData node in nodes)
            {
                Dictionary<string, string> row = new Dictionary<string, string>();
                row["NodeName"] = node.Name;
                row["NodeType"] = node.NodeType;
                row["NodeUUID"] = node.UUID;
                row["ParentName"] = node.ParentName;
                row["ParentUUID"] = node.ParentUUID;
                
                tablevalues.Add(row);
            }
            // For example the choice "VMs" gives the table name "evteto_treeview_VMs", with
            // NodeUUID declared as its key column.
            string tableName = "evteto_treeview_" + treeView.ToString();
            // Column names are taken from the first row, so an empty node array throws here before
            // the tree is cleared.
            string[] keys = new List<string>(tablevalues[0].Keys).ToArray();
            T_CimData table = CimHelper.MakeTable(tableName, keys, new CimKey[] { new CimKey("NodeUUID", true) }, tablevalues);

            // Build TreeView
            this.richTxtMessages.Hide();
            this.tvHierarchy.Clear();
            // The table's row order decides the order of siblings in the tree.
            TreeBuilder builder = new TreeBuilder(table,this.tvHierarchy);
            builder.BuildTree();


            // Testing of asset discovery of treeview changes
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("NodeName",typeof(string)));
            dt.Columns.Add(new DataColumn("NodeType",typeof(string)));
            dt.Columns.Add(new DataColumn("NodeUUID",typeof(string)));
            dt.Columns.Add(new DataColumn("ParentName",typeof(string)));
            dt.Columns.Add(new DataColumn("ParentUUID",typeof(string)));

            foreach (IVMwareNodeData node in nodes)
            {
                dt.Rows.Add(node.Name, node.NodeType, node.UUID, node.ParentName, node.ParentUUID);
            }
        }

        /// <summary>
        /// Rebuilds a node hierarchy from a flat table: a row is a child of another when its
        /// ParentUUID equals that row's NodeUUID. Each node's Tag holds its full table row so later
        /// lookups can read its NodeUUID.
        /// </summary>
        private class TreeBuilder
        {
            private T_CimData _table;
            private Dictionary<string, int> _fieldsIndexes;
            private TreeView _tree;
            public TreeBuilder(T_CimData table, TreeView tv)
            {
                _table = table;
                // Maps column names to column indexes once, so the lookups during the recursion do
                // not search the header.
                _fieldsIndexes = table.GetFieldsIndexes();
                _tree = tv;
            }

            public void BuildTree()
            {
                // If no row has NodeType "Server", row 0 becomes the root by default.
                int rootrecord = 0;
                for (int i = 0; i < _table.NrRows; i++)
                {
                    if (_table[i, _fieldsIndexes["NodeType"]] == "Server")
                    {
                        rootrecord = i;
                        break;
                    }
                }

                TreeNode r = new TreeNode("SERVER: " + _table[rootrecord, _fieldsIndexes["NodeName"]]);
                r.Tag = _table.Row(rootrecord);
                _tree.Nodes.Add(r);

                // Only rows reachable from this root through parent links appear; rows with other
                // or missing parents are left out.
                BuildRecursively(r);
            }

            private void BuildRecursively(TreeNode parent)
            {
                // The tag set by BuildTree or by the caller's own recursion is the string row,
                // read here for the parent's NodeUUID.
                String[] parentTag = (String[])parent.Tag;

                // Every call scans the whole table, so building n nodes costs about n times n
                // comparisons. Parent links must form a tree: a row whose ParentUUID chain leads
                // back to itself would recurse without end.
                for (int i = 0; i < _table.NrRows; i++)
                {
                    // String == compares values, ordinally and with case, so UUIDs must match
                    // exactly.
                    if (_table[i, _fieldsIndexes["ParentUUID"]] == parentTag[_fieldsIndexes["NodeUUID"]])
                    {
                        string nodeName = _table[i, _fieldsIndexes["NodeName"]];
                        string nodeType = _table[i, _fieldsIndexes["NodeType"]];
                        // Child labels take the form "[type] name", for example "[Host] esx1" for
                        // a row with NodeType Host and NodeName esx1.
                        TreeNode tn = new TreeNode("[" + nodeType + "] " + nodeName);
                        tn.Tag = _table.Row(i);
                        parent.Nodes.Add(tn);
                        BuildRecursively(tn);
                    }
                }
            }
        }

        private void BuildTreeFromCimData(T_CimData table)
        {
            this.richTxtMessages.Hide();
            this.tvHierarchy.Clear();

            Dictionary<string, int> fieldIndexes = table.GetFieldsIndexes();

            for (int i = 0; i < table.NrRows; i++)
            {
                if (table[i, fieldIndexes["NodeType"]] == "Server")
                    return;

            }
        }

        /// <summary>
        /// Discovery uses only the server name, so the credential boxes are disabled while it is
        /// chosen, and the message box is shown because discovery writes all its results there.
        /// </summary>
        private void On_rbDiscovery(object sender, EventArgs e)
        {
            if (this.rbDiscovery.Checked == true)
            {
                this.txtUserName.Enabled = false;
                this.txtPassword.Enabled = false;
                this.richTxtMessages.Show();
            }
            else
            {
                this.txtUserName.Enabled = true;
                this.txtPassword.Enabled = true;
                this.richTxtMessages.Hide();
            }
        }

        private void On_rbCim(object sender, EventArgs e)
        {
            // The class list can be edited only while the CIM task is chosen.
            if (this.rbCim.Checked == true)
            {
                this.chk_lbCimClasses.Enabled = true;
            }
            else
            {
                this.chk_lbCimClasses.Enabled = false;
            }
        }

        private void rbPerfCounters_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbPerfCounters.Checked == true)
            {
                // Perf counter output replaces the tree view by filling the whole right panel;
                // leaving this mode docks it back to the bottom and hides it, clearing it both
                // ways.
                this.richTxtMessages.Dock = DockStyle.Fill;
                this.richTxtMessages.Clear();
                this.richTxtMessages.Show();
            }
            else
            {
                this.richTxtMessages.Dock = DockStyle.Bottom;
                this.richTxtMessages.Clear();
                this.richTxtMessages.Hide();
            }
        }

        private void cbTreeViewChoice_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void rbPerfCountersHost_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Checks every entry by index; because the menu disables this item on an empty list, it
        /// never runs with nothing to check.
        /// </summary>
        private void toolStripMenuItemSelectAll_Click(object sender, EventArgs e)
        {
            for (int newIndex = 0; newIndex < chk_lbCimClasses.Items.Count; newIndex++)
            {
                chk_lbCimClasses.SetItemChecked(newIndex, true);
            }
        }

        private void toolStripMenuItemDeselectAll_Click(object sender, EventArgs e)
        {
            for (int newIndex = 0; newIndex < chk_lbCimClasses.Items.Count; newIndex++)
            {
                chk_lbCimClasses.SetItemChecked(newIndex, false);
            }
        }

        private void findTextInNodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modally with the tree itself, so the form waits until the dialog is closed.
            FormFindClassByText formObj = new FormFindClassByText(this.tvHierarchy);

            formObj.ShowDialog();
        }

        private void contextMenuStripTreeView_Opening(object sender, CancelEventArgs e)
        {
            // With no nodes the whole strip is disabled, so it still opens but none of its items
            // can be clicked.
            bool isNode = (this.tvHierarchy.Nodes.Count == 0 ? false : true);
            ContextMenuStrip mnu = (ContextMenuStrip)sender;
            mnu.Enabled = isNode;
        }

        private void linkLabelEvteToClientcfg_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string exePath = Application.StartupPath;
            string fileName = exePath + @"\" + EvteToClientCfgFile;

            // The path is passed as a single argument to notepad, which opens the config file
            // beside the executable.
            Process.Start("notepad.exe", @fileName);
        }

        /// <summary>
        /// Reloads the built-in names and the config file, so lines edited through the link label
        /// show up without a restart.
        /// </summary>
        private void updateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.InitCIMListBox(CIMClassesSelection.All);
        }

        private void updateDefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.InitCIMListBox(CIMClassesSelection.Default);
        }

        private void updateFromFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.InitCIMListBox(CIMClassesSelection.FromFile);
        }

        /// <summary>
        /// Clears and refills chk_lbCimClasses from the sources chosen by the argument, then puts
        /// the config file path and a status note into the link label's tooltip.
        /// </summary>
        private void InitCIMListBox(CIMClassesSelection CIMSelection)
        {
            string exePath = Application.StartupPath;
            string fileName = exePath + @"\" + EvteToClientCfgFile;

            // Clearing first also drops every check mark, so a reload starts with nothing checked.
            this.chk_lbCimClasses.Items.Clear();

            if (CIMSelection == CIMClassesSelection.All || CIMSelection == CIMClassesSelection.Default)
            {
                this.chk_lbCimClasses.Items.AddRange(this.predefinedCIMClasses);
            }

            // With All, file lines already present in the built-in array count as duplicates and
            // are skipped.
            if (CIMSelection == CIMClassesSelection.All || CIMSelection == CIMClassesSelection.FromFile)
            {
                try
                {
                    int nr = 0;
                    // Any exception while reading, not only a missing file, is reported in the
                    // tooltip as " (File does not exist)".
                    string[] lines = File.ReadAllLines(fileName);

                    if (lines.Length > 0)
                    {
                        foreach (string line in lines)
                        {
                            // Lines are trimmed first, so indented names still match existing
                            // entries. For example, with All and the lines "CIM_Fan", "  X " and
                            // "", only "X" is added and nr ends at 1.
                            string newItem = line.Trim();

                            // If the line is not blank and the item was not added already
                            if ((newItem.Length > 0) &&
                                (!this.chk_lbCimClasses.Items.Contains(newItem)))
                            {
                                // The list box is Sorted, so added names appear in alphabetical
                                // order, not file order.
                                this.chk_lbCimClasses.Items.Add(newItem);
                                nr++;
                            }
                        }
                        // The note counts only lines actually added, giving for example
                        // "…EvteToClient.cfg (Number of valid lines: 1)"; with Default the tooltip
                        // is the bare path.
                        fileName += string.Format(" (Number of valid lines: {0})", nr);
                    }
                    else
                        fileName += " (File is empty)";
                }
                catch
                {
                    fileName += " (File does not exist)";
                }
            }

            // A new ToolTip component is created on every reload and attached to the link label
            // with the resulting text.
            ToolTip tt = new ToolTip();
            tt.SetToolTip(this.linkLabelEvteToClientcfg, fileName);
        }

        private void contextMenuStripCIMClassesList_Opening(object sender, CancelEventArgs e)
        {
            bool objectExist = true;

            if (this.chk_lbCimClasses.Items.Count == 0)
            {
                objectExist = false;
            }

            // The three update items stay enabled so an empty list can always be refilled; only
            // the actions that need entries are switched off.
            this.toolStripMenuItemSelectAll.Enabled = objectExist;
            this.toolStripMenuItemDeselectAll.Enabled = objectExist;
            this.copyAsTextToolStripMenuItem.Enabled = objectExist;
        }

        private void copyAsTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string cimListOldStyle = "";
            // Copies every entry, checked or not, one per line with CRLF between entries and no
            // line break after the last.
            foreach (object item in this.chk_lbCimClasses.Items)
            {
                if (cimListOldStyle.Length > 0)  {
                    cimListOldStyle += "\r\n";
                }
                cimListOldStyle += item.ToString();
            }

            Clipboard.SetData(DataFormats.Text, cimListOldStyle);
        }

        /// <summary>
        /// Copies the whole tree as text: each node on its own line, indented by one tab per level.
        /// For a root A with child B and grandchild C the result is "A\r\n\tB\r\n\t\tC".
        /// </summary>
        private void copyTreeAsTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts at -1 because FindNode increments before indenting, so root nodes get zero
            // tabs.
            level = -1;
            string oneStringOfTreeView = "";
            // Suppresses the line break before the very first node only; all later nodes,
            // including later roots, start on a new line.
            startCpyTreeCtrl = true;

            foreach (TreeNode tn in this.tvHierarchy.Nodes)
            {
                oneStringOfTreeView += FindNode(tn);
            }

            Clipboard.SetData(DataFormats.Text, oneStringOfTreeView);
        }

        /// <summary>
        /// Shared with FindNode across its recursive calls; set true before a copy and cleared once
        /// the first node has been written.
        /// </summary>
        bool startCpyTreeCtrl;
        /// <summary>
        /// Current depth during the tree walk; FindNode raises it on entry and lowers it on exit,
        /// so it returns to -1 after each root.
        /// </summary>
        int level;
        /// <summary>
        /// Returns the text of a node and its whole subtree in depth-first order, reading and
        /// updating the two fields above as it goes.
        /// </summary>
        string FindNode(TreeNode node)
        {
            level++;
            string oneStringOfTreeView = "";

            if (!startCpyTreeCtrl)
            {
                oneStringOfTreeView += "\r\n";
            }
            startCpyTreeCtrl = false;

            for (int i = 0; i < level; i++)
            {
                oneStringOfTreeView += "\t";
            }
            oneStringOfTreeView += node.Text; //finally the node text


            int j = 0;
            // Children are visited in their display order, each one returning its own subtree
            // text, which is appended here.
            foreach (TreeNode tn in node.Nodes)
            {
                oneStringOfTreeView += FindNode(tn);
                j++;
            }
            level--;

            return oneStringOfTreeView;
        }
    }
}
