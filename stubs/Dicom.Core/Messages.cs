// Stand-in for the DIMSE message classes (namespace Dicom.Network) of the DICOM toolkit that
// 003/038/044/058 are written against (not served by NuGet): C-ECHO, C-FIND and C-STORE requests,
// their responses and the status codes of DICOM PS3.7.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dicom.Network
{
    public enum DicomState
    {
        Success,
        Cancel,
        Pending,
        Warning,
        Failure
    }

    public class DicomStatus
    {
        public static readonly DicomStatus Success = new DicomStatus(0x0000, DicomState.Success, "Success");
        public static readonly DicomStatus DuplicateSOPInstance =
            new DicomStatus(0x0111, DicomState.Failure, "Duplicate SOP Instance");
        internal static readonly DicomStatus SOPClassNotSupported =
            new DicomStatus(0x0122, DicomState.Failure, "SOP Class Not Supported");

        private DicomStatus(ushort code, DicomState state, string description, string errorComment = null)
        {
            Code = code;
            State = state;
            Description = description;
            ErrorComment = errorComment;
        }

        internal ushort Code { get; }
        public DicomState State { get; }
        internal string Description { get; }
        internal string ErrorComment { get; }

        /// <summary>Status of a response command: state by the code ranges of PS3.7 Annex C.</summary>
        internal static DicomStatus FromCode(ushort code, string errorComment)
        {
            var known = new[] { Success, DuplicateSOPInstance, SOPClassNotSupported }.FirstOrDefault(s => s.Code == code);
            if (known != null) return new DicomStatus(code, known.State, known.Description, errorComment);
            if (code == 0xFF00 || code == 0xFF01) return new DicomStatus(code, DicomState.Pending, "Pending", errorComment);
            if (code == 0xFE00) return new DicomStatus(code, DicomState.Cancel, "Cancel", errorComment);
            if (code == 0x0001 || code == 0x0107 || code == 0x0116 || (code & 0xF000) == 0xB000)
                return new DicomStatus(code, DicomState.Warning, "Warning", errorComment);
            return new DicomStatus(code, DicomState.Failure, "Failure", errorComment);
        }

        public override bool Equals(object obj) => obj is DicomStatus other && other.Code == Code;

        public override int GetHashCode() => Code;

        public override string ToString() =>
            $"{Description} [0x{Code:X4}]" + (string.IsNullOrEmpty(ErrorComment) ? "" : ": " + ErrorComment);
    }

    public abstract class DicomRequest
    {
        internal static readonly DicomTag AffectedSOPClassUID = new DicomTag(0x0000, 0x0002, "UI");
        internal static readonly DicomTag CommandField = new DicomTag(0x0000, 0x0100, "US");
        internal static readonly DicomTag MessageID = new DicomTag(0x0000, 0x0110, "US");
        internal static readonly DicomTag Priority = new DicomTag(0x0000, 0x0700, "US");
        internal static readonly DicomTag CommandDataSetType = new DicomTag(0x0000, 0x0800, "US");
        internal static readonly DicomTag Status = new DicomTag(0x0000, 0x0900, "US");
        internal static readonly DicomTag ErrorComment = new DicomTag(0x0000, 0x0902, "LO");
        internal static readonly DicomTag AffectedSOPInstanceUID = new DicomTag(0x0000, 0x1000, "UI");
        internal const string ImplicitVRLittleEndian = "1.2.840.10008.1.2";
        internal const string ExplicitVRLittleEndian = "1.2.840.10008.1.2.1";

        internal string SOPClassUID;
        internal ushort Command;
        /// <summary>Offered in this order; the dataset is sent in the one the peer accepts.</summary>
        internal string[] TransferSyntaxes = { ExplicitVRLittleEndian, ImplicitVRLittleEndian };

        internal virtual DicomDataset CreateCommand(ushort messageId)
        {
            var command = new DicomDataset()
                .Add(AffectedSOPClassUID, SOPClassUID)
                .Add(CommandField, BitConverter.GetBytes(Command))
                .Add(MessageID, BitConverter.GetBytes(messageId))
                .Add(CommandDataSetType, BitConverter.GetBytes((ushort)(HasDataset ? 0x0102 : 0x0101)));
            if (HasDataset) command.Add(Priority, BitConverter.GetBytes((ushort)0));
            return command;
        }

        internal virtual bool HasDataset => true;

        internal virtual byte[] EncodeDataset(string transferSyntax) => null;

        /// <summary>Builds the typed response and hands it to the request's callback.</summary>
        internal abstract DicomResponse PostResponse(DicomDataset command, DicomDataset dataset);
    }

    public class DicomResponse
    {
        internal DicomResponse(DicomDataset command, DicomDataset dataset)
        {
            var code = BitConverter.ToUInt16(command.GetBytes(DicomRequest.Status) ?? new byte[2], 0);
            Status = DicomStatus.FromCode(code, command.Get<string>(DicomRequest.ErrorComment, null));
            Dataset = dataset;
        }

        public DicomStatus Status { get; }
        public DicomDataset Dataset { get; }
        public bool HasDataset => Dataset != null;
    }

    public class DicomCEchoResponse : DicomResponse
    {
        internal DicomCEchoResponse(DicomDataset command, DicomDataset dataset) : base(command, dataset)
        {
        }
    }

    public class DicomCFindResponse : DicomResponse
    {
        internal DicomCFindResponse(DicomDataset command, DicomDataset dataset) : base(command, dataset)
        {
        }
    }

    public class DicomCStoreResponse : DicomResponse
    {
        internal DicomCStoreResponse(DicomDataset command, DicomDataset dataset) : base(command, dataset)
        {
        }
    }

    public class DicomCEchoRequest : DicomRequest
    {
        public delegate void ResponseDelegate(DicomCEchoRequest request, DicomCEchoResponse response);

        public DicomCEchoRequest()
        {
            SOPClassUID = "1.2.840.10008.1.1";
            Command = 0x0030;
            TransferSyntaxes = new[] { ImplicitVRLittleEndian };
        }

        public ResponseDelegate OnResponseReceived { get; set; }

        internal override bool HasDataset => false;

        internal override DicomResponse PostResponse(DicomDataset command, DicomDataset dataset)
        {
            var response = new DicomCEchoResponse(command, dataset);
            OnResponseReceived?.Invoke(this, response);
            return response;
        }
    }

    public class DicomCFindRequest : DicomRequest
    {
        private const string PatientRootFind = "1.2.840.10008.5.1.4.1.2.1.1";
        private const string StudyRootFind = "1.2.840.10008.5.1.4.1.2.2.1";
        private const string ModalityWorklistFind = "1.2.840.10008.5.1.4.31";

        public delegate void ResponseDelegate(DicomCFindRequest request, DicomCFindResponse response);

        private readonly DicomDataset _identifier;

        private DicomCFindRequest(string sopClassUid, string level, DicomDataset identifier)
        {
            SOPClassUID = sopClassUid;
            Command = 0x0020;
            _identifier = identifier;
            if (level != null) _identifier.Add(DicomTag.QueryRetrieveLevel, level);
        }

        public ResponseDelegate OnResponseReceived { get; set; }

        /// <summary>Patient root query; null keys are asked for as return keys (universal match).</summary>
        public static DicomCFindRequest CreatePatientQuery(string patientId = null, string patientName = null) =>
            new DicomCFindRequest(PatientRootFind, "PATIENT", new DicomDataset()
                .Add(DicomTag.PatientID, patientId).Add(DicomTag.PatientName, patientName)
                .Add(DicomTag.PatientBirthDate, "").Add(DicomTag.PatientSex, ""));

        /// <summary>Study root query at study level; studyDate takes a DICOM range such as "20200101-".</summary>
        public static DicomCFindRequest CreateStudyQuery(string patientId = null, string patientName = null,
            string studyDate = null, string accession = null, string studyId = null, string modalitiesInStudy = null,
            string studyInstanceUid = null) =>
            new DicomCFindRequest(StudyRootFind, "STUDY", new DicomDataset()
                .Add(DicomTag.PatientID, patientId).Add(DicomTag.PatientName, patientName)
                .Add(DicomTag.StudyDate, studyDate).Add(DicomTag.AccessionNumber, accession)
                .Add(DicomTag.StudyID, studyId).Add(DicomTag.ModalitiesInStudy, modalitiesInStudy)
                .Add(DicomTag.StudyInstanceUID, studyInstanceUid).Add(DicomTag.StudyDescription, ""));

        /// <summary>Study root query at series level, within the study given.</summary>
        public static DicomCFindRequest CreateSeriesQuery(string studyInstanceUid, string modality = null) =>
            new DicomCFindRequest(StudyRootFind, "SERIES", new DicomDataset()
                .Add(DicomTag.StudyInstanceUID, studyInstanceUid).Add(DicomTag.Modality, modality)
                .Add(DicomTag.SeriesInstanceUID, "").Add(DicomTag.SeriesNumber, ""));

        /// <summary>Modality worklist query; station and modality keys go in the scheduled step item.</summary>
        public static DicomCFindRequest CreateWorklistQuery(string patientId = null, string patientName = null,
            string stationAE = null, string stationName = null, string modality = null, string scheduledDate = null)
        {
            var step = new DicomDataset()
                .Add(DicomTag.ScheduledStationAETitle, stationAE).Add(DicomTag.ScheduledStationName, stationName)
                .Add(DicomTag.Modality, modality).Add(DicomTag.ScheduledProcedureStepStartDate, scheduledDate)
                .Add(DicomTag.ScheduledProcedureStepStartTime, "").Add(DicomTag.ScheduledProcedureStepID, "");
            return new DicomCFindRequest(ModalityWorklistFind, null, new DicomDataset()
                .Add(DicomTag.PatientID, patientId).Add(DicomTag.PatientName, patientName)
                .Add(DicomTag.AccessionNumber, "").Add(DicomTag.RequestedProcedureID, "")
                .Add(new DicomSequence(DicomTag.ScheduledProcedureStepSequence, step)));
        }

        internal override byte[] EncodeDataset(string transferSyntax) =>
            _identifier.Encode(transferSyntax == ExplicitVRLittleEndian);

        internal override DicomResponse PostResponse(DicomDataset command, DicomDataset dataset)
        {
            var response = new DicomCFindResponse(command, dataset);
            OnResponseReceived?.Invoke(this, response);
            return response;
        }
    }

    public class DicomCStoreRequest : DicomRequest
    {
        public delegate void ResponseDelegate(DicomCStoreRequest request, DicomCStoreResponse response);

        private readonly DicomFile _file;

        /// <summary>Reads the Part-10 file; its dataset is sent as stored, in the file's transfer syntax.</summary>
        public DicomCStoreRequest(string fileName)
        {
            _file = DicomFile.Open(fileName);
            SOPClassUID = _file.SOPClassUID;
            Command = 0x0001;
            TransferSyntaxes = new[] { _file.TransferSyntax };
        }

        public ResponseDelegate OnResponseReceived { get; set; }

        internal override DicomDataset CreateCommand(ushort messageId) =>
            base.CreateCommand(messageId).Add(AffectedSOPInstanceUID, _file.SOPInstanceUID);

        internal override byte[] EncodeDataset(string transferSyntax) => _file.DatasetBytes;

        internal override DicomResponse PostResponse(DicomDataset command, DicomDataset dataset)
        {
            var response = new DicomCStoreResponse(command, dataset);
            OnResponseReceived?.Invoke(this, response);
            return response;
        }
    }
}
