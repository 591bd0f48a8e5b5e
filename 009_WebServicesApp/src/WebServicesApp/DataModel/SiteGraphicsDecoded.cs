using System.Collections.Generic;

namespace WebServicesApp.DataModel
{
    /// <summary>
    /// The site graphics of a SCATS intersection as ScatsDecoder reads them from the controller's
    /// hex dump: arms (approaches) with their angle, the signal groups moving traffic from one
    /// arm to another, the phases running groups together, and the street names.
    /// </summary>
    public class SiteGraphicsDecoded
    {
        public List<ArmRecord> Arms { get; set; } = new List<ArmRecord>();

        public List<PhaseRecord> Phases { get; set; } = new List<PhaseRecord>();

        public List<SignalGroupRecord> SignalGroups { get; set; } = new List<SignalGroupRecord>();

        public List<StreetRecord> Streets { get; set; } = new List<StreetRecord>();
    }

    public class ArmRecord
    {
        public int ArmNumber { get; set; }

        /// <summary>
        /// Degrees, 0 to 359.
        /// </summary>
        public int AngleOfArm { get; set; }

        public int Offset { get; set; }

        public int StreetNameIndex { get; set; }

        /// <summary>
        /// Site number of the next intersection along the arm, 0 when there is none.
        /// </summary>
        public int NextInterectionAlongArm { get; set; }
    }

    public class PhaseRecord
    {
        public string PhaseName { get; set; }

        public List<int> SignalGroupsAccociated { get; set; } = new List<int>();
    }

    public class SignalGroupRecord
    {
        public int SignalGroupNumber { get; set; }

        public int EntryArmNumber { get; set; }

        public int ExitArmNumber { get; set; }

        public SignalGroupDirectionType Type { get; set; }

        /// <summary>
        /// Which of the two boxes of a phase graphic shows the group: 0 or 1.
        /// </summary>
        public int DisplayInBox { get; set; }
    }

    public enum SignalGroupDirectionType
    {
        Through,
        Left,
        Right,
        Pedestrian
    }

    public class StreetRecord
    {
        public int IndexNumber { get; set; }

        public string StreetName { get; set; }
    }
}
