namespace TorraNix
{
    /// <summary>
    /// Class for Internal Identifiers
    /// </summary>
    public class Identifiers
    {
        /// <summary>
        /// UUID for PatchIt!
        /// </summary>
        public const string PatchIt = "cd51356a-205e-4825-853c-4b3f4fb2284c";

        /// <summary>
        /// KB ID for Third Party Updates
        /// </summary>
        public const string KBs_ThirdParty = "Third Party";

    }
}
