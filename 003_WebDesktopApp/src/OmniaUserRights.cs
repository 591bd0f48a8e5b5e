using System;
using System.Collections;
using System.Web.SessionState;
using System.Data;

/// <summary>
/// Summary description for OmniaUserRights
/// </summary>
[Serializable]
public class OmniaUserRights
{
	/// <summary>
	/// Session key under which StoreRightsInSession and GetRightsFromSession keep the rights
	/// object.
	/// </summary>
	public static string USER_RIGHTS_KEY = "USER_RIGHTS";

	public enum OBJECT_TYPE
	{
		SYSTEM = 0,
		AREA = 1,
		ROADSIDE_UNIT = 2,
		CONTROLLER = 3,
		INTERSECTION = 4,
		EVENT = 18
	}

	/// <summary>
	/// Maps a function code to an ArrayList of int[2] pairs: {area id, object type id}, one per
	/// loaded row.
	/// </summary>
	private Hashtable rights;

	public Hashtable GetRights()
	{
		return rights;
	}

	public OmniaUserRights()
	{
		rights = new Hashtable();
	}

	/// <summary>
	/// True only when the loaded rows contain the function code with "_ACCESS" appended; area and
	/// object type are ignored.
	/// </summary>
	public bool UserCanAccess(string function)
	{
		return rights.ContainsKey(function + "_ACCESS");
	}

	public bool UserCanEdit(string function)
	{
		return rights.ContainsKey(function + "_EDIT");
	}

	/// <summary>
	/// True if any pair for this function has the given object type, in any area.
	/// </summary>
	public bool UserCan(string function, OmniaUserRights.OBJECT_TYPE objecttype)
	{
		ArrayList areasId = this.rights[function] as ArrayList;
		bool res = false;
		if (areasId != null)
		{
			for (int i = 0; i < areasId.Count; i++)
			{
				int[] systemfunc = (int[])areasId[i]; //int[0] == arera_id, int[1] == object_type

				int arType1 = systemfunc[1];
				if (arType1 == (int)objecttype)
				{
					res = true;
					break;
				}
			}
		}

		return res;
	}

	/// <summary>
	/// Returns the rights for a specified systemarea
	/// </summary>
	/// <param name="areaid"></param>
	/// <returns></returns>
	public ArrayList GetRightsForSystem(int areaid)
	{
		ArrayList res = new ArrayList();
		foreach(string key in rights.Keys)
		{
			ArrayList objs = (ArrayList) rights[key];
			if( objs != null )
			{
				for(int i = 0 ; i < objs.Count ; i++ )
				{
					int[] objectpair = (int[]) objs[i];
					int area = objectpair[0];
					int objecttype = objectpair[1];
					if( area == areaid && ( objecttype == (int) OBJECT_TYPE.SYSTEM || objecttype == (int) OBJECT_TYPE.CONTROLLER ) )
					{
						if( ! res.Contains(key) )
							res.Add(key);
					}
				}
			}

		}		
		return res;
	}


	/// <summary>
	/// Returns area ids in row order; duplicate rows give duplicate ids. Empty when the function is
	/// unknown.
	/// </summary>
	public ArrayList getAreasIdWhereUserCan(string function, OmniaUserRights.OBJECT_TYPE objecttype)
    {
		ArrayList areasId = this.rights[function] as ArrayList;
		ArrayList res = new ArrayList();
		if (areasId != null)
		{
			for (int i = 0; i < areasId.Count; i++)
			{
				int[] systemfunc = (int[])areasId[i]; //int[0] == arera_id, int[1] == object_type
				int arera_id = systemfunc[0];

				int arType = systemfunc[1];
				
				if (arType == (int)objecttype)
				{
					res.Add(arera_id);
				}
			}
		}

		return res;

	}


	public bool UserCan(string function, OmniaUserRights.OBJECT_TYPE objecttype, int areaid)
	{
		ArrayList areasId = this.rights[function] as ArrayList;
		bool res = false;
		if (areasId != null)
		{
			for (int i = 0; i < areasId.Count; i++)
			{
				int[] systemfunc = (int[])areasId[i]; //int[0] == arera_id, int[1] == object_type

				int arera_id = systemfunc[0];
				int arType1 = systemfunc[1];
				if (arera_id == areaid && arType1 == (int)objecttype)
				{
					res = true;
					break;
				}
			}
		}

		return res;
	
	}


	/// <summary>
	/// Pulisce e crea un OmniaUserRights vuoto, poi lo popola con la lista di oggetti in cui può operare l'utente.
	/// </summary>
	/// <returns></returns>
	public void LoadRights(DataTable table)
	{
		rights = new Hashtable();
		for (int i = 0; i < table.Rows.Count; i++)
		{
			DataRow row = table.Rows[i];
			ArrayList arrFunc = null;
			if (rights.ContainsKey(row["FunctionCode"].ToString()))
			{
                 arrFunc = (System.Collections.ArrayList)rights[row["FunctionCode"]];
			}
			else
			{
				arrFunc = new ArrayList();
			}

			int area_id = (int)row["AreaID"];
			int obj_type_id = (int)row["ObjectTypeID"];

			int[] func = { area_id, obj_type_id };
			arrFunc.Add(func);
			rights[row["FunctionCode"].ToString()] = arrFunc;
		}
	}


	/// <summary>
	/// Keeps this object under USER_RIGHTS_KEY; the class is Serializable so out-of-process session
	/// state can hold it.
	/// </summary>
	public void StoreRightsInSession(HttpSessionState session)
	{
		session[USER_RIGHTS_KEY] = this;
	}

	/// <summary>
	/// Returns the stored userrights preveoisly loaded in session. The caller has to check if its not null on set a new rights object
	/// </summary>
	/// <param name="session"></param>
	/// <returns></returns>
	public static OmniaUserRights GetRightsFromSession(HttpSessionState session)
	{
		OmniaUserRights res = (OmniaUserRights)session[USER_RIGHTS_KEY];
		// A missing entry gives an empty rights object, which denies everything, and is not
		// written back to the session.
		if (res == null)
		{
			res = new OmniaUserRights();
		}
		return res;
	}
}
