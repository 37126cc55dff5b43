/*
 * Holds two shared name-to-count and id-to-count dictionaries, left uninitialised here.
 */
using System.Collections.Generic;

class MetricLookups
{
    internal static Dictionary<string, int> NameCounts;
    internal static Dictionary<string, int> IdCounts;
}
