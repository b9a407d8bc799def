/*
 * Shares one static string-to-integer dictionary across the assembly; it starts null here.
 */
using System.Collections.Generic;
using UnityEngine;

class NameIdTable
{
    internal static Dictionary<string, int> Entries;
}
