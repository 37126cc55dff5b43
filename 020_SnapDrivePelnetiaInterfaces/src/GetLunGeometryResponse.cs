/*
 * Returns LUN geometry and sizes along with an outcome message. The counts are numeric value types
 * that read zero until set, so a zero cannot be told apart from a value that was never filled.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class GetLunGeometryResponse
    {
        public SDMessage Result { get; set; }
        public int BytesPerSector { get; set; }
        public int SectorsPerTrack { get; set; }
        public long TracksPerCylinder { get; set; }
        public int Cylinders { get; set; }
        public long Size { get; set; }
        public long MaxResizeSize { get; set; }

        public GetLunGeometryResponse()
        {
            Result = new SDMessage();
        }

        public GetLunGeometryResponse(SDMessage result)
        {
            Result = result;
        }
    }
}
