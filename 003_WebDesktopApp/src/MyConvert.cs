/*
 * Number parsing helpers; ToInt32 reports failure by its return value and stores the message in a
 * static field that every instance's LastErrorDescr reads.
 */
using System;

public class MyConvert
{
    public string LastErrorDescr
    {
        get
        {
            return _strError;
        }
    }
	
    public MyConvert()
	{
	}
    /// <summary>
    /// "3.5" becomes "3,5" under a comma-decimal culture before parsing.
    /// </summary>
    public static double ToDouble(string strValue)
    {
        return Convert.ToDouble(strValue.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator));
    }
    public static bool ToInt32(string strValue, ref int iRet)
    {
        bool bRet = true;

        try
        {
            iRet = Convert.ToInt32(strValue);
        }
        catch (Exception ex)
        {
            _strError = ex.Message;
            bRet = false;
        }
        return bRet;
    }
    protected static string _strError = "";
}
