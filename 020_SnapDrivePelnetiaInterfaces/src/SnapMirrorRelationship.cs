using System;
using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0")]
	public class SnapMirrorRelationship {
		
		private StorageVolume sourceStorageLocationField;
		
		private StorageVolume destinationStorageLocationField;
        
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public StorageVolume SourceStorageLocation {
			get {
				return this.sourceStorageLocationField;
			}
			set {
				this.sourceStorageLocationField = value;
			}
		}
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order = 1)]
		public StorageVolume DestinationStorageLocation {
			get {
				return this.destinationStorageLocationField;
			}
			set {
				this.destinationStorageLocationField = value;
			}
		}

		public override string ToString()
		{
			string sourceLocation = string.Empty;
			string destinationLocation = string.Empty;

			if (this.SourceStorageLocation != null)
				sourceLocation = this.SourceStorageLocation.ToString();

			if (this.DestinationStorageLocation != null)
				destinationLocation = this.DestinationStorageLocation.ToString();

			return string.Format("{0} ==> {1}", sourceLocation, destinationLocation);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			SnapMirrorRelationship innerObj = obj as SnapMirrorRelationship;
			if (innerObj == null)
				return false;

			if (innerObj.SourceStorageLocation != null && innerObj.DestinationStorageLocation != null &&
				innerObj.SourceStorageLocation.Equals(this.SourceStorageLocation) &&
				innerObj.DestinationStorageLocation.Equals(this.DestinationStorageLocation))
				return true;

			return false;
		}
	}
}
