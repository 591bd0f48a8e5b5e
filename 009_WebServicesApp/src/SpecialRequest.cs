/// <summary>
/// Summary description for SpecialRequest
/// </summary>
public class SpecialRequest : RequestEvent
{
	public string _strDeviceType;
	public string _strCommandType;
	
	public SpecialRequest()
	{
		_strDeviceType = "";
		_strCommandType ="";
	}
}
