using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SDManagedInterfaces;

namespace SnapDriveSnapIn
{
    /// <summary>
    /// Browses the LUN paths of a storage system: a path box with the volume and directory
    /// entries under what is typed (LunPathBrowseEditor). viewType 0 also lists directories and
    /// clones; other values list LUNs only.
    /// </summary>
    public class FilerBrowserCtrl : XtraUserControl
    {
        public const string VOLDELIMITER = "/vol/";
        public int viewType;
        public SnapDriveServer Server;
        public LunPathBrowseEditor PathEditor;
        private string volumePath = "";

        public event EventHandler VolumePathChanged;

        public FilerBrowserCtrl()
        {
            PathEditor = new LunPathBrowseEditor();
            PathEditor.Dock = DockStyle.Top;
            Controls.Add(PathEditor);
            Height = PathEditor.Height;
        }

        public FilerBrowserCtrl(SnapDriveServer server, int viewType) : this()
        {
            Server = server;
            this.viewType = viewType;
            PathEditor.InitializeControl(this);
        }

        public string VolumePath
        {
            get { return volumePath; }
        }

        /// <summary>The volume name of a path /vol/volume/...; empty when the path names none.</summary>
        public string GetRootVolumeName(string path)
        {
            if (path == null || !path.StartsWith(VOLDELIMITER))
                return "";
            string rest = path.Substring(VOLDELIMITER.Length);
            int slash = rest.IndexOf('/');
            return slash < 0 ? rest : rest.Substring(0, slash);
        }

        /// <summary>Takes the path typed or chosen; bUpdateEditor also puts it in the path box.</summary>
        public void SetVolumePath(string path, bool bUpdateEditor)
        {
            volumePath = path ?? "";
            if (bUpdateEditor && PathEditor.Text != volumePath)
                PathEditor.Text = volumePath;
            VolumePathChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
