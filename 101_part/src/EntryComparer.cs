using System.Collections.Generic;

/// <summary>
/// Orders entries ascending by dw, then by dx, then by the value of ef(); returns 0 only when all
/// three keys are equal.
/// </summary>
public sealed class EntryComparer : IComparer<ExportEntry>
{

    public EntryComparer()
    {
    }

    public int Compare(ExportEntry first, ExportEntry second)
    {
        // Ties on dw fall through to dx, and ties on dx to ef().
        decimal firstKey = first.dw;
        if (firstKey < second.dw)
        {
            return -1;
        }
        else if (first.dw > second.dw)
        {
            return 1;
        }
        else if (first.dx > second.dx)
        {
            return 1;
        }
        else if (first.dx < second.dx)
        {
            return -1;
        }
        else if (first.ef() > second.ef())
        {
            return 1;
        }
        else if (first.ef() < second.ef())
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }
}
