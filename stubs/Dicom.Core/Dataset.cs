// Stand-in for the data model (namespace Dicom) of the DICOM toolkit that 003/038/044/058 are
// written against (not served by NuGet): tags, datasets, sequences, the implicit and explicit VR
// little endian codec, and Part-10 file reading.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Dicom
{
    public sealed class DicomTag : IEquatable<DicomTag>
    {
        internal readonly ushort Group;
        internal readonly ushort Element;
        /// <summary>Value representation used when writing, and when reading implicit VR data.</summary>
        internal readonly string VR;

        internal DicomTag(ushort group, ushort element, string vr = "UN")
        {
            Group = group;
            Element = element;
            VR = vr;
        }

        public static readonly DicomTag Modality = new DicomTag(0x0008, 0x0060, "CS");
        public static readonly DicomTag ScheduledProcedureStepSequence = new DicomTag(0x0040, 0x0100, "SQ");
        public static readonly DicomTag ScheduledStationAETitle = new DicomTag(0x0040, 0x0001, "AE");
        public static readonly DicomTag ScheduledStationName = new DicomTag(0x0040, 0x0010, "SH");
        internal static readonly DicomTag QueryRetrieveLevel = new DicomTag(0x0008, 0x0052, "CS");
        internal static readonly DicomTag StudyDate = new DicomTag(0x0008, 0x0020, "DA");
        internal static readonly DicomTag AccessionNumber = new DicomTag(0x0008, 0x0050, "SH");
        internal static readonly DicomTag ModalitiesInStudy = new DicomTag(0x0008, 0x0061, "CS");
        internal static readonly DicomTag StudyDescription = new DicomTag(0x0008, 0x1030, "LO");
        internal static readonly DicomTag PatientName = new DicomTag(0x0010, 0x0010, "PN");
        internal static readonly DicomTag PatientID = new DicomTag(0x0010, 0x0020, "LO");
        internal static readonly DicomTag PatientBirthDate = new DicomTag(0x0010, 0x0030, "DA");
        internal static readonly DicomTag PatientSex = new DicomTag(0x0010, 0x0040, "CS");
        internal static readonly DicomTag StudyInstanceUID = new DicomTag(0x0020, 0x000D, "UI");
        internal static readonly DicomTag SeriesInstanceUID = new DicomTag(0x0020, 0x000E, "UI");
        internal static readonly DicomTag StudyID = new DicomTag(0x0020, 0x0010, "SH");
        internal static readonly DicomTag SeriesNumber = new DicomTag(0x0020, 0x0011, "IS");
        internal static readonly DicomTag ScheduledProcedureStepStartDate = new DicomTag(0x0040, 0x0002, "DA");
        internal static readonly DicomTag ScheduledProcedureStepStartTime = new DicomTag(0x0040, 0x0003, "TM");
        internal static readonly DicomTag ScheduledProcedureStepID = new DicomTag(0x0040, 0x0009, "SH");
        internal static readonly DicomTag RequestedProcedureID = new DicomTag(0x0040, 0x1001, "SH");

        private static readonly Dictionary<uint, string> KnownVRs = new[]
        {
            Modality, ScheduledProcedureStepSequence, ScheduledStationAETitle, ScheduledStationName, QueryRetrieveLevel,
            StudyDate, AccessionNumber, ModalitiesInStudy, StudyDescription, PatientName, PatientID, PatientBirthDate,
            PatientSex, StudyInstanceUID, SeriesInstanceUID, StudyID, SeriesNumber, ScheduledProcedureStepStartDate,
            ScheduledProcedureStepStartTime, ScheduledProcedureStepID, RequestedProcedureID
        }.ToDictionary(t => t.Key, t => t.VR);

        internal uint Key => ((uint)Group << 16) | Element;

        /// <summary>A tag read from data, carrying the VR it was read with or the one known for it.</summary>
        internal static DicomTag Read(ushort group, ushort element, string vr)
        {
            var key = ((uint)group << 16) | element;
            if (vr == null && !KnownVRs.TryGetValue(key, out vr)) vr = group == 0 ? "UL" : "UN";
            return new DicomTag(group, element, vr);
        }

        public bool Equals(DicomTag other) => other != null && other.Key == Key;

        public override bool Equals(object obj) => Equals(obj as DicomTag);

        public override int GetHashCode() => (int)Key;

        public override string ToString() => $"({Group:X4},{Element:X4})";
    }

    public class DicomSequence
    {
        internal DicomSequence(DicomTag tag, params DicomDataset[] items)
        {
            Tag = tag;
            Items = items.ToList();
        }

        internal DicomTag Tag { get; }

        public IList<DicomDataset> Items { get; }
    }

    public class DicomDataset
    {
        private static readonly HashSet<string> LongVRs =
            new HashSet<string> { "OB", "OD", "OF", "OL", "OV", "OW", "SQ", "SV", "UC", "UN", "UR", "UT", "UV" };
        private const uint UndefinedLength = 0xFFFFFFFF;

        /// <summary>Elements in the order they were read or added; written sorted by tag.</summary>
        private readonly List<Tuple<DicomTag, byte[], DicomSequence>> _elements =
            new List<Tuple<DicomTag, byte[], DicomSequence>>();

        /// <summary>The n-th value of the element; throws when the dataset does not hold it.</summary>
        public T Get<T>(DicomTag tag, int n)
        {
            var element = Find(tag) ?? throw new KeyNotFoundException($"Tag {tag} not found in dataset");
            return Convert<T>(element, n);
        }

        /// <summary>The first value of the element, or defaultValue when it is absent or empty.</summary>
        public T Get<T>(DicomTag tag, T defaultValue)
        {
            var element = Find(tag);
            if (element == null || (element.Item3 == null && element.Item2.Length == 0)) return defaultValue;
            return Convert<T>(element, 0);
        }

        private Tuple<DicomTag, byte[], DicomSequence> Find(DicomTag tag) =>
            _elements.FirstOrDefault(e => e.Item1.Equals(tag));

        private static T Convert<T>(Tuple<DicomTag, byte[], DicomSequence> element, int n)
        {
            if (typeof(T) == typeof(DicomSequence) && element.Item3 != null) return (T)(object)element.Item3;
            if (typeof(T) == typeof(string))
            {
                var values = Encoding.UTF8.GetString(element.Item2).TrimEnd(' ', '\0').Split('\\');
                return (T)(object)values[n].Trim(' ', '\0');
            }
            throw new InvalidCastException($"Tag {element.Item1} ({element.Item1.VR}) cannot be read as {typeof(T).Name}");
        }

        /// <summary>
        /// Adds a string element. A lone "*" (universal match) on a UID key is sent empty, as UIDs
        /// take no wildcards in queries (PS3.4 C.2.2.2.4) and an empty key matches all.
        /// </summary>
        internal DicomDataset Add(DicomTag tag, string value)
        {
            if (tag.VR == "UI" && value == "*") value = "";
            var bytes = Encoding.UTF8.GetBytes(value ?? "");
            if (bytes.Length % 2 == 1) bytes = bytes.Concat(new[] { tag.VR == "UI" ? (byte)0 : (byte)' ' }).ToArray();
            return Add(tag, bytes);
        }

        internal DicomDataset Add(DicomTag tag, byte[] value)
        {
            _elements.RemoveAll(e => e.Item1.Equals(tag));
            _elements.Add(Tuple.Create(tag, value, (DicomSequence)null));
            return this;
        }

        internal DicomDataset Add(DicomSequence sequence)
        {
            _elements.RemoveAll(e => e.Item1.Equals(sequence.Tag));
            _elements.Add(Tuple.Create(sequence.Tag, new byte[0], sequence));
            return this;
        }

        internal byte[] GetBytes(DicomTag tag) => Find(tag)?.Item2;

        /// <summary>Encodes little endian, explicit or implicit VR; sequences get undefined lengths.</summary>
        internal byte[] Encode(bool explicitVR)
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            foreach (var element in _elements.OrderBy(e => e.Item1.Key))
            {
                var tag = element.Item1;
                writer.Write(tag.Group);
                writer.Write(tag.Element);
                var length = element.Item3 != null ? UndefinedLength : (uint)element.Item2.Length;
                if (explicitVR)
                {
                    writer.Write(Encoding.ASCII.GetBytes(tag.VR));
                    if (LongVRs.Contains(tag.VR))
                    {
                        writer.Write((ushort)0);
                        writer.Write(length);
                    }
                    else
                    {
                        writer.Write((ushort)length);
                    }
                }
                else
                {
                    writer.Write(length);
                }
                if (element.Item3 == null)
                {
                    writer.Write(element.Item2);
                    continue;
                }
                foreach (var item in element.Item3.Items)
                {
                    writer.Write(0xE000FFFEu);
                    writer.Write(UndefinedLength);
                    writer.Write(item.Encode(explicitVR));
                    writer.Write(0xE00DFFFEu);
                    writer.Write(0u);
                }
                writer.Write(0xE0DDFFFEu);
                writer.Write(0u);
            }
            return stream.ToArray();
        }

        internal static DicomDataset Decode(byte[] data, bool explicitVR)
        {
            var pos = 0;
            return Decode(data, ref pos, data.Length, explicitVR);
        }

        /// <summary>
        /// Reads elements from pos up to end, or up to an item delimiter (which it consumes).
        /// </summary>
        internal static DicomDataset Decode(byte[] data, ref int pos, int end, bool explicitVR)
        {
            var dataset = new DicomDataset();
            while (pos < end)
            {
                var group = BitConverter.ToUInt16(data, pos);
                var element = BitConverter.ToUInt16(data, pos + 2);
                pos += 4;
                if (group == 0xFFFE)
                {
                    pos += 4;
                    if (element == 0xE00D) break;
                    continue;
                }
                string vr = null;
                uint length;
                if (explicitVR)
                {
                    vr = Encoding.ASCII.GetString(data, pos, 2);
                    if (LongVRs.Contains(vr))
                    {
                        length = BitConverter.ToUInt32(data, pos + 4);
                        pos += 8;
                    }
                    else
                    {
                        length = BitConverter.ToUInt16(data, pos + 2);
                        pos += 4;
                    }
                }
                else
                {
                    length = BitConverter.ToUInt32(data, pos);
                    pos += 4;
                }
                var tag = DicomTag.Read(group, element, vr);
                if (tag.VR == "SQ" || length == UndefinedLength)
                {
                    dataset.Add(DecodeSequence(tag, data, ref pos, length, explicitVR));
                }
                else
                {
                    dataset._elements.Add(Tuple.Create(tag, data.Skip(pos).Take((int)length).ToArray(), (DicomSequence)null));
                    pos += (int)length;
                }
            }
            return dataset;
        }

        private static DicomSequence DecodeSequence(DicomTag tag, byte[] data, ref int pos, uint length, bool explicitVR)
        {
            var sequence = new DicomSequence(tag);
            var end = length == UndefinedLength ? data.Length : pos + (int)length;
            while (pos < end)
            {
                var itemTag = BitConverter.ToUInt32(data, pos);
                var itemLength = BitConverter.ToUInt32(data, pos + 4);
                pos += 8;
                if (itemTag == 0xE0DDFFFE) break;
                var itemEnd = itemLength == UndefinedLength ? data.Length : pos + (int)itemLength;
                sequence.Items.Add(Decode(data, ref pos, itemEnd, explicitVR));
            }
            return sequence;
        }
    }

    /// <summary>
    /// A DICOM Part-10 file: 128-byte preamble, "DICM", the explicit VR file meta group (0002),
    /// then the dataset in the transfer syntax that the meta group names.
    /// </summary>
    internal class DicomFile
    {
        private static readonly DicomTag MediaStorageSOPClassUID = new DicomTag(0x0002, 0x0002, "UI");
        private static readonly DicomTag MediaStorageSOPInstanceUID = new DicomTag(0x0002, 0x0003, "UI");
        private static readonly DicomTag TransferSyntaxUID = new DicomTag(0x0002, 0x0010, "UI");

        public string SOPClassUID;
        public string SOPInstanceUID;
        public string TransferSyntax;
        /// <summary>The dataset bytes after the meta group, as stored in the file.</summary>
        public byte[] DatasetBytes;

        public static DicomFile Open(string fileName)
        {
            var data = File.ReadAllBytes(fileName);
            if (data.Length < 144 || Encoding.ASCII.GetString(data, 128, 4) != "DICM")
            {
                throw new InvalidDataException($"'{fileName}' is not a DICOM Part-10 file");
            }
            // The meta group starts with its group length (0002,0000) UL: 12 bytes, value at 140.
            var metaEnd = 144 + (int)BitConverter.ToUInt32(data, 140);
            var pos = 132;
            var meta = DicomDataset.Decode(data, ref pos, metaEnd, true);
            return new DicomFile
            {
                SOPClassUID = meta.Get<string>(MediaStorageSOPClassUID, 0),
                SOPInstanceUID = meta.Get<string>(MediaStorageSOPInstanceUID, 0),
                TransferSyntax = meta.Get<string>(TransferSyntaxUID, 0),
                DatasetBytes = data.Skip(metaEnd).ToArray()
            };
        }
    }
}
