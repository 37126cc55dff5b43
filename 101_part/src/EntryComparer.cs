using System.Collections.Generic;

/// <summary>
/// Orders entries ascending by MemoryUsage, then by DiskUsage, then by the value of GetCpuUsage(); returns 0 only when all
/// three keys are equal.
/// </summary>
public sealed class EntryComparer : IComparer<ExportEntry>
{

    public EntryComparer()
    {
    }

    public int Compare(ExportEntry first, ExportEntry second)
    {
        // Ties on MemoryUsage fall through to DiskUsage, and ties on DiskUsage to GetCpuUsage().
        decimal firstKey = first.MemoryUsage;
        if (firstKey < second.MemoryUsage)
        {
            return -1;
        }
        else if (first.MemoryUsage > second.MemoryUsage)
        {
            return 1;
        }
        else if (first.DiskUsage > second.DiskUsage)
        {
            return 1;
        }
        else if (first.DiskUsage < second.DiskUsage)
        {
            return -1;
        }
        else if (first.GetCpuUsage() > second.GetCpuUsage())
        {
            return 1;
        }
        else if (first.GetCpuUsage() < second.GetCpuUsage())
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }
}
