using System.Web;

/// <summary>
/// Summary description for OmniaWebControl
/// </summary>
public class OmniaWebControl : ExtendedUserControl
{
	/// <summary>
	/// Adds nothing to ExtendedUserControl.
	/// </summary>
	public OmniaWebControl()
	{
	}
}
