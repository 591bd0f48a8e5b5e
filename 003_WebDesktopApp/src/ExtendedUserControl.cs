using System;

/// <summary>
/// Base of the desktop's user controls (OmniaWebControl and the controls built on it). Their
/// public static methods marked with ExtendedUserControlScript are called from the client through
/// the page's OMNIAPage.PageServiceRequest (InvokeServiceRequest in the page script).
/// </summary>
public class ExtendedUserControl : System.Web.UI.UserControl
{
}

/// <summary>
/// Marks a static method of an ExtendedUserControl as called from the control's client script.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class ExtendedUserControlScriptAttribute : Attribute
{
}
