/*
 * Base user control with string helpers for building comma-separated lists, plus ObjectStatus, a
 * holder for three integer status values that start at zero.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public class ObjectCommands : System.Web.UI.UserControl
{
    public ObjectCommands()
	{
	}

    /// <summary>
    /// {1, 2, 3} gives "1, 2, 3"; an empty array gives "".
    /// </summary>
    protected string BuildStringCommaSeparated(int[] vValues)
    {
        string strRet = "";

        for (int i = 0; i < vValues.Length; i++)
        {
            if (i > 0)
            {
                strRet += ", ";
            }
            strRet += vValues[i].ToString();
        }
        return strRet;
    }
    /// <summary>
    /// Skips the append when strNewError already occurs anywhere in the string: "A" plus "B" gives
    /// "A, B", and adding "A" again leaves it unchanged.
    /// </summary>
    protected string AddErrorString(string originalString, string strNewError )
    {
        if (originalString.IndexOf(strNewError) < 0)
		{
			if (originalString.Length > 0)
			{
				originalString += ", ";
			}
			originalString += strNewError;
		}
        return originalString;
    }
}
/// <summary>
/// Class used to pass updated screen values
/// </summary>
public class ObjectStatus
{
    public int _objectId;
    public int _objectStatus;
    public int _objectAdditionalStatus;

    public ObjectStatus()
	{
        _objectId = 0;
        _objectStatus = 0;
        _objectAdditionalStatus = 0;
	}
}
