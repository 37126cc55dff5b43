namespace SDAPIWCFInterfaces {
    using System.Xml.Serialization;

    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
}
