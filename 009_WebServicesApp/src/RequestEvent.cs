/*
 * Adds user software text, request and scheduled flags, and an execution time to ObjectEvent;
 * _dtExecution is left at DateTime.MinValue.
 */
using System;

/// <summary>
/// Summary description for RequestEvent
/// </summary>
public class RequestEvent : ObjectEvent
{
	public string _strUserSoftware;
	public bool _bRequestOk;
    public bool _bScheduled;
    public DateTime _dtExecution;
	
	public RequestEvent()
	{
		_strUserSoftware = "";
		_bRequestOk = false;
        _bScheduled = false;
	}
}
