/// <summary>
/// Summary description for ControllerStatus
/// </summary>
public class ControllerStatus : ObjectEvent
{
	public int _iStatusID;
	public int _iOpModeID;
	public string _strOpModeDescription;
	public int _iPlanID;
	public int _iStatusSourceID;
	public string _iStatusSourceDescription;
	
	/// <summary>
	/// Runs after the ObjectEvent constructor; integers start at 0 and strings at an empty string,
	/// so no field is null after construction.
	/// </summary>
	public ControllerStatus()
	{
		_iStatusID = 0;
		_iOpModeID = 0;
		_strOpModeDescription = "";
		_iPlanID = 0;
		_iStatusSourceID = 0;
		_iStatusSourceDescription = "";
	}
}
