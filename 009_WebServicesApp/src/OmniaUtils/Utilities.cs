using System;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace OmniaUtils
{
    public static class Utilities
    {        
        /// <summary>
        /// Returns true if any listed token occurs anywhere in the input, ignoring case.
        /// </summary>
        public static Boolean checkForSQLInjection(String userInput)
        {
            Boolean isSQLInjection = false;
            string[] sqlCheckList = { "--",";--",";","/*","*/","@@","@",
                                     "char","nchar","varchar","nvarchar",
                                     "alter","begin","cast","create","cursor","declare","delete","drop","end","exec","execute",
                                     "fetch","insert","kill","select","sys","sysobjects","syscolumns","table","update"};
            string CheckString = userInput.Replace("'", "''");
            for (int i = 0; i <= sqlCheckList.Length - 1; i++)
            {
                if ((CheckString.IndexOf(sqlCheckList[i], StringComparison.OrdinalIgnoreCase) >= 0))
                {
                    isSQLInjection = true;
                }
            }
            return isSQLInjection;
        }

        public static Boolean checkForHTMLInjection(String userInput)
        {
            // The backreference needs a closing tag named like the opening one: "<b>x</b>"
            // matches, a lone "<br>" does not.
            string regExChecker = @"<\s*([^ >]+)[^>]*>.*?<\s*/\s*\1\s*>";
            Regex reg = new Regex(regExChecker);

            return reg.IsMatch(userInput);
        }

        public static Boolean preventInjection(string userInput)
        {
            checkForSQLInjection(userInput);
            // The result depends only on the HTML check; true means no paired tag was found.
            return !checkForHTMLInjection(userInput);
        }
    }

}
