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
	public class SplitEstimateResult
	{

		private string resourceNameField;

		private SDMessage messageField;

		private string ownedSpaceField;

		private string sharedSpaceField;

		private string requiredSpaceField;

		private string availableSpaceField;

		private string containerField;

		public SplitEstimateResult()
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

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "positiveInteger", Order = 2)]
		public string OwnedSpace
		{
			get
			{
				return this.ownedSpaceField;
			}
			set
			{
				this.ownedSpaceField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "positiveInteger", Order = 3)]
		public string SharedSpace
		{
			get
			{
				return this.sharedSpaceField;
			}
			set
			{
				this.sharedSpaceField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "positiveInteger", Order = 4)]
		public string RequiredSpace
		{
			get
			{
				return this.requiredSpaceField;
			}
			set
			{
				this.requiredSpaceField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "positiveInteger", Order = 5)]
		public string AvailableSpace
		{
			get
			{
				return this.availableSpaceField;
			}
			set
			{
				this.availableSpaceField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order = 6)]
		public string Container
		{
			get
			{
				return this.containerField;
			}
			set
			{
				this.containerField = value;
			}
		}
	}
}
