/*
 * StringUtils holds static helpers that truncate or pad strings to a width and convert between int
 * arrays and string arrays.
 */
using System;

public class StringUtils
{
    public StringUtils()
    {
    }

    /// <summary>
    /// Example: "abcdefgh" at width 5 gives "ab..." with points and "abcde" without. "abc" at 5 is
    /// padded and then trimmed back to "abc". At a width of 3 or less the points follow the full
    /// width, so "abcd" at 2 gives "ab...".
    /// </summary>
    public static string TruncateString(string toTruncate, int truncateAt, bool addPointsAtEnd)
    {
        if (toTruncate.Length > truncateAt)
        {
            if (addPointsAtEnd)
                return LeftChars(toTruncate, (truncateAt>3 ? truncateAt - 3 : truncateAt)) + "...";

            return LeftChars(toTruncate, truncateAt);
        }
        else
        {
            toTruncate = toTruncate.PadRight(truncateAt, ' ');
            return LeftChars(toTruncate, truncateAt).Trim();
        }
    }

    public static string LeftChars(string toTruncate, int charsCount)
    {
        return toTruncate.Substring(0, charsCount);
    }

    public static string[] ToStringArray(int[] intArray)
    {
        return Array.ConvertAll<int, string>(intArray,
            delegate(int intParameter)
            {
                return intParameter.ToString();
            });
    }

    /// <summary>
    /// Int32.Parse throws on any entry that is not a valid integer.
    /// </summary>
    public static int[] ToIntArray(string[] strArray)
    {
        return Array.ConvertAll<string, int>(strArray,
            delegate(string intParameter)
            {
                return Int32.Parse(intParameter.ToString());
            });
    }
}
