namespace LogfileReader.My {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal class MyApplication : global::Microsoft.VisualBasic.ApplicationServices.ConsoleApplicationBase {
        public MyApplication() {
        }
    }
    
    internal static class MyProject {
        
        [ThreadStatic]
        private static MyApplication m_Application;
        
        internal static MyApplication Application {
            get {
                if (m_Application == null)
                    m_Application = new MyApplication();
                return m_Application;
            }
        }
    }
}
