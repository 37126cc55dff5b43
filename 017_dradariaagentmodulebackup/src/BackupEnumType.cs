namespace dradaria.agent.module.backup
{
    /// <summary>
    /// Readable text of the backup client's enum values, whose names carry the type as a prefix:
    /// "ECompletionType__Succeeded" reads "Succeeded".
    /// </summary>
    public static class BackupEnumType
    {
        public static string GetDescription(object value)
        {
            string name = value == null ? string.Empty : value.ToString();
            int index = name.IndexOf("__");
            return index >= 0 ? name.Substring(index + 2) : name;
        }
    }

    /// <summary>Registry locations the backup module reads.</summary>
    public static class RegistryConstants
    {
        /// <summary>HKLM key whose value "AsigraDLL" holds the path of the backup client's API assembly.</summary>
        public const string ASIGRA_DLL_REGISTRY_KEY = @"SOFTWARE\dradaria\Agent\Discovery";
    }
}
