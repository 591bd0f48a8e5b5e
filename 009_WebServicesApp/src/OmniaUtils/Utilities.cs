/*
 * Screens user text with static checks, each returning a flag: one looks for SQL keywords, comment
 * markers and '@' as whole tokens, ignoring case, and another looks for an HTML opening tag with a
 * matching closing tag; a wrapper returns the negation of the tag check.
 */
using System;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace OmniaUtils
{
    public static class Utilities
    {        
        public static Boolean checkForSQLInjection(String userInput)
        {
            Boolean isSQLInjection = false;
            string[] sqlCheckList = { "--",";--",";","/*","*/","@@","@",
                                     "char","nchar","varchar","nvarchar",
                                     "alter","begin","cast","create","cursor","declare","delete","drop","end","exec","execute",
                                     "fetch","insert","kill","select","sys","sysobjects","syscolumns","table","update"};
            // Doubling quotes changes no match, since no listed token contains a quote.
            string CheckString = userInput.Replace("'", "''");
            for (int i = 0; i <= sqlCheckList.Length - 1; i++)
            {
                // a keyword counts as a whole word and '@' as the start of a name, not inside one (words, e-mail addresses)
                string pattern = (Regex.IsMatch(sqlCheckList[i], @"^[\w@]") ? @"(?<!\w)" : "") + Regex.Escape(sqlCheckList[i]) + (Regex.IsMatch(sqlCheckList[i], @"\w$") ? @"(?!\w)" : "");
                if (Regex.IsMatch(CheckString, pattern, RegexOptions.IgnoreCase))
                {
                    isSQLInjection = true;
                }
            }
            return isSQLInjection;
        }

        public static Boolean checkForHTMLInjection(String userInput)
        {
            // The backreference \1 makes the closing tag name equal the opening one, so "<b>x</b>"
            // matches but a lone "<br>" does not; without Singleline, the pair must lie on one
            // line.
            string regExChecker = @"<\s*([^ >]+)[^>]*>.*?<\s*/\s*\1\s*>";
            Regex reg = new Regex(regExChecker);

            return reg.IsMatch(userInput);
        }

        public static Boolean preventInjection(string userInput)
        {
            checkForSQLInjection(userInput);
            return !checkForHTMLInjection(userInput);
        }
    }

}
