/*
 * An immutable record holding one C-STORE response, its measured response time and the file sent.
 * It is created in the response callback and read when results are logged and summed.
 */
using System;
using System.IO;
using Dicom.Network;

namespace DicomBandwidth
{
    public class CStoreResponseData
    {
        public readonly DicomCStoreResponse Response;
        public readonly TimeSpan ResponseTime;
        public readonly FileInfo FileInfo;

        public CStoreResponseData(DicomCStoreResponse response, TimeSpan responseTime, FileInfo fileInfo)
        {
            Response = response;
            ResponseTime = responseTime;
            FileInfo = fileInfo;
        }
    }
}
