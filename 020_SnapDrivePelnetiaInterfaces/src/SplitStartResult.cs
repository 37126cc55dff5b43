using System;
using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0")]
	public class SplitStartResult
	{

		private string resourceNameField;

		private SDMessage messageField;

		public SplitStartResult()
		{
			this.Message = new SDMessage();
			this.Message.SDError = 0;
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order = 0)]
		public string ResourceName
		{
			get
			{
				return this.resourceNameField;
			}
			set
			{
				this.resourceNameField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 1)]
		public SDMessage Message
		{
			get
			{
				return this.messageField;
			}
			set
			{
				this.messageField = value;
			}
		}
	}
}
