/*
 * Checks and masks text against a static set of regular-expression patterns, which each method
 * fills through createList when the set is null or empty. validate and validateName report whether
 * any pattern matches, and replace turns every match into "***".
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

public partial class ProfanityFilter
{
    static HashSet<string> filterHash;

    public ProfanityFilter()
    {

    }

    public static bool validate(string str)
    {
        if (filterHash == null || filterHash.Count == 0)
        {
            createList();
        }

        // The input is lowercased, but matching stays case-sensitive, so only lowercase patterns
        // can match. A null input throws here.
        str = str.ToLower();

        foreach (string s in filterHash)
        {
            if (Regex.IsMatch(str, s))
            {
                return false;
            }
        }
        return true;
    }

    public static string replace(string str)
    {
        if (filterHash == null || filterHash.Count == 0)
        {
            createList();
        }

        StringBuilder sb = new StringBuilder();

        foreach (string s in filterHash)
        {
            // Each pattern runs on the string already masked by earlier patterns, so a later
            // pattern can also match the inserted "***" text.
            str = Regex.Replace(str, s, "***", RegexOptions.IgnoreCase);
        }

        return str;
    }

    public static bool validateName(string str)
    {
        if (filterHash == null || filterHash.Count == 0)
        {
            createList();
        }

        str = str.ToLower();

        foreach (string s in filterHash)
        {
            if (Regex.IsMatch(str, s))
            {
                return false;
            }
        }
        return true;
    }
}
