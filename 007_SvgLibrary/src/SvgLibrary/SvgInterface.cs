/*
 * Serializable data holders for map groups. CSVGGroupElement carries a description, a tooltip, ids
 * and a timed list of signal states; the detector, input, lamp and output group classes add
 * nothing to it. CSVGIntersection keeps lamp groups paired with a direction and controls its own
 * serialization.
 */
using System;
using System.Xml.Serialization;

namespace SvgLibrary
{
    [Serializable()]
    public class CSVGDetectorGroup : CSVGGroupElement
    {
        public CSVGDetectorGroup()
        {
        }
    }
    [Serializable()]
    public class CSVGGroupElement
    {
        private string _Description;
        public string Description
        {
            get
            {
                // Never returns null: an unset description reads as an empty string.
                if (_Description == null)
                    return "";
                else
                    return (_Description);
            }
            set { _Description = value; }
        }

        string _Tooltip;
        public string Tooltip
        {
            get
            {
                // An unset tooltip falls back to Description, so with neither set it reads as an
                // empty string.
                if (_Tooltip == null)
                    return Description;
                else
                    return (_Tooltip);
            }
            set { _Tooltip = value; }
        }

        int _ID;
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        int _Controller;
        public int Controller
        {
            get { return _Controller; }
            set { _Controller = value; }
        }

        /// <summary>
        /// Each entry is a Hashtable with keys "time" (DateTime) and "status" (int), added in call
        /// order by AddSignalStatus. The setter replaces the whole list.
        /// </summary>
        System.Collections.ArrayList _SignalStates = new System.Collections.ArrayList();

        public System.Collections.ArrayList SignalStates
        {
            get { return _SignalStates; }
            set { _SignalStates = value; }
        }

        public void AddSignalStatus(DateTime time, int status)
        {
            System.Collections.Hashtable signalstatus = new System.Collections.Hashtable();
            signalstatus.Add("time", time);
            signalstatus.Add("status", status);
            SignalStates.Add(signalstatus);
        }


    }

    [Serializable()]
    public class CSVGInputGroup : CSVGGroupElement
    {
        public CSVGInputGroup()
        {
        }
    }

    [Serializable()]
    public class CSVGIntersection : System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Direction codes stored with each group. AddGroup accepts any int.
        /// </summary>
        public const int DIRECTION_FORWARD = 1;
        public const int DIRECTION_BACKWARD = 2;

        /// <summary>
        /// Stays 30 unless it is set or deserialized.
        /// </summary>
        int _Distance = 30;
        public int Distance
        {
            get { return _Distance; }
            set { _Distance = value; }
        }

        /// <summary>
        /// Parallel lists: the group at index i has its direction at index i of _GroupsDirection.
        /// AddGroup adds to both together, which keeps the indices aligned.
        /// </summary>
        System.Collections.ArrayList _Groups = new System.Collections.ArrayList();
        System.Collections.ArrayList _GroupsDirection = new System.Collections.ArrayList();

        public void AddGroup(CSVGLampGroup group, int direction)
        {
            _Groups.Add(group);
            _GroupsDirection.Add(direction);
        }
        public System.Collections.ArrayList GetGroups()
        {
            return _Groups;
        }

        public int GetGroupDirection(int groupindex)
        {
            // Throws ArgumentOutOfRangeException for an index outside the list.
            return (int)_GroupsDirection[groupindex];
        }

        public bool HasGroupWithDirection(int direction)
        {
            // Linear scan. With directions [1, 1, 2], asking for 2 returns true at index 2, and
            // asking for 3 returns false.
            for (int i = 0; i < _Groups.Count; i++)
            {
                if (direction == GetGroupDirection(i))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The three names written here must match the ones read by the deserializing constructor.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("_Distance", _Distance);
            info.AddValue("_Groups", _Groups);
            info.AddValue("_GroupsDirection", _GroupsDirection);
        }

        public CSVGIntersection()
        {
        }
        /// <summary>
        /// Called by the serializer to rebuild the object from the values written in GetObjectData.
        /// </summary>
        public CSVGIntersection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            _Distance = (int)info.GetValue("_Distance", typeof(int));
            _Groups = (System.Collections.ArrayList)info.GetValue("_Groups", typeof(System.Collections.ArrayList));
            _GroupsDirection = (System.Collections.ArrayList)info.GetValue("_GroupsDirection", typeof(System.Collections.ArrayList));
        }
    }
    [Serializable()]
    public class CSVGLampGroup : CSVGGroupElement
    {
        public CSVGLampGroup()
        {
        }
    }
    [Serializable()]
    public class CSVGNote
    {
        public DateTime DateTime
        {
            get;
            set;
        }

        public string Note
        {
            get;
            set;
        }

        public CSVGNote()
        {
        }
    }

    [Serializable()]
    public class CSVGOutputGroup : CSVGGroupElement
    {
        public CSVGOutputGroup()
        {
        }
    }
}
