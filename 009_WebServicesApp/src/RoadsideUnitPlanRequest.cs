/// <summary>
/// Summary description for RoadsideUnitPlanRequest
/// </summary>
public class RoadsideUnitPlanRequest : RequestEvent
{
	public int _iPlanID;
	public string _strPlanName;
	public int _iMinutes;
	
	public RoadsideUnitPlanRequest()
	{
		_iPlanID = 0;
		_strPlanName = "";
		_iMinutes = 0;
	}
}
