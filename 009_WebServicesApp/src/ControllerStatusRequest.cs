/// <summary>
/// Summary description for ControllerStatusRequest
/// </summary>
public class ControllerStatusRequest : RequestEvent
{
	public int _iRequestedStatusID;
	public int _iRequestedOpModeID;
	
	public ControllerStatusRequest()
	{
		_iRequestedStatusID = 0;
		_iRequestedOpModeID = 0;
	}
}
