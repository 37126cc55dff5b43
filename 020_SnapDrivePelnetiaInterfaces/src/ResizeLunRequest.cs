/*
 * Asks to change a LUN's size to NewSize, an unsigned 64-bit value.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class ResizeLunRequest
    {
        public string Path { get; set; }
        public string StorageSystem { get; set; }
        public ulong NewSize { get; set; }

        public ResizeLunRequest()
        { }
    }
}
