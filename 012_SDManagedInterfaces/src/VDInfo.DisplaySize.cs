using System;

namespace SDManagedInterfaces
{
    public partial class VDInfo
    {
        /// <summary>
        /// The disk size for display: the largest unit (MB, GB, TB) that keeps a value of at least
        /// one, with two decimals, e.g. "10.00 GB".
        /// </summary>
        public String VirtualDiskSize
        {
            get
            {
                double size = uiDiskSize / (1024.0 * 1024.0);
                string unit = "MB";
                if (size >= 1024) { size /= 1024; unit = "GB"; }
                if (size >= 1024) { size /= 1024; unit = "TB"; }
                return String.Format("{0:0.00} {1}", size, unit);
            }
        }
    }
}
