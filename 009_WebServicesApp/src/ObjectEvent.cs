/*
 * Base fields shared by the event classes here: the time starts at DateTime.MinValue, texts are
 * empty, the element id is 0, and the external code is empty.
 */
using System;

/// <summary>
/// Summary description for ObjectEvent
/// </summary>
public class ObjectEvent
{
	public DateTime _dtEventTime;
	public string _strEventDescription;
	public int _iElementID;
	public string _strElementDescription;
    public string _strExternalCode=string.Empty;
	
	public ObjectEvent()
	{
		_dtEventTime = DateTime.MinValue;
		_strEventDescription = "";
		_iElementID = 0;
		_strElementDescription = "";
	}
}
