namespace VimApi {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum DpmBehavior {
        
        /// <remarks/>
        manual,
        
        /// <remarks/>
        automated,
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum EventFilterSpecRecursionOption {
        
        /// <remarks/>
        self,
        
        /// <remarks/>
        children,
        
        /// <remarks/>
        all,
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum FibreChannelPortType {
        
        /// <remarks/>
        fabric,
        
        /// <remarks/>
        loop,
        
        /// <remarks/>
        pointToPoint,
        
        /// <remarks/>
        unknown,
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum HostAccessMode {
        
        /// <remarks/>
        accessNone,
        
        /// <remarks/>
        accessAdmin,
        
        /// <remarks/>
        accessNoAccess,
        
        /// <remarks/>
        accessReadOnly,
        
        /// <remarks/>
        accessOther,
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum HostFirewallRuleDirection {
        
        /// <remarks/>
        inbound,
        
        /// <remarks/>
        outbound,
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum HostFirewallRulePortType {
        
        /// <remarks/>
        src,
        
        /// <remarks/>
        dst,
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum HostSystemConnectionState {
        
        /// <remarks/>
        connected,
        
        /// <remarks/>
        notResponding,
        
        /// <remarks/>
        disconnected,
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum HostSystemPowerState {
        
        /// <remarks/>
        poweredOn,
        
        /// <remarks/>
        poweredOff,
        
        /// <remarks/>
        standBy,
        
        /// <remarks/>
        unknown,
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum LicenseFeatureInfoState {
        
        /// <remarks/>
        enabled,
        
        /// <remarks/>
        disabled,
        
        /// <remarks/>
        optional,
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum LicenseManagerState {
        
        /// <remarks/>
        initializing,
        
        /// <remarks/>
        normal,
        
        /// <remarks/>
        marginal,
        
        /// <remarks/>
        fault,
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum LicenseReservationInfoState {
        
        /// <remarks/>
        notUsed,
        
        /// <remarks/>
        noLicense,
        
        /// <remarks/>
        unlicensedUse,
        
        /// <remarks/>
        licensed,
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum ManagedEntityStatus {
        
        /// <remarks/>
        gray,
        
        /// <remarks/>
        green,
        
        /// <remarks/>
        yellow,
        
        /// <remarks/>
        red,
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum ObjectUpdateKind {
        
        /// <remarks/>
        modify,
        
        /// <remarks/>
        enter,
        
        /// <remarks/>
        leave,
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum PerfStatsType {
        
        /// <remarks/>
        absolute,
        
        /// <remarks/>
        delta,
        
        /// <remarks/>
        rate,
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum PerfSummaryType {
        
        /// <remarks/>
        average,
        
        /// <remarks/>
        maximum,
        
        /// <remarks/>
        minimum,
        
        /// <remarks/>
        latest,
        
        /// <remarks/>
        summation,
        
        /// <remarks/>
        none,
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum PropertyChangeOp {
        
        /// <remarks/>
        add,
        
        /// <remarks/>
        remove,
        
        /// <remarks/>
        assign,
        
        /// <remarks/>
        indirectRemove,
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum ScsiLunState {
        
        /// <remarks/>
        unknownState,
        
        /// <remarks/>
        ok,
        
        /// <remarks/>
        error,
        
        /// <remarks/>
        off,
        
        /// <remarks/>
        quiesced,
        
        /// <remarks/>
        degraded,
        
        /// <remarks/>
        lostCommunication,
        
        /// <remarks/>
        timeout,
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum SharesLevel {
        
        /// <remarks/>
        low,
        
        /// <remarks/>
        normal,
        
        /// <remarks/>
        high,
        
        /// <remarks/>
        custom,
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum TaskFilterSpecRecursionOption {
        
        /// <remarks/>
        self,
        
        /// <remarks/>
        children,
        
        /// <remarks/>
        all,
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum TaskInfoState {
        
        /// <remarks/>
        queued,
        
        /// <remarks/>
        running,
        
        /// <remarks/>
        success,
        
        /// <remarks/>
        error,
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum VirtualDeviceConfigSpecFileOperation {
        
        /// <remarks/>
        create,
        
        /// <remarks/>
        destroy,
        
        /// <remarks/>
        replace,
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum VirtualDeviceConfigSpecOperation {
        
        /// <remarks/>
        add,
        
        /// <remarks/>
        remove,
        
        /// <remarks/>
        edit,
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum VirtualMachineConnectionState {
        
        /// <remarks/>
        connected,
        
        /// <remarks/>
        disconnected,
        
        /// <remarks/>
        orphaned,
        
        /// <remarks/>
        inaccessible,
        
        /// <remarks/>
        invalid,
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum VirtualMachineMovePriority {
        
        /// <remarks/>
        lowPriority,
        
        /// <remarks/>
        highPriority,
        
        /// <remarks/>
        defaultPriority,
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum VirtualMachinePowerState {
        
        /// <remarks/>
        poweredOff,
        
        /// <remarks/>
        poweredOn,
        
        /// <remarks/>
        suspended,
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum VirtualMachineToolsStatus {
        
        /// <remarks/>
        toolsNotInstalled,
        
        /// <remarks/>
        toolsNotRunning,
        
        /// <remarks/>
        toolsOld,
        
        /// <remarks/>
        toolsOk,
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum WeekOfMonth {
        
        /// <remarks/>
        first,
        
        /// <remarks/>
        second,
        
        /// <remarks/>
        third,
        
        /// <remarks/>
        fourth,
        
        /// <remarks/>
        last,
        
    }
    
}
