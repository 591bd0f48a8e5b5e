/*
 * Splits text into lines and rejoins them with a prefix. Wrap calls Wrapper, which normalizes line
 * breaks and tabs, keeps lines up to maxWidth whole and hands longer ones to BreakLines. Wrap then
 * joins the pieces with newlines.
 */
using System;
using System.Collections.Generic;

namespace SvgLibrary
{
    public class WordWrap
    {
        public static string Wrap(string originalText, int maxWidth)
        {
            return WordWrap.Wrap(originalText, maxWidth, "");
        }

        public static string Wrap(string originalText, int maxWidth, string preFix)
        {
            string[] lines = WordWrap.Wrapper(originalText, maxWidth);
            string result = "";
            foreach (string line in lines)
            {
                // Each line is prefixed with a newline, so Wrap("ab cd", 3, "> ") builds "\n>
                // ab\n> cd".
                result = string.Format("{0}\n{1}{2}", result, preFix, line);
            }
            // Drops the leading newline; Split always yields at least one line, so result is never
            // empty here.
            result = result.Substring(1);
            return result;
        }

        public static string[] Wrapper(string originalText, int maxWidth)
        {
            // "\r\n" must be replaced before lone "\r", or each Windows line break would become
            // two lines.
            originalText = originalText.Replace("\r\n", "\n");
            originalText = originalText.Replace("\r", "\n");
            originalText = originalText.Replace("\t", " ");
            string[] lines = originalText.Split(new char[] { '\n' });
            System.Collections.ArrayList wrappedLines = new System.Collections.ArrayList();
            for (int i = 0; i < lines.Length; i++)
            {
                // Lines at or under maxWidth, empty ones included, pass through unchanged.
                if (lines[i].Length <= maxWidth)
                {
                    wrappedLines.Add(lines[i]);
                }
                else
                {
                    string[] brokenLines = WordWrap.BreakLines(lines[i], maxWidth);
                    for (int j = 0; j < brokenLines.Length; j++)
                    {
                        wrappedLines.Add(brokenLines[j]);
                    }
                }
            }
            string[] result = new string[wrappedLines.Count];
            wrappedLines.CopyTo(result, 0);
            return result;
        }

        private static string[] BreakLines(string originalText, int maxWidth)
        {
            // Gives each space-separated word its own line, so a word longer than maxWidth stays
            // whole.
            return originalText.Split(new char[] { ' ' });
        }
    }
}
