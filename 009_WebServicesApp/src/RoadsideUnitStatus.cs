/*
 * Extends ObjectEvent with status, restart and plan fields; ids start at 0, the text is empty, and
 * the restart time is DateTime.MinValue.
 */
using System;

/// <summary>
/// Summary description for RoadsideUnitStatus
/// </summary>
public class RoadsideUnitStatus : ObjectEvent
{
	public int _iStatusID;
	public int _iRestartID;
	public string _strRestartDescription;
	public DateTime _dtRestartTime;
	public int _iPlanID;
	
	public RoadsideUnitStatus()
	{
		_iStatusID = 0;
		_iRestartID = 0;
		_strRestartDescription = "";
		_dtRestartTime = DateTime.MinValue;
		_iPlanID = 0;
	}
}
