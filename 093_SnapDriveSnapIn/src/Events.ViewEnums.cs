/*
 * Enums for tree node kinds, page layouts, view choice, wizard step direction and snapshot node
 * grouping; each starts at zero and counts up by one.
 */
namespace SnapDriveSnapIn
{
    #region Event HandlerEnums

    public enum NodeType { e_FilerNode = 0, e_VolumeNode, e_SnapShotRootNode, e_SnapShotNode, e_QTreeNode, e_LunNode, e_NewLunNode, e_NoNode }
    public enum PageLayOut { Interior = 0, Exterior, WaferMapExterior, Generic, None }
    public enum ViewType { ConnectLUNView = 0, CreateLUNView }
    public enum StepDirection { InitialStep = 0, PreviousStep, NextStep, Jump }
    public enum eSnapShotNodeType { e_RegularSnapShots = 0, e_PrimarySnapshots, e_SecondarySnapshots }
    #endregion
}
