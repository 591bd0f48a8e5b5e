/*
 * Holds one map object: its type, an ID fixed at construction, two independent coordinate pairs, a
 * road name and a dictionary of extra display values keyed by name.
 */
using System;
using System.Collections.Concurrent;
using System.Web;

public class OmniaLayerItem
{
    /// <summary>
    /// Each member has an explicit number, so an integer code maps directly by cast: 16 gives
    /// CAMERA, and -1 gives UNKNOWN, the value the field holds before the constructor sets the
    /// type.
    /// </summary>
    public enum ITEM_TYPE
    {
        UNKNOWN = -1,
        SYSTEM = 0,
        AREA = 1,
	    ROADSIDEUNIT = 2,
	    CONTROLLER = 3,
	    INTERSECTION = 4,
	    ROAD = 5,
	    MOVEMENT = 6,
	    TURN = 7,
	    SIGNALGROUP = 8,
	    LAMP = 9,
	    MEASUREMENTSTATION = 10,
	    DETECTOR = 11,
	    DETECTION_UNIT = 12,
	    INPUT = 13,
	    OUTPUT = 14,
	    VMS = 15,
	    CAMERA = 16,
	    PARKINGHOUSE = 17,
	    EVENT = 18,
	    BUS = 19,
	    BUSSTOP = 20,
	    PARKINGVMS = 21,
	    STREETLIGHT = 22,
	    ENVIRONMENTSENSOR = 23,
	    LPRUNIT = 24,
	    VEHICLE = 25,
		INCIDENT = 26,
		LOG = 27,
        EMERGENCY_ROUTE = 28,
        EMERGENCY_SECTOR = 29,
        EMERGENCY_SEGMENT = 30,
        IO = 31,
        VBIDUNIT = 32,
        CENTROID = 33,
        MISTICEVENTMODEL = 34,
        ARC = 35,
        MISTICEVENT = 36,
        PATH = 37,
        SREQUEST = 38,
        TUNNEL = 39,
    }

    private double      _x = 0;
    private double      _y = 0;

    /// <summary>
    /// Kept separately from X and Y; nothing here links the two pairs, so each must be set on its
    /// own, and all four default to 0.
    /// </summary>
    private double      _xCoord = 0;
    private double      _yCoord = 0;

    private string      _id;
    private string      _roadName;

    private ConcurrentDictionary<string, Object> _data = new ConcurrentDictionary<string, Object>();
    private ITEM_TYPE   _type = ITEM_TYPE.UNKNOWN;

    public ITEM_TYPE Type
    {
        get { return _type; }
        set { _type = value; }
    }

    public OmniaLayerItem(string itemID, ITEM_TYPE type)
    {
        Type = type;
        _id = itemID;
    }

    public double X
    {
        get { return _x; }
        set { _x = value; }
    }

    public double Y
    {
        get { return _y; }
        set { _y = value; }
    }

    public double XCoord
    {
        get { return _xCoord; }
        set { _xCoord = value; }
    }

    public double YCoord
    {
        get { return _yCoord; }
        set { _yCoord = value; }
    }

    public string RoadName
    {
        get { return _roadName; }
        set { _roadName = value; }
    }

    public string ID
    {
        get { return _id; }
    }

    /// <summary>
    /// Replaces the reference rather than copying, so later changes made through the caller's
    /// dictionary show up in Data too.
    /// </summary>
    public void SetData(ConcurrentDictionary<string, Object> data)
    {
        _data = data;
    }

    public ConcurrentDictionary<string, Object> Data
    {
        get { return _data; }
    }

}
