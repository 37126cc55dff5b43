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
	public class SplitStopResult
	{

		private string resourceNameField;

		private bool stoppedField;

		private int percentCompleteField;

		private SDMessage messageField;

		public SplitStopResult()
		{
			this.Message = new SDMessage();
			this.Message.SDError = 0;
			this.Stopped = true;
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
		[System.Xml.Serialization.XmlElementAttribute(Order = 1)]
		public bool Stopped
		{
			get
			{
				return this.stoppedField;
			}
			set
			{
				this.stoppedField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order = 2)]
		public int PercentComplete
		{
			get
			{
				return this.percentCompleteField;
			}
			set
			{
				this.percentCompleteField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order = 3)]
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
