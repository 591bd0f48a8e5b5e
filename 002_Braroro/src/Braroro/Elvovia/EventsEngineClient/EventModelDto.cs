/*
 * Holds the data that describes an event model: type, subtype, situation, severity and notes, plus
 * several optional location forms. A location can be given as coordinates, arcs, location-code
 * fields or mpk address strings, and every one of these is nullable or may be left unset.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.EventsEngineClient
{
    public class EventModelDto
    {
        public int eventTypeId;

        public int eventSubtypeId;

        public int situationId;

        public string scnName;

        public int id_evtModel;

        /// <summary>
        /// Severity is 5 unless the caller sets another value.
        /// </summary>
        public short severity = 5;

        public string notes;

        public int locationType;

        /// <summary>
        /// Elvovia x Coordinate
        /// </summary>
        public float? x;

        /// <summary>
        /// Elvovia y Coordinate
        /// </summary>
        public float? y;

        public int? arcId;

        /// <summary>
        /// Starts as an empty list, so it is not null unless reassigned.
        /// </summary>
        public IEnumerable<EventModelArcDto> arcs = new List<EventModelArcDto>();

        public int? Cid;

        public int? TabCd;

        public int? RoadLcd;

        public short? Direction;

        public int? PriPointLcd;

        public float? PriDistance;

        public int? SecPointLcd;

        public float? SecDistance;

        public string mpkGeocode;

        public string mpkCountryCode;

        public string mpkPlace;

        public string mpkPostCode;

        public string mpkRegion;

        public string mpkStreetName;

        public string mpkHouseNumber;

        public bool onBothDir;
        /// <summary>
        /// Defaults to an empty string, while the mpk strings above default to null.
        /// </summary>
        public string streetName = string.Empty;
    }
}
