/*
 * Keeps one user's account data in public fields and converts it to and from a flat XML string.
 * ToString writes each persisted field as a child of a User element, with text values escaped and
 * roles as repeated role elements. The string constructor reads the same element names back with
 * XPath, so output from ToString can be passed to it to rebuild the user. The authentication token
 * is left out in both directions.
 */
using System;
using System.Security;
using System.Xml;

namespace AccessLibrary
{
	public class User
	{
		
		#region Data
		public int _iUserID;
		public string _strFirstName;
		public string _strLastName;
		public string _strUsername;
		public string _strPassword;
		public string _strDefaultWebPage;
		public string _strDomain;
		public bool _bEnabled;
		public string _strEMail;
		public int _intFileExport;

		
		public string _strAuthenticationToken; // not persisted
		public string [] _vUserRoles;
		#endregion
		#region constructors and init
		/// <summary>
		/// Text fields start empty rather than null, and the role list starts as an empty array, so
		/// ToString can run on a new user right away.
		/// </summary>
		public User(int userID)
		{
			_iUserID = userID;
			_strFirstName = "";
			_strLastName = "";
			_strUsername = "";
			_strPassword = "";
			_strDefaultWebPage = "";
			_strDomain = "";
			_bEnabled = false;
			_vUserRoles = new string[0];
			_strAuthenticationToken = null;
			_strEMail = "";
			_intFileExport = 0;
		}


        public User(string strXml)
        {

            System.Xml.XmlDocument xmlDoc = new XmlDocument();
            // Any failure (bad XML, a missing element, a non-numeric ID) is passed on to the
            // caller, so no partly initialized user is returned.
            try
            {
                xmlDoc.LoadXml(strXml);

                _iUserID = Convert.ToInt32(xmlDoc.SelectSingleNode("//User/_iUserID").InnerText);
                _strFirstName = xmlDoc.SelectSingleNode("//User/_strFirstName").InnerText;
                _strLastName = xmlDoc.SelectSingleNode("//User/_strLastName").InnerText;
                _strUsername = xmlDoc.SelectSingleNode("//User/_strUsername").InnerText;
                _strPassword = xmlDoc.SelectSingleNode("//User/_strPassword").InnerText;
                _strDomain = xmlDoc.SelectSingleNode("//User/_strDomain").InnerText;
                // Any text other than "false", in any casing, counts as enabled, so an empty
                // element or "yes" gives true. ToString writes "True" or "False", and both read
                // back correctly.
                if (xmlDoc.SelectSingleNode("//User/_bEnabled").InnerText.ToLower() != "false")
                {
                    _bEnabled = true;
                }
                else
                {
                    _bEnabled = false;
                }
                _strDefaultWebPage = xmlDoc.SelectSingleNode("//User/_strDefaultWebPage").InnerText;
                // Roles are copied in document order; with no role elements the array is empty
                // rather than null.
                XmlNodeList xmlRoles = xmlDoc.SelectNodes("//User/_vUserRoles/role");
                _vUserRoles = new string[xmlRoles.Count];
                for (int j = 0; j < xmlRoles.Count; j++)
                {
                    _vUserRoles[j] = xmlRoles[j].InnerText;
                }
                _strEMail = xmlDoc.SelectSingleNode("//User/_strEMail").InnerText;
                _intFileExport = Int32.Parse(xmlDoc.SelectSingleNode("//User/_intFileExport").InnerText);
            }
            catch
            {
                throw;
            }
        }
		
		/// <summary>
		/// Leaves every field at its type default, so the strings and the role array are null.
		/// </summary>
		protected User()
		{
			// Empty constructor exists to prevent default constructor from being called
		}
		#endregion

		public override string ToString()
		{
			string strXml = "<User>" 
				+"<_iUserID>" + this._iUserID + "</_iUserID>"
				+"<_strFirstName>" + EscapeXml(this._strFirstName) + "</_strFirstName>"
				+"<_strLastName>" + EscapeXml(this._strLastName) + "</_strLastName>"
				+"<_strUsername>" + EscapeXml(this._strUsername) + "</_strUsername>"
				+"<_strPassword>" + EscapeXml(this._strPassword) + "</_strPassword>"
				+"<_strDomain>" + EscapeXml(this._strDomain) + "</_strDomain>"
				+"<_bEnabled>" + this._bEnabled + "</_bEnabled>"
				+"<_strDefaultWebPage>" + EscapeXml(this._strDefaultWebPage) 
				+"</_strDefaultWebPage>"
				+"<_strEMail>" + EscapeXml(this._strEMail) + "</_strEMail>"
				+"<_intFileExport>" + this._intFileExport.ToString().Trim() + "</_intFileExport>"
				+"<_vUserRoles>";
			// Throws if _vUserRoles is null.
			foreach(string role in this._vUserRoles)
			{
				strXml += "<role>" + EscapeXml(role) + "</role>";
			}
			strXml += "</_vUserRoles>" 
				+"</User>";
			return strXml;
		}

		/// <summary>
		/// SecurityElement.Escape replaces &lt;, &gt;, &amp;, the double quote and the apostrophe
		/// with entities. A null value stays null, which string concatenation writes as an empty
		/// element that reads back as an empty string.
		/// </summary>
		private static string EscapeXml(string value)
		{
			return value == null ? null : SecurityElement.Escape(value);
		}

	}
}
