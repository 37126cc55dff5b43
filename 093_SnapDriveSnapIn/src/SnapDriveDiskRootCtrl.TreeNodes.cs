/*
 * Defines the tree-list node types for a disk, a snapshot and a snapshot list. Each node type sets
 * its default image index and marks itself as having children. Disk nodes can later take their
 * icon from the VDInfo kept in Tag. SnapData pairs a snapshot node type with an operation type,
 * and SnapData2String turns a snapshot node type into display text. The partial root control adds
 * a registry path format string and a set of delegate types whose signatures match its update,
 * status and layout methods.
 */
using System.Windows.Forms ;
using System.Collections.Generic;

using DevExpress.XtraEditors ;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout ;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using Microsoft.Win32 ;

using SDManagedInterfaces;
using Microsoft.ManagementConsole;
using DevExpress.XtraNavBar;

namespace SnapDriveSnapIn
{
    public class DiskTreeNode : TreeListNode
    {
        /// <summary>
        /// Sets image 0 for both selected and normal states, and sets HasChildren so the tree shows
        /// an expand button before any child nodes are added.
        /// </summary>
        public DiskTreeNode(int ID, TreeListNodes owner) : base(ID, owner)
        {
            SelectImageIndex = 0;
            ImageIndex = 0;
            HasChildren = true;
        }

        public void DiskTreeNode_ResetIconEvent()
        {
            // Tag must hold a VDInfo or null; any other object makes this cast throw
            // InvalidCastException, and with null the icon is left unchanged.
            VDInfo v = (VDInfo)this.Tag;
            if (v != null)
            {
                int ii = 0;
                // The same variable is passed for both ref outputs, so the value left in ii after
                // the call is used for both the selected and the normal image.
                v.GetImageIndex(ref ii, ref ii);
                this.SelectImageIndex = ii;
                this.ImageIndex = ii;
            }
        }
    }

    public class SnapTreeNode : TreeListNode
    {
        private DiskTreeNode _diskNode;

        /// <summary>
        /// Keeps a reference to the disk node this snapshot node was created under, and starts with
        /// image 1 and an expand button.
        /// </summary>
        public SnapTreeNode(int ID, TreeListNodes owner, DiskTreeNode diskNode)  : base(ID, owner)
        {
            this._diskNode = diskNode;
            SelectImageIndex = 1;
            ImageIndex = 1;
            HasChildren = true;
        }
    }

    public class SnapTreeListNode : TreeListNode
    {
        private SnapTreeNode _snapNode;
        /// <summary>
        /// Keeps a reference to the parent snapshot node, and uses the same default image 1 and
        /// expand button as SnapTreeNode.
        /// </summary>
        public SnapTreeListNode(int ID, TreeListNodes owner, SnapTreeNode snapNode)  :base(ID , owner)
        {
            _snapNode = snapNode;
            SelectImageIndex = 1;
            ImageIndex = 1;
            HasChildren = true; ;
        }

        /// <summary>
        /// Switches both the selected and the normal image to index 41 in one step, so the two
        /// states stay in step.
        /// </summary>
        public void SnapTreeListNode_ResetIconEvent()
        {
            SelectImageIndex = 41;
            ImageIndex = 41;
        }
    }

    public class SnapData
    {
        public SDOperationType operationType;
        public eSnapShotNodeType snapType;

        public SnapData(eSnapShotNodeType snapType, SDOperationType operationType)
        {
            this.operationType = operationType;
            this.snapType = snapType;
        }

        /// <summary>
        /// With this overload, operationType is set to SDOperationType.NoOperation.
        /// </summary>
        public SnapData(eSnapShotNodeType snapType)
        {
            operationType = SDOperationType.NoOperation;
            this.snapType = snapType;
        }

    }

    public class SnapData2String
    {
        /// <summary>
        /// Maps the three known node types to their captions; any other value returns an empty
        /// string.
        /// </summary>
        public static string ToString(eSnapShotNodeType data)
        {
            string str = "";

            eSnapShotNodeType snapNodeType = data;

            if (snapNodeType == eSnapShotNodeType.e_PrimarySnapshots)
            {
                str = "Primary Snapshots";
            }
            else if (snapNodeType == eSnapShotNodeType.e_RegularSnapShots)
            {
                str = "Snapshot Copies";
            }
            else if (snapNodeType == eSnapShotNodeType.e_SecondarySnapshots)
            {
                str = "Secondary Snapshots";
            }
            return str;
        }
    }

    public partial class SnapDriveDiskRootCtrl : UserControl, IFormViewControl
    {
        /// <summary>
        /// Contains a {0} placeholder that must be filled in, for example with string.Format,
        /// before the text is a usable registry path.
        /// </summary>
        public static string registryColumnLayoutPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\{0}\SnapDrive\DiskListColumnLayout";

        #region "Methods"

        public delegate void UpdateDiskInfoDelegate(VDInfo info);

        public delegate void AddDiskActionItemsDelegate(string selectionName, VDInfo vdInfo);

        public delegate void SetDiskDetailsDelegate(VDInfo info);

        public delegate void SetOperationStatusDelegate(SDOperation operation);

        public delegate void CallbackMessageDelegate(SDOperation operation, string sMachineName, string sMessage);
        private delegate void ShowLabelProgressDelegate(string s);
        public delegate TreeListNode FindSnapListNodeDelegate(SnapOperation oper);
        public delegate void DeleteDiskTreeNodeDelegate(VDInfo info);
        public delegate void PopulateControlDelegate(List<VDInfo> vdBuffer);
        public delegate void SaveControlLayOutDelegate();
        public delegate void RestoreControlLayOutDelegate();
        public delegate void SetSpaceReclaimerStateDelegate(VDInfo info, bool bState);

        #endregion
    }
}
