using System;

namespace SDManagedInterfaces
{
    /// <summary>
    /// markerdata heads every scrambled log file. Every byte of the lines that follow is XORed with
    /// key.
    /// </summary>
    public class marker
    {
        public marker() {}
        // a key to mark the log file beginning.
        // changing this constatnt will break log file log.
        public static byte[] markerdata = new Byte[]{
            0xf7, 0x50, 0xe6, 0xc3, // 247 80 230 195
            0x38, 0xee, 0x11, 0xd1, // 56 238 17 209
            0x85, 0xe5, 0x00, 0xc0, // 133 229 0 192
            0x4f, 0xc2, 0x95, 0xee  // 79 194 149 238
        };
        public static byte key = 135;
    }
}
