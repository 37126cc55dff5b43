using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Microsoft.Win32.SafeHandles;

namespace SnapDrive.HostUtilities
{
	/// <summary>
	/// Sequential layout keeps field order, which must match the native structure field for field.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
	public struct BY_HANDLE_FILE_INFORMATION
	{
		public uint FileAttributes;
		public System.Runtime.InteropServices.ComTypes.FILETIME CreationTime;
		public System.Runtime.InteropServices.ComTypes.FILETIME LastAccessTime;
		public System.Runtime.InteropServices.ComTypes.FILETIME LastWriteTime;
		public uint VolumeSerialNumber;
		public uint FileSizeHigh;
		public uint FileSizeLow;
		public uint NumberOfLinks;
		public uint FileIndexHigh;
		public uint FileIndexLow;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
	public struct DISK_EXTENT
	{
		public int DiskNumber;
		public long StartingOffset;
		public long ExtentLength;
	}

	public enum FILE_INFO_BY_HANDLE_CLASS
	{
		FileBasicInfo = 0,
		FileStandardInfo = 1,
		FileNameInfo = 2,
		FileRenameInfo = 3,
		FileDispositionInfo = 4,
		FileAllocationInfo = 5,
		FileEndOfFileInfo = 6,
		FileStreamInfo = 7,
		FileCompressionInfo = 8,
		FileAttributeTagInfo = 9,
		FileIdBothDirectoryInfo = 10,
		FileIdBothDirectoryRestartInfo = 11,
		FileIoPriorityHintInfo = 12,
		FileRemoteProtocolInfo = 13,
		MaximumFileInfoByHandlesClass = 14,
	}

	[Flags]
	public enum FileSystemFeature : uint
	{
		/// <summary>
		/// The file system supports case-sensitive file names.
		/// </summary>
		CaseSensitiveSearch = 0x00000001,

		/// <summary>
		/// The file system preserves the case of file names when it places a name on disk.
		/// </summary>
		CasePreservedNames = 0x00000002,

		/// <summary>
		/// The file system supports Unicode in file names as they appear on disk.
		/// </summary>
		UnicodeOnDisk = 0x00000004,

		/// <summary>
		/// The file system preserves and enforces ACLs.
		/// For example, NTFS preserves and enforces ACLs, and FAT does not.
		/// </summary>
		PersistentACLS = 0x00000008,

		/// <summary>
		/// The file system supports file-based compression.
		/// </summary>
		FileCompression = 0x00000010,

		/// <summary>
		/// The file system supports disk quotas.
		/// </summary>
		VolumeQuotas = 0x00000020,

		/// <summary>
		/// The file system supports sparse files.
		/// </summary>
		SupportsSparseFiles = 0x00000040,

		/// <summary>
		/// The file system supports re-parse points.
		/// </summary>
		SupportsReparsePoints = 0x00000080,

		/// <summary>
		/// The specified volume is a compressed volume, for example, a DoubleSpace volume.
		/// </summary>
		VolumeIsCompressed = 0x00008000,

		/// <summary>
		/// The file system supports object identifiers.
		/// </summary>
		SupportsObjectIDs = 0x00010000,

		/// <summary>
		/// The file system supports the Encrypted File System (EFS).
		/// </summary>
		SupportsEncryption = 0x00020000,

		/// <summary>
		/// The file system supports named streams.
		/// </summary>
		NamedStreams = 0x00040000,

		/// <summary>
		/// The specified volume is read-only.
		/// </summary>
		ReadOnlyVolume = 0x00080000,

		/// <summary>
		/// The specified volume supports a single sequential write.
		/// </summary>
		SequentialWriteOnce = 0x00100000,

		/// <summary>
		/// The specified volume supports transactions.
		/// </summary>
		SupportsTransactions = 0x00200000,
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
	public struct MARK_HANDLE_INFO
	{
		public uint UsnSourceInfo;
		public IntPtr VolumeHandle;
		public uint HandleInfo;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
	public struct MOVE_FILE_DATA
	{
		public IntPtr FileHandle;
		public LARGE_INTEGER StartingVcn;
		public LARGE_INTEGER StartingLcn;
		public int ClusterCount;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
	public struct NTFS_VOLUME_DATA_BUFFER
	{
		public long VolumeSerialNumber;
		public long NumberSectors;
		public long TotalClusters;
		public long FreeClusters;
		public long TotalReserved;
		public int BytesPerSector;
		public int BytesPerCluster;
		public int BytesPerFileRecordSegment;
		public int ClustersPerFileRecordSegment;
		public long MftValidDataLength;
		public long MftStartLcn;
		public long Mft2StartLcn;
		public long MftZoneStart;
		public long MftZoneEnd;
	}

	/// <summary>
	/// Sequential layout lets the offsets follow the pointer size: Pointer
	/// overlays Offset and OffsetHigh in the nested union, which follows InternalHigh.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct OVERLAPPED
	{
		private unsafe uint* Internal;
		private unsafe uint* InternalHigh;
		private OffsetUnion Union;
		private IntPtr hEvent;

		[StructLayout(LayoutKind.Explicit)]
		private struct OffsetUnion
		{
			[FieldOffset(0)]
			private uint Offset;
			[FieldOffset(4)]
			private uint OffsetHigh;
			[FieldOffset(0)]
			private IntPtr Pointer;
		}
	}

	public enum PARTITION_STYLE
	{
		MBR = 0x00000000,
		GPT = 0x00000001,
		RAW = 0x00000002,
	}

	public enum ProgressRecordType
	{
		/// <summary>
		/// A progress record was completed
		/// </summary>
		Completed,
		/// <summary>
		/// A progress record was created for an ongoing activity
		/// </summary>
		Processing,
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
	public struct RETRIEVAL_POINTERS_BUFFER
	{
		public uint ExtentCount;
		public LARGE_INTEGER StartingVcn;
		/// <summary>
		/// Only the first extent is declared. ExtentCount tells how many follow it in the native
		/// buffer, which must be sized for them.
		/// </summary>
		public VOLUME_EXTENT FirstExtent;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
	public struct STARTING_LCN_INPUT_BUFFER
	{
		public LARGE_INTEGER StartingLcn;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
	public struct STARTING_VCN_INPUT_BUFFER
	{
		public LARGE_INTEGER StartingVcn;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
	public struct VOLUME_BITMAP_BUFFER
	{
		public LARGE_INTEGER StartingLcn;
		public LARGE_INTEGER BitmapSize;
		/// <summary>
		/// Only the first bitmap byte is declared. Any further bytes lie past the struct in the
		/// native buffer.
		/// </summary>
		public byte Buffer; // will only need the first byte
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
	public struct VOLUME_DISK_EXTENTS
	{
		public int NumberOfDiskExtents;
		/// <summary>
		/// Only the first extent is declared. NumberOfDiskExtents tells how many follow in memory.
		/// </summary>
		public DISK_EXTENT FirstExtent;
	}

	// Defined in winioctl.h
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
	public struct VOLUME_EXTENT
	{
		public LARGE_INTEGER NextVcn;
		public LARGE_INTEGER Lcn;
	}
}
