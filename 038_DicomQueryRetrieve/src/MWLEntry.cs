/*
 * Holds the scheduled station AE title, station name and modality of one worklist response, read
 * from its dataset, and formats them for logging; equality compares the AE title alone.
 */
using System;
using Dicom;

namespace DicomQueryRetrieve
{
    internal struct MWLEntry : IEquatable<MWLEntry>
    {
        /// <summary>
        /// Reads all three values from the first item of the scheduled procedure step sequence,
        /// using an empty string for any tag that is missing.
        /// </summary>
        public static MWLEntry Create(DicomDataset dataset)
        {
            var sequence = dataset.Get<DicomSequence>(DicomTag.ScheduledProcedureStepSequence, 0);
            var modality = sequence.Items[0].Get<string>(DicomTag.Modality, string.Empty);
            var aet = sequence.Items[0].Get<string>(DicomTag.ScheduledStationAETitle, string.Empty);
            var name = sequence.Items[0].Get<string>(DicomTag.ScheduledStationName, string.Empty);
            return new MWLEntry(aet, name, modality);
        }

        private MWLEntry(string aet, string name, string type)
        {
            this.Aet = aet;
            this.Name = name;
            this.Type = type;
        }

        public override string ToString()
        {
            return $"AET: {this.Aet} - Name:{this.Name} - Modality:{this.Type}";
        }

        public bool Equals(MWLEntry entry)
        {
            return this.Aet == entry.Aet;
        }

        public readonly string Aet;
        public readonly string Name;
        public readonly string Type;
    }
}
