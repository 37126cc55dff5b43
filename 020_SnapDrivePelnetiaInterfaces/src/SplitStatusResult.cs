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
	public class SplitStatusResult
	{

		private string resourceNameField;

		private int percentCompleteField;

		private int totalBlocksField;

		private int blocksDoneField;

		private SDMessage messageField;

		private string jobIdField;

		public SplitStatusResult()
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
		[System.Xml.Serialization.XmlElementAttribute(Order = 1)]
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
		[System.Xml.Serialization.XmlElementAttribute(Order = 2)]
		public int TotalBlocks
		{
			get
			{
				return this.totalBlocksField;
			}
			set
			{
				this.totalBlocksField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order = 3)]
		public int BlocksDone
		{
			get
			{
				return this.blocksDoneField;
			}
			set
			{
				this.blocksDoneField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order = 4)]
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

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 5)]
		public string JobId
		{
			get
			{
				return this.jobIdField;
			}
			set
			{
				this.jobIdField = value;
			}
		}
	}
}
