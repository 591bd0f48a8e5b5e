/// <summary>
/// Summary description for DetectorStatus
/// </summary>
public class DetectorStatus : ObjectEvent
{
	public int _iStatusID;
	
	public DetectorStatus()
	{
		_iStatusID = 0;
	}
}
