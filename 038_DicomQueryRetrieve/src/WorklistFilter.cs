/*
 * Worklist fields used to filter the query and to group the result channels.
 */
namespace DicomQueryRetrieve
{
    internal enum WorklistFilter
    {
        Modality,
        StationName,
        StationAET
    }
}
