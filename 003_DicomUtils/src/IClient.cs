/*
 * Contract for sending DICOM requests and reading back when the last send started, how long it
 * took, and what it logged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Dicom.Network;

namespace DicomUtils
{
    public interface IClient
    {
        DateTime LastSend { get; }
        TimeSpan ResponseTime { get; }
        List<LogEntry> LogEntries { get; }
        void Send(DicomRequest request);
        void Send(IEnumerable<DicomRequest> requests);
    }
}
