/*
 * Kinds of C-FIND query the sensor can build from the type option.
 */
namespace DicomQueryRetrieve
{
    internal enum QueryType
    {
        Patient,
        Study,
        Series,
        Worklist
    }
}
