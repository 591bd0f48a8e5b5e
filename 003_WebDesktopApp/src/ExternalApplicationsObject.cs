/*
 * Keeps an ArrayList for the current session under the fixed key EXTERNAL_APPLICATION_FOR_OBJECT.
 * StoreInSession saves the instance, and ReadFromSession reads it back or supplies a new empty
 * one.
 */
using System;
using System.Collections;
using System.Web.SessionState;

[Serializable]
	public class ExternalApplicationsObject
	{

		public static string KEY = "EXTERNAL_APPLICATION_FOR_OBJECT";
		private ArrayList _data;

		public ExternalApplicationsObject()
		{
			_data = new ArrayList();
		}

		public void StoreInSession(HttpSessionState session)
		{
			session[KEY] = this;
		}

		public static ExternalApplicationsObject ReadFromSession(HttpSessionState session)
		{
			// The direct cast throws InvalidCastException if something of another type sits under
			// this key. A missing entry yields a new empty list that stays unsaved until
			// StoreInSession.
			ExternalApplicationsObject data = (ExternalApplicationsObject)session[KEY];
			if (data == null)
			{
				data = new ExternalApplicationsObject();
			}
			return data;
		}

		public ArrayList Data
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
