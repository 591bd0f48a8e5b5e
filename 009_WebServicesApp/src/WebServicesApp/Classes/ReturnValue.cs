/*
 * Carries an operation's outcome as a success flag plus an error message.
 */
using System;
using System.Web;

namespace WebServicesApp.Classes
{
    public class ReturnValue
    {
        private string _error;
        public string Error { get { return _error; } set { _error = value; } }

        private bool _result;
        public bool Result { get { return _result; } set { _result = value; } }

        /// <summary>
        /// Defaults to Result false and an empty Error.
        /// </summary>
        public ReturnValue()
        {
            _error = String.Empty;
            _result = false;
        }
    }
}
