using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using WebServicesApp.DataModel;

namespace WebServicesApp.Classes
{
    /// <summary>
    /// Decodes the site graphics hex dump stored for a SCATS controller. The dump is a run of hex
    /// byte pairs (white space between them is ignored) holding records of the form
    /// [type][length][length bytes of data]:
    ///   1 street:        index, name (ASCII)
    ///   2 arm:           arm number, angle (2 bytes, high first), offset, street index,
    ///                    next intersection (2 bytes, high first)
    ///   3 signal group:  group number, entry arm, exit arm, direction (0 through, 1 left,
    ///                    2 right, 3 pedestrian), display box (0 or 1)
    ///   4 phase:         name (one ASCII letter), numbers of the signal groups it runs
    /// </summary>
    public static class ScatsDecoder
    {
        /// <summary>
        /// False, with nothing decoded, when the dump is empty, is not hex, or a record is cut
        /// short or of an unknown type.
        /// </summary>
        public static bool DecodeHexDump(string hexDump, out SiteGraphicsDecoded siteGraphicsDecoded)
        {
            siteGraphicsDecoded = null;
            byte[] data = ToBytes(hexDump);
            if (data == null || data.Length == 0)
            {
                return false;
            }

            SiteGraphicsDecoded decoded = new SiteGraphicsDecoded();
            int pos = 0;
            while (pos < data.Length)
            {
                if (pos + 2 > data.Length || pos + 2 + data[pos + 1] > data.Length)
                {
                    return false;
                }
                int type = data[pos];
                byte[] record = new byte[data[pos + 1]];
                Array.Copy(data, pos + 2, record, 0, record.Length);
                pos += 2 + record.Length;

                switch (type)
                {
                    case 1:
                        if (record.Length < 1) return false;
                        decoded.Streets.Add(new StreetRecord { IndexNumber = record[0], StreetName = Encoding.ASCII.GetString(record, 1, record.Length - 1) });
                        break;
                    case 2:
                        if (record.Length != 7) return false;
                        decoded.Arms.Add(new ArmRecord
                        {
                            ArmNumber = record[0],
                            AngleOfArm = record[1] << 8 | record[2],
                            Offset = record[3],
                            StreetNameIndex = record[4],
                            NextInterectionAlongArm = record[5] << 8 | record[6]
                        });
                        break;
                    case 3:
                        if (record.Length != 5 || record[3] > (int)SignalGroupDirectionType.Pedestrian || record[4] > 1) return false;
                        decoded.SignalGroups.Add(new SignalGroupRecord
                        {
                            SignalGroupNumber = record[0],
                            EntryArmNumber = record[1],
                            ExitArmNumber = record[2],
                            Type = (SignalGroupDirectionType)record[3],
                            DisplayInBox = record[4]
                        });
                        break;
                    case 4:
                        if (record.Length < 1) return false;
                        PhaseRecord phase = new PhaseRecord { PhaseName = ((char)record[0]).ToString() };
                        for (int i = 1; i < record.Length; i++)
                        {
                            phase.SignalGroupsAccociated.Add(record[i]);
                        }
                        decoded.Phases.Add(phase);
                        break;
                    default:
                        return false;
                }
            }

            siteGraphicsDecoded = decoded;
            return true;
        }

        private static byte[] ToBytes(string hexDump)
        {
            if (hexDump == null)
            {
                return null;
            }
            StringBuilder digits = new StringBuilder();
            foreach (char c in hexDump)
            {
                if (!char.IsWhiteSpace(c))
                {
                    digits.Append(c);
                }
            }
            if (digits.Length % 2 != 0)
            {
                return null;
            }
            byte[] data = new byte[digits.Length / 2];
            for (int i = 0; i < data.Length; i++)
            {
                if (!byte.TryParse(digits.ToString(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out data[i]))
                {
                    return null;
                }
            }
            return data;
        }
    }
}
