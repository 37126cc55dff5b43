namespace VimApi {
    
    
    /// <remarks/>
    public partial class HostScsiDiskPartition {
        
        private string diskNameField;
        
        /// <remarks/>
        public string diskName {
            get {
                return this.diskNameField;
            }
            set {
                this.diskNameField = value;
            }
        }
    }
}
