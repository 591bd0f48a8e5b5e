/*
 * On the first, non-postback load, hands two ExtJS script paths under GetJSFrameworkRoot() to
 * RegisterClientScriptResourceInHeader, each routed through FileHandler.ashx with a cache query
 * value; GetPageAccessFunctionCode returns null.
 */
using System;
using OmniaBaseLibrary;

public partial class Debugger : OMNIAPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=" + GetJSFrameworkRoot() + "ext/adapter/ext/ext-base.js&cache=1");
            RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=" + GetJSFrameworkRoot() + "ext/ext-all.js&cache=11");
        }
    }

    public override string GetPageAccessFunctionCode() { return null; }
}
