using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Configuration;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;

namespace FritzTraffic2XML
{
    namespace My
    {
        [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0"), CompilerGenerated, EditorBrowsable(EditorBrowsableState.Advanced)]
        public sealed class MySettings : ApplicationSettingsBase
        {

            private static MySettings defaultInstance = (MySettings) ApplicationSettingsBase.Synchronized(new MySettings());

            public static MySettings Default
            {
                get
                {
                    return defaultInstance;
                }
            }
        }
    }
}

namespace FritzTraffic2XML.My
{
    [HideModuleName, DebuggerNonUserCode, CompilerGenerated]
    internal static class MySettingsProperty
    {

        [HelpKeyword("My.Settings")]
        internal static FritzTraffic2XML.My.MySettings Settings
        {
            get
            {
                return FritzTraffic2XML.My.MySettings.Default;
            }
        }
    }
}
