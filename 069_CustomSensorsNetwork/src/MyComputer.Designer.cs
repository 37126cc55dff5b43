namespace CustomSensors.Network
{
    [global::Microsoft.VisualBasic.HideModuleName()]
    [global::Microsoft.VisualBasic.CompilerServices.StandardModule()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class CustomSensorsSettingsAccess
    {
        
        internal static global::CustomSensors.My.MySettings GetSettings()
        {
            return global::CustomSensors.My.MySettings.Default;
        }
    }
}

namespace CustomSensors.Network
{
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "11.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class ComputerDevices : global::Microsoft.VisualBasic.Devices.Computer {
        
        [global::System.Diagnostics.DebuggerHidden()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public ComputerDevices() {
        }
    }
}
