using System;
using System.Globalization;

/// <summary>
/// Summary description for MyConvert
/// </summary>
public class MyConvert
{
    /// <summary>
    /// The error text is static, so it is shared by all instances and threads and holds only the
    /// most recent failure.
    /// </summary>
    protected static string _strError = "";

    public string LastErrorDescr
    {
        get
        {
            return (_strError);
        }
    }

    public MyConvert()
    {
    }

    public static double ToDouble(string strValue)
    {
        //per costringere a leggere l'unico carattere possibile come separatore decimale uso il prossimo workaround

        double dValue = Convert.ToDouble(strValue.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator));
        return ( dValue);
    }

    public static bool ToInt32(Object oValue, ref int iRet)
    {
        // A null oValue throws here instead of returning false.
        return ToInt32(oValue.ToString(), ref iRet);
    }

    public static bool ToInt32(string strValue, ref int iRet)
    {
        bool bSuccess = true;

        try
        {
            iRet = Convert.ToInt32(strValue);
        }
        catch (Exception e)
        {
            _strError = e.Message;
            bSuccess = false;
        }
        return (bSuccess);
    }
}
