/*
 * Turns SnapDrive interface values into display strings and hosts the form view for a server
 * instance node. The stringify helpers map an initiator to its FC port name or iSCSI node name,
 * and a transport protocol to its constant label. Any other type returns null. On initialization,
 * the view reads its scope node's server and passes it to its control's PopulateControls.
 */
using System;
using Microsoft.ManagementConsole;
using SDManagedInterfaces;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
namespace SnapDriveSnapIn
{
	// SnapDrive InitiatorStateInfo object
	public class InitiatorStateInfo
	{
		public bool bSelected;
		public string sNodeName;
	}
	// SnapDrive VDInitiatorStringify object
	public class VDInitiatorStringify
	{
		public static string stringify(VDInitiator initiator)
		{
			switch(initiator.initiatorType)
			{
				case M_EInitiatorType.eInitiatorType_FCP:
					return initiator.fcpInitiator.initiatorPortName;
				case M_EInitiatorType.eInitiatorType_ISCSI:
					return initiator.iscsiInitiator.nodeName;
			}
			return null;
		}
	}

	// SnapDrive StringifyWWN object
	public class StringifyWWN
	{
		public StringifyWWN() {}
		public static string stringifyWWN()
		{	
			string iwwn = "";
			return iwwn;
		}
	}
	// SnapDrive StringifyTransportProtocol Object
	public class StringifyTransportProtocol
	{
		public static string ProtocolType(TransportProtocol tp)
		{
			switch(tp.eType)
			{
				case M_EProtocolType.eProtocolType_RPC:
					return TransportProtocolConstants.ProtocolTypeRPC;
				case M_EProtocolType.eProtocolType_HTTP:
					return TransportProtocolConstants.ProtocolTypeHTTP;
				case M_EProtocolType.eProtocolType_HTTPS:
					return TransportProtocolConstants.ProtocolTypeHTTPS;
			}
			return null;
		}
	}
	//SnapDrive ISCSi Instance View
	public class SnapDriveInstanceView : FormView 
		{
			protected SnapDriveInstanceNode snapDriveInstanceNode;
			protected SnapDriveInstanceCtrl snapDriveInstanceCtrl;
			protected override void  OnInitialize(AsyncStatus status)
			{
				// The scope node must be a SnapDriveInstanceNode. Otherwise the as-cast yields
				// null, and reading its server in the PopulateControls call throws.
				snapDriveInstanceNode = ScopeNode as SnapDriveInstanceNode;
				base.OnInitialize(status);	
				snapDriveInstanceCtrl = (SnapDriveInstanceCtrl) this.Control;
				snapDriveInstanceCtrl.PopulateControls( snapDriveInstanceNode.server);
			}
			protected override void  OnRefresh(AsyncStatus status)
			{
				base.OnRefresh (status);
			}
		}
}
