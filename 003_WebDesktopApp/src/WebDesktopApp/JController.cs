/*
 * Plain data classes describe one traffic controller record: a header with identifiers and a text
 * description, a block of connection and contact details, a list of parameter values, the
 * intersection it belongs to, and change sets for signals, detectors, manual alarms and
 * work-on-site entries. JController is the root and holds one reference to each section. Each
 * change-set class keeps three lists of its own item type, for added, updated and removed entries.
 * All of these lists are created on first read, so reading a list never gives null. The section
 * objects on JController are not created on first read.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WebDesktopApp
{
    /// <summary>
    /// Root record for one controller. Its section references start as null and stay null until
    /// assigned. For example, reading signal.vAdded on a new JController throws
    /// NullReferenceException, because signal itself has not been set. Only the lists inside each
    /// section are created on first read.
    /// </summary>
    public class JController
    {
        private int _subsystemid;
        private int _id;
        private int _alarmpriority;
        private string _description;
        private EHTabbase _tabbase;
        private EHParameter _parameter;
        private EHIntersection _intersection;
        private EHSignal _signal;
        private EHDetector _detector;
        private EHManualAlarm _manualAlarm;
        private EHWorkOnSite _workOnSite;

        /// <summary>
        /// Every property simply reads or writes its backing field, with no validation. Unset ints
        /// read as 0 and unset strings read as null.
        /// </summary>
        public int subSystemID { get => _subsystemid; set => _subsystemid = value; }
        public int id { get => _id; set => _id = value; }
        public int alarmpriority { get => _alarmpriority; set => _alarmpriority = value; }
        public string description { get => _description; set => _description = value; }
        public EHTabbase tabbase { get => _tabbase; set => _tabbase = value; }
        public EHParameter parameter { get => _parameter; set => _parameter = value; }
        public EHIntersection intersection { get => _intersection; set => _intersection = value; }
        public EHSignal signal { get => _signal; set => _signal = value; }
        public EHDetector detector { get => _detector; set => _detector = value; }
        public EHManualAlarm manualAlarm { get => _manualAlarm; set => _manualAlarm = value; }
        public EHWorkOnSite workOnSite { get => _workOnSite; set => _workOnSite = value; }
    }

    /// <summary>
    /// Connection and contact details for the controller. ip and web are plain strings with no
    /// format check. Nothing in this class fixes a unit for timeout.
    /// </summary>
    public class EHTabbase
    {
        private int _typeid;
        private string _extid;
        private string _code;
        private int _communicationId;
        private string _ip;
        private string _web;
        private string _contractor;
        private string _responsible;
        private int _timeout;

        public int typeId { get => _typeid; set => _typeid = value; }
        public string extID { get => _extid; set => _extid = value; }
        public string code { get => _code; set => _code = value; }
        public int communicationId { get => _communicationId; set => _communicationId = value; }
        public string ip { get => _ip; set => _ip = value; }
        public string web { get => _web; set => _web = value; }
        public string contractor { get => _contractor; set => _contractor = value; }
        public string responsible { get => _responsible; set => _responsible = value; }
        public int timeout { get => _timeout; set => _timeout = value; }
    }

    /// <summary>
    /// Wraps a single parameter list so that callers can append items without creating the list
    /// first.
    /// </summary>
    public class EHParameter
    {
        private List<EHParameterItem> _list;

        /// <summary>
        /// The getter creates the list on its first read and returns that same instance on later
        /// reads. Items added through parameter.List.Add are therefore kept. If null is assigned,
        /// the next read creates a new empty list, and the earlier items are not brought back.
        /// </summary>
        public List<EHParameterItem> List
        {
            get
            {
                if (_list == null)
                {
                    _list = new List<EHParameterItem>();
                }
                return _list;
            }
            set { _list = value; }
        }        
    }

    /// <summary>
    /// One parameter entry: three integer ids, a visible value and a hidden value stored as
    /// strings, and a usereditable flag. Nothing in this class stops edits when usereditable is
    /// false.
    /// </summary>
    public class EHParameterItem
    {
        private int _parameterTypeID;
        private int _parameterValueID;
        private int _controllerParameterID;
        private string _parameterValue;
        private string _parameterHiddenValue;
        private bool _usereditable;

        public int parameterTypeID { get => _parameterTypeID; set => _parameterTypeID = value; }
        public int parameterValueID { get => _parameterValueID; set => _parameterValueID = value; }
        public int controllerParameterID { get => _controllerParameterID; set => _controllerParameterID = value; }
        public string parameterValue { get => _parameterValue; set => _parameterValue = value; }
        public string parameterHiddenValue { get => _parameterHiddenValue; set => _parameterHiddenValue = value; }
        public bool usereditable { get => _usereditable; set => _usereditable = value; }
    }

    /// <summary>
    /// Location record with an id, an area id, a type, two street names and coordinates.
    /// </summary>
    public class EHIntersection
    {
        private int _id;
        private int _areaid;
        private int _type;
        private string _description;
        private string _street1;
        private string _street2;
        /// <summary>
        /// These fields are public and also sit behind the lat and lon properties. Writing through
        /// either path changes the same storage, and both start at 0.
        /// </summary>
        public float _lat;
        public float _lon;

        public int id { get => _id; set => _id = value; }
        public int areaid { get => _areaid; set => _areaid = value; }
        public int type { get => _type; set => _type = value; }
        public string description { get => _description; set => _description = value; }
        public string street1 { get => _street1; set => _street1 = value; }
        public string street2 { get => _street2; set => _street2 = value; }
        public float lat { get => _lat; set => _lat = value; }
        public float lon { get => _lon; set => _lon = value; }
    }

    /// <summary>
    /// Change set of signal items, kept in three separate lists. Nothing here stops one item from
    /// appearing in more than one list, or two items from sharing a recordid.
    /// </summary>
    public class EHSignal
    {
        private List<EHSignalItem> _vAdded;
        private List<EHSignalItem> _vUpdated;
        private List<EHSignalItem> _vRemoved;

        /// <summary>
        /// Worked case: on a new EHSignal, the first read of vAdded creates an empty list and
        /// stores it in _vAdded. Calling vAdded.Add(item) then leaves vAdded.Count at 1 on the next
        /// read, because the same list is returned.
        /// </summary>
        public List<EHSignalItem> vAdded 
        { 
            get 
            {
                if (_vAdded == null)
                {
                    _vAdded = new List<EHSignalItem>();
                }
                return _vAdded;
            }
            set { _vAdded = value; }
        }
        
        /// <summary>
        /// Works the same way as vAdded, with its own separate list. Setting one list never affects
        /// the other two.
        /// </summary>
        public List<EHSignalItem> vUpdated
        {
             get 
            {
                if (_vUpdated == null)
                {
                    _vUpdated = new List<EHSignalItem>();
                }
                return _vUpdated;
            }
            set { _vUpdated = value; }
        }

        /// <summary>
        /// Assigning a list stores the caller's reference, not a copy. Changes made later through
        /// either reference show up in both places.
        /// </summary>
        public List<EHSignalItem> vRemoved 
        { 
            get 
            {
                if (_vRemoved == null)
                {
                    _vRemoved = new List<EHSignalItem>();
                }
                return _vRemoved;
            }
            set { _vRemoved = value; }
        }        
    }

    /// <summary>
    /// A signal entry. recordid, description, code and externalid are strings, while signalgroupid
    /// and progressid are integers that default to 0.
    /// </summary>
    public class EHSignalItem
    {
        private string _recordid;
        private int _signalgroupid;
        private int _progressid;
        private string _description;
        private string _code;
        private string _externalid;

        public string recordid { get => _recordid; set => _recordid = value; }
        public int signalgroupid { get => _signalgroupid; set => _signalgroupid = value; }
        public int progressid { get => _progressid; set => _progressid = value; }
        public string description { get => _description; set => _description = value; }
        public string code { get => _code; set => _code = value; }
        public string externalid { get => _externalid; set => _externalid = value; }
    }

    /// <summary>
    /// Same added, updated and removed layout as EHSignal, built for detector items. The two
    /// classes share no base type, so a change to one must be repeated by hand in the other.
    /// </summary>
    public class EHDetector
    {
        private List<EHDetectorItem> _vAdded;
        private List<EHDetectorItem> _vUpdated;
        private List<EHDetectorItem> _vRemoved;

        public List<EHDetectorItem> vAdded 
        { 
            get 
            {
                if (_vAdded == null)
                {
                    _vAdded = new List<EHDetectorItem>();
                }
                return _vAdded;
            }
            set { _vAdded = value; }
        }
        
        /// <summary>
        /// Created on first read like its siblings, so code that only reads it still allocates an
        /// empty list.
        /// </summary>
        public List<EHDetectorItem> vUpdated
        {
             get 
            {
                if (_vUpdated == null)
                {
                    _vUpdated = new List<EHDetectorItem>();
                }
                return _vUpdated;
            }
            set { _vUpdated = value; }
        }

        public List<EHDetectorItem> vRemoved 
        { 
            get 
            {
                if (_vRemoved == null)
                {
                    _vRemoved = new List<EHDetectorItem>();
                }
                return _vRemoved;
            }
            set { _vRemoved = value; }
        }        
    }

    /// <summary>
    /// A detector entry. The properties are declared in a different order from the fields, but each
    /// one reads and writes only its own field.
    /// </summary>
    public class EHDetectorItem
    {
        private string _recordid;
        private int _progressid;
        private int _detid;
        private string _code;
        private int _typeid;
        private string _externalid;

        public string recordid { get => _recordid; set => _recordid = value; }
        public int detid { get => _detid; set => _detid = value; }
        public int progressid { get => _progressid; set => _progressid = value; }
        public string code { get => _code; set => _code = value; }
        public int typeid { get => _typeid; set => _typeid = value; }
        public string externalid { get => _externalid; set => _externalid = value; }
    }

    /// <summary>
    /// Change set of manual alarm items, using the same lazy list pattern as the other change sets.
    /// </summary>
    public class EHManualAlarm
    {
        private List<EHManualAlarmItem> _vAdded;
        private List<EHManualAlarmItem> _vUpdated;
        private List<EHManualAlarmItem> _vRemoved;

        public List<EHManualAlarmItem> vAdded 
        { 
            get 
            {
                if (_vAdded == null)
                {
                    _vAdded = new List<EHManualAlarmItem>();
                }
                return _vAdded;
            }
            set { _vAdded = value; }
        }
        
        public List<EHManualAlarmItem> vUpdated
        {
             get 
            {
                if (_vUpdated == null)
                {
                    _vUpdated = new List<EHManualAlarmItem>();
                }
                return _vUpdated;
            }
            set { _vUpdated = value; }
        }

        public List<EHManualAlarmItem> vRemoved 
        { 
            get 
            {
                if (_vRemoved == null)
                {
                    _vRemoved = new List<EHManualAlarmItem>();
                }
                return _vRemoved;
            }
            set { _vRemoved = value; }
        }        
    }

    /// <summary>
    /// A manual alarm entry. atime is kept as text and nothing here parses it. count and errorid
    /// default to 0 when they are not set.
    /// </summary>
    public class EHManualAlarmItem
    {
        private string _recordid;
        private int _errorid;
        private string _atime;
        private int _typeid;
        private string _description;
        private int _count;

        public string recordid { get => _recordid; set => _recordid = value; }
        public int errorid { get => _errorid; set => _errorid = value; }
        public string atime { get => _atime; set => _atime = value; }
        public int typeid { get => _typeid; set => _typeid = value; }
        public string description { get => _description; set => _description = value; }
        public int count { get => _count; set => _count = value; }
    }

    /// <summary>
    /// Change set of work-on-site entries with the same three lists. None of them is null after the
    /// first read.
    /// </summary>
    public class EHWorkOnSite
    {
        private List<EHWorkOnSiteItem> _vAdded;
        private List<EHWorkOnSiteItem> _vUpdated;
        private List<EHWorkOnSiteItem> _vRemoved;

        /// <summary>
        /// The first read creates an empty list. Assigning null later makes the next read create a
        /// fresh empty list.
        /// </summary>
        public List<EHWorkOnSiteItem> vAdded 
        { 
            get 
            {
                if (_vAdded == null)
                {
                    _vAdded = new List<EHWorkOnSiteItem>();
                }
                return _vAdded;
            }
            set { _vAdded = value; }
        }
        
        public List<EHWorkOnSiteItem> vUpdated
        {
             get 
            {
                if (_vUpdated == null)
                {
                    _vUpdated = new List<EHWorkOnSiteItem>();
                }
                return _vUpdated;
            }
            set { _vUpdated = value; }
        }

        public List<EHWorkOnSiteItem> vRemoved 
        { 
            get 
            {
                if (_vRemoved == null)
                {
                    _vRemoved = new List<EHWorkOnSiteItem>();
                }
                return _vRemoved;
            }
            set { _vRemoved = value; }
        }        
    }

    /// <summary>
    /// A work-on-site entry. tstart is kept as text without parsing. blocked defaults to false when
    /// it is not set.
    /// </summary>
    public class EHWorkOnSiteItem
    {
        private string _recordid;
        private string _tstart;
        private string _note;
        private bool _blocked;

        public string recordid { get => _recordid; set => _recordid = value; }
        public string tstart { get => _tstart; set => _tstart = value; }
        public string note { get => _note; set => _note = value; }
        public bool blocked { get => _blocked; set => _blocked = value; }
    }
}
