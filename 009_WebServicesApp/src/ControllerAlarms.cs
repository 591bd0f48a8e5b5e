/// <summary>
/// Summary description for ControllerAlarms
/// </summary>
public class ControllerAlarms : ObjectEvent
{
	public int _iControllerTypeID;
	public int _iControllerErrorNumber;
	public byte _iErrorInfo1;
	public byte _iErrorInfo2;
	public byte _iAlarmInfo1;
	public byte _iAlarmInfo2;
	public int _iErrorSeverityID;
	public int _iErrorTypeID;
	public int _iAlarmCount;
	
	/// <summary>
	/// The base ObjectEvent constructor runs first, then this one sets each field declared here to
	/// its starting value.
	/// </summary>
	public ControllerAlarms()
	{
		_iControllerTypeID = 0;
		_iControllerErrorNumber = 0;
		// The four info bytes start at 255, the largest byte value, while the integer fields start
		// at 0.
		_iErrorInfo1 = 255;
		_iErrorInfo2 = 255;
		_iAlarmInfo1 = 255;
		_iAlarmInfo2 = 255;
		_iErrorSeverityID = 0;
		_iErrorTypeID = 0;
		_iAlarmCount = 0;
	}
}
