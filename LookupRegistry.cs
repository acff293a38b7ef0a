/*
 * Holds one shared static string-to-integer dictionary, which is null until assigned elsewhere.
 */
using System.Collections.Generic;

class LookupRegistry
{
    internal static Dictionary<string,int> Lookup = null;
}
