namespace SensorRuntime
{
    internal static partial class EmbeddedAssemblyResolver
    {
        private sealed partial class AssemblyEntry
        {
            /// <summary>Loads the assembly embedded under the entry's resource name, once.</summary>
            internal global::System.Reflection.Assembly GetAssembly()
            {
                if (this.loadedAssembly == null)
                {
                    using (global::System.IO.Stream stream = EmbeddedAssemblyResolver.ownAssembly.GetManifestResourceStream(this.resourceName))
                    {
                        byte[] data = new byte[stream.Length];
                        stream.Read(data, 0, data.Length);
                        this.loadedAssembly = global::System.Reflection.Assembly.Load(data);
                    }
                }
                return this.loadedAssembly;
            }
        }
    }
}
