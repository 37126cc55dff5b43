using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.ManagementConsole;
using SDManagedInterfaces;

namespace SnapDriveSnapIn
{
    /// <summary>
    /// Base of the plain result views: a list of rows, filled by PopulateControls from the scope
    /// node the view belongs to.
    /// </summary>
    public class SnapDriveListCtrl : XtraUserControl, IFormViewControl
    {
        protected FormView formView;
        protected ListView listView;

        public SnapDriveListCtrl(params string[] columns)
        {
            listView = new ListView();
            listView.Dock = DockStyle.Fill;
            listView.View = System.Windows.Forms.View.Details;
            listView.FullRowSelect = true;
            foreach (string column in columns)
                listView.Columns.Add(column, 260);
            Controls.Add(listView);
        }

        public virtual void Initialize(FormView view)
        {
            formView = view;
        }

        protected void AddRow(params string[] values)
        {
            listView.Items.Add(new ListViewItem(values));
        }

        /// <summary>
        /// One row for each public field and property of the object, with its value.
        /// </summary>
        protected void AddMembers(object info)
        {
            if (info == null)
                return;
            foreach (MemberInfo member in info.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
            {
                object value;
                if (member is FieldInfo)
                    value = ((FieldInfo)member).GetValue(info);
                else if (member is PropertyInfo && ((PropertyInfo)member).GetIndexParameters().Length == 0)
                    value = ((PropertyInfo)member).GetValue(info, null);
                else
                    continue;
                if (value is ICollection)
                    value = ((ICollection)value).Count + " item(s)";
                AddRow(member.Name, Convert.ToString(value));
            }
        }

        protected void Populate(MethodInvoker fill)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => Populate(fill)));
                return;
            }
            listView.BeginUpdate();
            listView.Items.Clear();
            fill();
            listView.EndUpdate();
        }
    }

    /// <summary>The SnapDrive root: the SnapDrive instances the console manages.</summary>
    public class SnapDriveRootCtrl : SnapDriveListCtrl
    {
        public SnapDriveRootCtrl() : base("Name", "Host") { }

        public void PopulateControls()
        {
            Populate(() =>
            {
                foreach (SnapDriveInstanceNode node in SnapDriveInstanceList.snapDriveInstanceList.Values)
                    AddRow(node.DisplayName, node.server.HostName);
            });
        }
    }

    /// <summary>One SnapDrive instance: the server it talks to.</summary>
    public class SnapDriveInstanceCtrl : SnapDriveListCtrl
    {
        public SnapDriveInstanceCtrl() : base("Property", "Value") { }

        public void PopulateControls(SnapDriveServer server)
        {
            Populate(() => AddMembers(server));
        }
    }

    /// <summary>The registered storage systems.</summary>
    public class StorageSystemRootCtrl : SnapDriveListCtrl
    {
        public StorageSystemRootCtrl() : base("Storage system", "GUID") { }

        public void PopulateControls()
        {
            Populate(() =>
            {
                foreach (DictionaryEntry entry in StorageSystemManager.GetUniqueInstance().storageSystemList)
                {
                    StorageSystem system = entry.Value as StorageSystem;
                    AddRow(system != null ? system.StorageSystemName : Convert.ToString(entry.Key), system != null ? system.GUID : "");
                }
            });
        }
    }

    /// <summary>One registered storage system.</summary>
    public class FilerInstanceCtrl : SnapDriveListCtrl
    {
        public FilerInstanceCtrl() : base("Property", "Value") { }

        public void PopulateControls()
        {
            FilerInstanceNode node = formView != null ? formView.ScopeNode as FilerInstanceNode : null;
            Populate(() => AddMembers(node != null ? node.storageSystem : null));
        }
    }

    /// <summary>One connected iSCSI target.</summary>
    public class iSCSITargetCtrl : SnapDriveListCtrl
    {
        public iSCSITargetCtrl() : base("Property", "Value") { }

        public void PopulateControls()
        {
            iSCSITargetNode node = formView != null ? formView.ScopeNode as iSCSITargetNode : null;
            Populate(() => AddMembers(node != null ? node.targetinfo : null));
        }
    }
}
