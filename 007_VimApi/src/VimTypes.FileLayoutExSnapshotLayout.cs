// vim25 schema members that 102_EvteTo reads and the generated types lack.
namespace VimApi {
    
    public partial class VirtualMachineFileLayoutExSnapshotLayout {
        
        private int dataKeyField;
        
        /// <remarks/>
        public int dataKey {
            get {
                return this.dataKeyField;
            }
            set {
                this.dataKeyField = value;
            }
        }
    }
}
