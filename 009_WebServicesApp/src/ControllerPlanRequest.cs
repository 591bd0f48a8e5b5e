/// <summary>
/// Summary description for ControllerPlanRequest
/// </summary>
public class ControllerPlanRequest : RequestEvent
{
	public int _iPlanID;
	public string _strPlanName;
	public int _iMinutes;
	
	public ControllerPlanRequest()
	{
		_iPlanID = 0;
		_strPlanName = "";
		_iMinutes = 0;
	}
}
