/*
 * Keeps a hashtable for the current session under the fixed key EXTERNAL_APPLICATION.
 * StoreInSession saves the instance, and ReadFromSession reads it back, handing out a new empty
 * instance when nothing is stored yet.
 */
using System;
using System.Collections;
using System.Web.SessionState;

[Serializable]
	public class ExternalApplication
	{
		
		public static string KEY = "EXTERNAL_APPLICATION";
		private Hashtable _data;

		public ExternalApplication()
		{
			_data = new Hashtable();
		}

		public void StoreInSession(HttpSessionState session)
		{
			session[KEY] = this;
		}

		public static ExternalApplication ReadFromSession(HttpSessionState session)
		{
			// A fresh instance created for an empty session is not saved, so changes to it persist
			// only after StoreInSession is called.
			ExternalApplication data = (ExternalApplication)session[KEY];
			if (data == null)
			{
				data = new ExternalApplication();
			}
			return data;
		}

		public Hashtable Data
		{
			get
			{
				return _data;
			}
			set
			{
				_data = value;
			}
		}
	}
