using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management.Automation;
using System.Runtime.InteropServices;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using Microsoft.Win32.SafeHandles;

namespace SnapDrive.HostUtilities
{
    /// <summary>
    /// QuadPart overlays LowPart and HighPart at the same 8 bytes, like the Win32 LARGE_INTEGER
    /// union.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct LARGE_INTEGER
    {
        [FieldOffset(0)]
        public long QuadPart;
        [FieldOffset(0)]
        public int LowPart;
        [FieldOffset(4)]
        public int HighPart;

        public override string ToString()
        {
            return QuadPart.ToString();
        }
    }

    /// <summary>
    /// A run of extents for a file, starting at the virtual cluster StartingVcn.
    /// </summary>
    public class NtfsRetrievalPointers
    {
        public NtfsRetrievalPointers(long StartingVcnIN)
        {
            StartingVcn = StartingVcnIN;
            Extents = new List<NtfsVolumeExtent>();
        }

        public long StartingVcn { get; private set; }

        public List<NtfsVolumeExtent> Extents { get; private set; }

        /// <summary>
        /// Trims the first RetrievalPointer extent down to the given starting virtual cluster number.
        /// </summary>
        public void TrimFirstExtent(long newStartingVcn)
        {
            if (Extents.Count == 0)
            {
                return;
            }

            // Adjust the extent
            if (StartingVcn < newStartingVcn)
            {
                long adjust = newStartingVcn - StartingVcn;
                Extents[0].Lcn += adjust;
                Extents[0].Length -= adjust;

                // Adjust the starting point
                StartingVcn = newStartingVcn;
            }
        }


        /// <summary>
        /// Trims the extents up to the given virtual cluster number.
        /// </summary>
        public void TrimExtentsUpTo(long newStartingVcn)
        {
            if (Extents.Count == 0)
            {
                return;
            }

            // Remove extents that end before the newStartingVcn
            Extents.RemoveAll(x => x.NextVcn < newStartingVcn);

            //If we removed everything, reset the starting point to 0.
            if (Extents.Count == 0)
            {
                StartingVcn = 0;
                return;
            }

            //Otherwise, Set the StartingVcn to a new location
            StartingVcn = Extents[0].NextVcn - Extents[0].Length;

            //Finally, trim the first extent to where the user initially wanted.
            TrimFirstExtent(newStartingVcn);
        }
    }

    public class NtfsVolumeExtent
    {
        public NtfsVolumeExtent(VOLUME_EXTENT extent, long length)
        {
            // Length is passed separately because a VOLUME_EXTENT only carries its end VCN and its
            // LCN.
            NextVcn = extent.NextVcn.QuadPart;
            Lcn = extent.Lcn.QuadPart;
            Length = length;
        }

        public long NextVcn;

        public long Lcn;

        public long Length;
    }

    public struct SECTOR_RANGE
    {
        public long Start;
        public long Length;

        public SECTOR_RANGE(long StartIN, long LengthIN)
        {
            Start = StartIN;
            Length = LengthIN;
        }
    }

    public struct BYTE_RANGE
    {
        public long Start;
        public long Length;

        public BYTE_RANGE(long StartIN, long LengthIN)
        {
            Start = StartIN;
            Length = LengthIN;
        }
    }

    /// <summary>
    /// Represents a range of clusters
    /// </summary>
    public class NtfsClusterRange
    {
        public NtfsClusterRange(long StartIN)
        {
            Start = StartIN;
            Length = 0;
        }

        public NtfsClusterRange(long StartIN, long LengthIN)
        {
            Start = StartIN;
            Length = LengthIN;
        }

        /// <summary>
        /// Gets the starting Lcn of this cluster range.
        /// </summary>
        public long Start { get; private set; }

        /// <summary>
        /// Gets the number of clusters covered by this cluster range.
        /// </summary>
        public long Length { get; private set; }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            NtfsClusterRange range = obj as NtfsClusterRange;
            if (range == null)
            {
                return false;
            }
            return (Start == range.Start) && (Length == range.Length);
        }

        public bool Equals(NtfsClusterRange range)
        {
            if (range == null)
            {
                return false;
            }
            return (Start == range.Start) && (Length == range.Length);
        }

        public override int GetHashCode()
        {
            // Equal ranges always share a hash code. Swapped values, such as (1,2) and (2,1),
            // collide.
            return Start.GetHashCode() ^ Length.GetHashCode();
        }

        /// <summary>
        /// Extends the length of this cluster range by the given number of clusters
        /// </summary>
        /// <param name="extension">The number of clusters to use to extend this range.</param>
        public void ExtendBy(int extension)
        {
            Length += extension;
        }

        /// <summary>
        /// Checks if this range ends before the given lcn
        /// </summary>
        /// <param name="lcn">The target lcn</param>
        /// <returns>True if this range falls fully before the given lcn, otherwise false.</returns>
        public bool IsFullyBefore(long lcn)
        {
            // The end is exclusive, so a range of Start 10 and Length 5 covers 10 to 14 and is
            // before lcn 15.
            return Start + Length <= lcn;
        }

        /// <summary>
        /// Checks if this range starts after the given lcn
        /// </summary>
        /// <param name="lcn">The target lcn</param>
        /// <returns>True if this range starts after the given lcn, otherwise false.</returns>
        public bool IsFullyAfter(long lcn)
        {
            return Start > lcn;
        }

        /// <summary>
        /// Checks if this range contains the given Lcn
        /// </summary>
        /// <param name="lcn">The lcn to be tested for containment</param>
        /// <returns>True if this range contains the given lcn, otherwise false.</returns>
        public bool Contains(long lcn)
        {
            return (lcn >= Start) && (lcn < Start + Length);
        }

        /// <summary>
        /// Truncates this range to start with the given Lcn.
        /// </summary>
        /// <param name="lcn">The Lcn to start this cluster range with.</param>
        public void TrimToStartWith(long lcn)
        {
            // An lcn outside the range leaves it unchanged rather than clamping it.
            if (!Contains(lcn))
            {
                return;
            }
            Length -= (lcn - Start);
            Start = lcn;
        }

        /// <summary>
        /// Truncates this range to end with the given Lcn.
        /// </summary>
        /// <param name="lcn">The last Lcn to include in this cluster range.</param>
        public void TrimToEndWith(long lcn)
        {
            if (!Contains(lcn))
            {
                return;
            }
            // Keeps lcn itself. Example: Start 10 trimmed to end with 12 gives Length 3.
            Length = lcn - Start + 1;
        }

        /// <summary>
        /// Splits a NtfsClusterRange into a set of ranges, none of which are taller than the specified threshold
        /// </summary>
        public static List<NtfsClusterRange> Split(NtfsClusterRange clusterRange, long maxClustersInRange)
        {
            List<NtfsClusterRange> coveringRange = new List<NtfsClusterRange>();

            long remainingClusters = clusterRange.Length;
            long nextStart = clusterRange.Start;

            // Example: length 10 with a max of 4 gives lengths 4, 4 and 2. A max of 0 or less
            // never reduces the remaining count, so the loop does not end.
            while (remainingClusters > 0)
            {
                long clusterSpan = Math.Min(maxClustersInRange, remainingClusters);
                coveringRange.Add(new NtfsClusterRange(nextStart, clusterSpan));

                remainingClusters -= clusterSpan;
                nextStart += clusterSpan;
            }

            return coveringRange;
        }
    }

    public class ProgressRecord
    {
        /// <summary>
        /// Activity name of the ProgressRecord
        /// </summary>
        public string Activity { set; get; }

        /// <summary>
        /// Activity ID of the ProgressRecord
        /// </summary>
        public int ActivityId { set; get; }

        /// <summary>
        /// Operation performed on the ProgressRecord's CurrentOperation
        /// </summary>
        public string CurrentOperation { set; get; }

        /// <summary>
        /// Id of the parent Activity of the current Activity.
        /// </summary>
        public int ParentActivityId { set; get; }

        /// <summary>
        /// Activity completion percentage. Valid values are 0-100, -1 means autofill
        /// </summary>
        public int PercentComplete { set; get; }

        /// <summary>
        /// Activity record type
        /// </summary>
        public ProgressRecordType RecordType { set; get; }

        /// <summary>
        /// Activity remaining time in seconds
        /// </summary>
        public int SecondsRemaining { set; get; }

        /// <summary>
        /// Activity description
        /// </summary>
        public string StatusDescription { set; get; }

        /// <summary>
        /// ctor for ProgressRecord
        /// </summary>
        /// <param name="activity">activity name like Query, format etc</param>
        /// <param name="percentComplete">Percentage complete, rendered like progress status bar</param>
        /// <param name="recordType">Type of the progress message, normal,processing or completed</param>
        /// <param name="statusDescription">description of the update</param>
        public ProgressRecord(string activity, int percentComplete, ProgressRecordType recordType, string statusDescription)
        {
            this.Activity = activity;
            this.PercentComplete = percentComplete;
            this.RecordType = recordType;
            this.StatusDescription = statusDescription;

            // -1 marks the parent id and seconds remaining as not set.
            this.ParentActivityId = -1;
            this.SecondsRemaining = -1;
        }
    }
}
