using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Management.Automation;
using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
	/// <remarks/>

    [Serializable()]
    [DebuggerStepThrough(), DesignerCategory("code")]
    [XmlType(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3")]
    [GeneratedCode("svcutil","3.0.4506.568")]
    public class RetentionPolicyRule
    {
        private string snapLabelField;
        private string numberOfSnapsToKeepField;
        private System.Nullable<bool> preserveSnapsField;
		private bool preserveSnapsFieldSpecified;
        private string warnThresholdField;

		private string snapMirrorPolicyField;
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=0)]
		public string SnapLabel 
		{
            get
            {
                return this.snapLabelField;
            }
            set
            {
                this.snapLabelField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(DataType="integer", IsNullable=true, Order=1)]
        public string NumberOfSnapsToKeep 
		{
            get
            {
                return this.numberOfSnapsToKeepField;
            }
            set
            {
                this.numberOfSnapsToKeepField = value;
            }
        }

        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=2)]
        public System.Nullable<bool> PreserveSnaps 
		{
            get
            {
                return this.preserveSnapsField;
            }
            set
            {
                this.preserveSnapsField = value;
            }
        }
        
		/// <remarks/>
		[XmlIgnore]
		public bool PreserveSnapsSpecified 
		{
            get
            {
                return this.preserveSnapsFieldSpecified;
            }
            set
            {
                this.preserveSnapsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(DataType="integer", IsNullable=true, Order=3)]
        public string WarnThreshold 
		{
            get
            {
                return this.warnThresholdField;
            }
            set
            {
                this.warnThresholdField = value;
            }
        }

		[XmlElement(IsNullable = true, Order=4)]
		public string SnapMirrorPolicy
		{
			get
			{
				return this.snapMirrorPolicyField;
			}
			set
			{
				this.snapMirrorPolicyField = value;
			}
		}

		/// <summary>
		/// Returns a <see cref="System.String">String</see> that represents this instance.
		/// </summary>
		/// <returns>This instance represented as a <see cref="System.String">String</see>.</returns>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			if (!string.IsNullOrEmpty(this.SnapLabel))
			{
				sb.AppendFormat("SnapMirror Label: {0},", this.SnapLabel);
				if (!string.IsNullOrEmpty(this.NumberOfSnapsToKeep))
					sb.AppendFormat("\tKeep: {0},", this.NumberOfSnapsToKeep);
				sb.AppendFormat("\tPreserve: {0},", this.PreserveSnaps.HasValue && (bool)this.PreserveSnaps ? "true" : "false");
				if (!string.IsNullOrEmpty(this.WarnThreshold))
					sb.AppendFormat("\tWarn: {0}", this.WarnThreshold);
			}
			else if (!string.IsNullOrEmpty(this.SnapMirrorPolicy))
			{
				sb.AppendFormat("Not rules for policy {0}", this.SnapMirrorPolicy);
			}
			else
			{
				sb.AppendFormat("Policy rule is empty.");
			}		

			return sb.ToString();
		}
    }
}
