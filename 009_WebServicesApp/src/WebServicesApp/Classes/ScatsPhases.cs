/*
 * Builds SVG markup for a signalised site: one graphic per phase showing its movement arrows and
 * U-turns, and a compass-style navigator that points to neighbouring intersections. Arms are
 * placed on a circle by their angle in degrees. Using angle minus 180 puts 0 on the left edge, 90
 * at the top and 180 on the right, since SVG y grows downward. Each arrow is drawn in a local
 * frame whose origin is the arm's edge point and whose +x heads toward the centre, then rotated by
 * the arm angle. Errors are logged rather than thrown, and a counter passed by ref keeps arrow ids
 * unique within one GetNewGraphics call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WebServicesApp.Classes
{
    public static class ScatsPhases
    {
        /// <summary>
        /// Approximate glyph width (index 0) and height (index 1) in SVG units, used to offset
        /// navigator labels by their digit count.
        /// </summary>
        private static readonly double[] _SVG_CHAR_SIZE = new double[] { 9, 8 };
        /// <summary>
        /// Placeholders: {0} phase name, {1} box index, {2} extra border style, {3} inner paths;
        /// the 0 to 100 viewBox puts the junction centre at 50,50.
        /// </summary>
        private const string _SVG_PHASECONT = "<svg id='phase_{0}_{1}' box='{1}' phase='{0}' style='float: left; border: solid 2px #c4c4c4; padding: 1px; {2}' width='80' height='80' viewBox='0 0 100 100' xmlns='http://www.w3.org/2000/svg'>{3}</svg>";
        /// <summary>
        /// {0} id, {1} {2} translate to the arm's edge point, {3} rotation by entry angle, {4} exit
        /// end point, {5} pointer triangle; after the first Z the pen is back at 20 0, so the L {4}
        /// segment starts at the inner end of the entry stem.
        /// </summary>
        private const string _ARROW_LEFT = "<path path-type='left' id='turnLeft_{0}' d='M 20 0 L 0 0 Z L {4} Z M {5} Z' stroke='black' fill='black' stroke-width='1' transform='translate({1} {2}) rotate({3})'/>";
        private const string _ARROW_RIGHT = "<path path-type='right' id='turnRight_{0}' d='M 20 0 L 0 0 Z L {4} Z M {5} Z' stroke='black' fill='black' stroke-width='1' transform='translate({1} {2}) rotate({3})'/>";
        private const string _ARROW_THROUGH = "<path path-type='through' id='through_{0}' d='M 20 0 L 0 0 Z L {4} Z M {5} Z' stroke='black' fill='black' stroke-width='1' transform='translate({1} {2}) rotate({3})'/>";
        /// <summary>
        /// With {4} set to "-", the path runs 15 units inward and curves back to end at 10 -10,
        /// where the pointer from {5} sits.
        /// </summary>
        private const string _U_TURN = "<path path-type='uturn' id='uturn_{0}' d='M 0 0 L 15 0 Q 25 {4}5 15 {4}10 L 10 {4}10' stroke='black' fill='none' stroke-width='1' transform='translate({1} {2}) rotate({3})'/><path path-type='uturnpointer' id='uturn_pointer_{0}' d='M {5} Z' stroke='black' fill='black' stroke-width='1' transform='translate({1} {2}) rotate({3})'/>";
        /// <summary>
        /// The triangle's tip is at the origin and it opens toward +x, so once rotated by the arm
        /// angle it points outward from the centre.
        /// </summary>
        private const string _NAVIGATOR_POINTER = "<path id='nav_{0}' d='M 0 0 L 10 7.5 L 10 -7.5 Z' nextinterection='{1}' stroke='black' fill='black' stroke-width='1' transform='translate({2} {3}) rotate({4})' style='cursor: pointer;'/>";
        /// <summary>
        /// {0} is both the visible text and the nextinterection attribute.
        /// </summary>
        private const string _NAVIGATOR_LABEL = "<text x='{1}' y='{2}' nextinterection='{0}' font-size='16px' style='cursor: pointer;'>{0}</text>";
        private const string _PEDASTRIAN = "<line id='pedastrian_{0}' x1='{4}' y1='{5}' x2='{6}' y2='{7}' stroke-dasharray='2' stroke-width='6' stroke='#6f6f6f' transform='translate({1} {2}) rotate({3})'></line>";

        /// <summary>
        /// Extra gap between a navigator label and its pointer.
        /// </summary>
        private const int _FIX_DISTANCE = 8;
        /// <summary>
        /// Length of the entry stem; GetScatsNavigator also uses this value as its 20 degree angle
        /// threshold.
        /// </summary>
        private const int _ARROW_LENGTH_ENTER = 20;
        /// <summary>
        /// Length of the exit segment, and the base offset of the U-turn pointer.
        /// </summary>
        private const int _ARROW_LENGTH_EXIT = 10;
        /// <summary>
        /// Pointer triangle size: tip 8 units beyond the exit end, base 8 units wide, 4 on each
        /// side.
        /// </summary>
        private const int _ARROW_LENGTH_ARROW = 8;

        /// <summary>
        /// Constant true, so GetArrowUTurnPointerPositions always takes its right-side branch.
        /// </summary>
        private const bool _IS_DRIVE_RIGHT_SIDE = true;

        /// <summary>
        /// Maps each phase name to its SVG markup. A repeated phase name makes Dictionary.Add
        /// throw, and so does a DisplayInBox outside 0 or 1; either is caught and logged, and
        /// phases added before it are still returned.
        /// </summary>
        public static Dictionary<string, string> GetNewGraphics(DataModel.SiteGraphicsDecoded siteGraphicsDecoded)
        {
            Dictionary<string, string> newGraphics = new Dictionary<string, string>();
            // Passed by ref through every helper so arrow ids keep counting across phases.
            int arrowIdentify = 0;
            try
            {
                siteGraphicsDecoded.Phases.ForEach(phase =>
                {
                    newGraphics.Add(phase.PhaseName, GetPhaseGraphic(ref arrowIdentify, phase, siteGraphicsDecoded.SignalGroups, siteGraphicsDecoded.Arms));
                });
            }
            catch (Exception ex)
            {
                Logger.AddExceptionLogString("Error on <GetNewGraphic>: " + ex.Message + "\n" + ex.StackTrace);
            }

            return newGraphics;
        }

        /// <summary>
        /// Draws a pointer and a numeric label for each arm whose next intersection number is above
        /// zero, wrapped in a 180 by 180 viewBox svg; returns an empty string when no arm
        /// qualifies.
        /// </summary>
        public static string GetScatsNavigator(DataModel.SiteGraphicsDecoded siteGraphicsDecoded)
        {
            string scatsNavigator = "";

            string result = "<svg id='scatsNavigator' width='120' height='120' viewBox='0 0 180 180' style='left: calc(50% - 60px); position: absolute; top: 0;' xmlns='http://www.w3.org/2000/svg'>{0}</svg>";

            try
            {
                double x, y;
                foreach (DataModel.ArmRecord arm in siteGraphicsDecoded.Arms.Where(a => a.NextInterectionAlongArm > 0))
                {
                    // x and y lie in 0 to 2 on a unit circle shifted by 1: angle 0 gives (0, 1),
                    // angle 90 gives (1, 0) at the top.
                    x = 1 + Math.Cos((arm.AngleOfArm - 180) * Math.PI / 180);
                    y = 1 + Math.Sin((arm.AngleOfArm - 180) * Math.PI / 180);
                    // Pointer sits on a radius-40 circle around 80,80; angle 0 gives translate(40
                    // 80).
                    scatsNavigator += string.Format(_NAVIGATOR_POINTER, arm.ArmNumber, arm.NextInterectionAlongArm, 40 * (1 + x), 40 * (1 + y), arm.AngleOfArm);
                    
                    // Label anchor on a radius-42 circle around 82,82; angle 180 gives x 124, y
                    // 82.
                    x = 40 + 42 * x;
                    y = 40 + 42 * y;
                    
                    // Shifts the baseline by angle band: arms within 20 degrees of 0/360 or of 180
                    // by half a glyph height; arms near the top (70 to 110) up by 8; arms above
                    // 200 down by a glyph height, plus 8 more near the bottom (250 to 290).
                    if (arm.AngleOfArm < _ARROW_LENGTH_ENTER || arm.AngleOfArm > 340 || (arm.AngleOfArm > 160 && arm.AngleOfArm < 200))
                    {
                        y += _SVG_CHAR_SIZE[1] / 2;
                    }
                    else if (arm.AngleOfArm > 70 && arm.AngleOfArm < 110)
                    {
                        y -= _FIX_DISTANCE;
                    }
                    else if (arm.AngleOfArm > 200)
                    {
                        if (arm.AngleOfArm > 250 && arm.AngleOfArm < 290)
                        {
                            y += _SVG_CHAR_SIZE[1] + _FIX_DISTANCE;
                        }
                        else
                        {
                            y += _SVG_CHAR_SIZE[1];
                        }
                    }

                    // Shifts x by label width: arms near 0/360 right-align with an 8 gap; other
                    // arms below 70 or above 290 right-align; near-vertical arms centre; the rest
                    // start at the anchor. Example: angle 0, value 123 gives x = 40 - (3*9 + 8) =
                    // 5.
                    if (arm.AngleOfArm < _ARROW_LENGTH_ENTER || arm.AngleOfArm > 340)
                    {
                        x -= arm.NextInterectionAlongArm.ToString().Length * _SVG_CHAR_SIZE[0] + _FIX_DISTANCE;
                    }
                    else if (arm.AngleOfArm < 70 || arm.AngleOfArm > 290)
                    {
                        x -= arm.NextInterectionAlongArm.ToString().Length * _SVG_CHAR_SIZE[0];
                    }
                    else if ((arm.AngleOfArm > 70 && arm.AngleOfArm < 110) || (arm.AngleOfArm > 250 && arm.AngleOfArm < 290))
                    {
                        x -= arm.NextInterectionAlongArm.ToString().Length * _SVG_CHAR_SIZE[0] / 2;
                    }

                    scatsNavigator += string.Format(_NAVIGATOR_LABEL, arm.NextInterectionAlongArm, x, y);
                }
            }
            catch (Exception ex)
            {
                Logger.AddExceptionLogString("Error on <GetScatsNavigator>: " + ex.Message + "\n" + ex.StackTrace);
            }

            // If an exception stopped the loop partway, the labels built so far are still wrapped.
            if (!string.IsNullOrWhiteSpace(scatsNavigator))
            {
                scatsNavigator = string.Format(result, scatsNavigator);
            }

            return scatsNavigator;
        }

        /// <summary>
        /// Sorts the phase's signal groups into two boxes by DisplayInBox. Every group sharing a
        /// referenced number is drawn, and groups whose entry or exit arm number matches no arm are
        /// skipped.
        /// </summary>
        private static string GetPhaseGraphic(ref int arrowIdentify, DataModel.PhaseRecord phase, List<DataModel.SignalGroupRecord> signalGroups, List<DataModel.ArmRecord> arms)
        {
            string[] arrowString = new string[] { "", "" };
            string result = "";
            foreach (int signalGroupRef in phase.SignalGroupsAccociated)
            {
                foreach (DataModel.SignalGroupRecord signalGroup in signalGroups.FindAll(group => group.SignalGroupNumber == signalGroupRef))
                {
                    if (signalGroup != null)
                    {
                        DataModel.ArmRecord entryArm = arms.Find(arm => arm.ArmNumber == signalGroup.EntryArmNumber);
                        DataModel.ArmRecord exitArm = arms.Find(arm => arm.ArmNumber == signalGroup.ExitArmNumber);

                        if (entryArm != null && exitArm != null)
                        {
                            // The same entry and exit arm draws a U-turn. Pedestrian groups fall
                            // through to GetArrowGraphic, which returns an empty string for them.
                            if (entryArm.ArmNumber == exitArm.ArmNumber && signalGroup.Type != DataModel.SignalGroupDirectionType.Pedestrian)// UTurn
                            {
                                arrowString[signalGroup.DisplayInBox] += GetUTurnGraphic(ref arrowIdentify, entryArm, signalGroup.Type);
                            }
                            else
                            {
                                arrowString[signalGroup.DisplayInBox] += GetArrowGraphic(ref arrowIdentify, entryArm, exitArm, signalGroup.Type);
                            }
                        }
                    }
                }
            }

            // An empty box 1 gives one round svg. Otherwise boxes 0 and 1 become left and right
            // half-circles, and both are emitted even when box 0 is empty.
            if (string.IsNullOrWhiteSpace(arrowString[1]))
            {
                result = string.Format(_SVG_PHASECONT, phase.PhaseName.Trim(), 0, "border-radius: 50%;", arrowString[0]);
            }
            else
            {
                result = string.Format(_SVG_PHASECONT, phase.PhaseName.Trim(), 0, "border-right: none; border-radius: 50% 0 0 50%;", arrowString[0]) + string.Format(_SVG_PHASECONT, phase.PhaseName.Trim(), 1, "border-left-width: 1px; border-radius: 0 50% 50% 0;", arrowString[1]);
            }

            return result;
        }

        /// <summary>
        /// Fills the arrow template for the movement type; an empty template, as for pedestrians,
        /// returns "" without using an id.
        /// </summary>
        private static string GetArrowGraphic(ref int arrowIdentify, DataModel.ArmRecord entryArm, DataModel.ArmRecord exitArm, DataModel.SignalGroupDirectionType typeArrow)
        {
            string arrowString = GetArrowBase(typeArrow);
            if (!string.IsNullOrWhiteSpace(arrowString))
            {
                Tuple<double, double> positionArrowExit = GetPositionArrowExit(entryArm.AngleOfArm, exitArm.AngleOfArm);
                // The translate point lies on the radius-50 circle of the 100 by 100 viewBox;
                // entry angle 90 gives (50, 0), the top edge.
                arrowString = string.Format(arrowString, arrowIdentify++, 50 * (1 + Math.Cos((entryArm.AngleOfArm - 180) * Math.PI / 180)), 50 * (1 + Math.Sin((entryArm.AngleOfArm - 180) * Math.PI / 180)), entryArm.AngleOfArm, positionArrowExit.Item1 + " " + positionArrowExit.Item2, GetArrowPointerExit(entryArm.AngleOfArm, exitArm.AngleOfArm, positionArrowExit));
            }

            return arrowString;
        }

        /// <summary>
        /// Same placement as GetArrowGraphic; the "-" bends the U toward negative local y.
        /// </summary>
        private static string GetUTurnGraphic(ref int arrowIdentify, DataModel.ArmRecord arm, DataModel.SignalGroupDirectionType typeArrow)
        {
            string arrowString = _U_TURN;
            if (!string.IsNullOrWhiteSpace(arrowString))
            {
                arrowString = string.Format(arrowString, arrowIdentify++, 50 * (1 + Math.Cos((arm.AngleOfArm - 180) * Math.PI / 180)), 50 * (1 + Math.Sin((arm.AngleOfArm - 180) * Math.PI / 180)), arm.AngleOfArm, "-", GetArrowPointerUTurn());
            }

            return arrowString;
        }

        /// <summary>
        /// Returns "" for pedestrians and for any type not listed.
        /// </summary>
        private static string GetArrowBase(DataModel.SignalGroupDirectionType directionType)
        {
            string arrowString = "";
            switch (directionType)
            {
                case DataModel.SignalGroupDirectionType.Left:
                    arrowString = _ARROW_LEFT;
                    break;

                case DataModel.SignalGroupDirectionType.Through:
                    arrowString = _ARROW_THROUGH;
                    break;

                case DataModel.SignalGroupDirectionType.Right:
                    arrowString = _ARROW_RIGHT;
                    break;

                case DataModel.SignalGroupDirectionType.Pedestrian:
                    break;
            }

            return arrowString;
        }

        /// <summary>
        /// Exit end point in the local frame: 20 along the stem, then 10 toward the relative angle
        /// exit - entry - 180. With entry 0, exit 180 gives (30, 0), straight on, and exit 90 gives
        /// (20, -10), turning toward the top arm.
        /// </summary>
        private static Tuple<double, double> GetPositionArrowExit(int entryAngle, int exitAngle)
        {
            double x = _ARROW_LENGTH_ENTER + _ARROW_LENGTH_EXIT * Math.Cos((exitAngle - entryAngle - 180) * Math.PI / 180);
            double y = _ARROW_LENGTH_EXIT * Math.Sin((exitAngle - entryAngle - 180) * Math.PI / 180);

            return Tuple.Create<double, double>(x, y);
        }

        /// <summary>
        /// Joins the three points as "x y L x y L x y" to follow the M in the template.
        /// </summary>
        private static string GetArrowPointerExit(int entryAngle, int exitAngle, Tuple<double, double> pos)
        {
            Tuple<double, double>[] arrowPointer = GetArrowPointerPositions(entryAngle, exitAngle, pos);
            return string.Format("{0} {1} L {2} {3} L {4} {5}", arrowPointer[0].Item1, arrowPointer[0].Item2, arrowPointer[1].Item1, arrowPointer[1].Item2, arrowPointer[2].Item1, arrowPointer[2].Item2);
        }

        private static string GetArrowPointerUTurn()
        {
            Tuple<double, double>[] arrowPointer = GetArrowUTurnPointerPositions();
            return string.Format("{0} {1} L {2} {3} L {4} {5}", arrowPointer[0].Item1, arrowPointer[0].Item2, arrowPointer[1].Item1, arrowPointer[1].Item2, arrowPointer[2].Item1, arrowPointer[2].Item2);
        }

        /// <summary>
        /// Triangle around the exit end pos: base corners 4 units on each side, perpendicular to
        /// the exit direction, and the tip 8 units ahead. For entry 0, exit 180 and pos (30, 0)
        /// this gives (30, -4), (38, 0), (30, 4).
        /// </summary>
        private static Tuple<double, double>[] GetArrowPointerPositions(int entryAngle, int exitAngle, Tuple<double, double> pos)
        {
            Tuple<double, double>[] result = new Tuple<double, double>[3];
            double x = pos.Item1 + _ARROW_LENGTH_ARROW / 2 * Math.Cos((exitAngle - entryAngle - 180 - 90) * Math.PI / 180);
            double y = pos.Item2 + _ARROW_LENGTH_ARROW / 2 * Math.Sin((exitAngle - entryAngle - 180 - 90) * Math.PI / 180);
            result[0] = Tuple.Create<double, double>(x, y);
            x = pos.Item1 + _ARROW_LENGTH_ARROW * Math.Cos((exitAngle - entryAngle - 180) * Math.PI / 180);
            y = pos.Item2 + _ARROW_LENGTH_ARROW * Math.Sin((exitAngle - entryAngle - 180) * Math.PI / 180);
            result[1] = Tuple.Create<double, double>(x, y);
            x = pos.Item1 + _ARROW_LENGTH_ARROW / 2 * Math.Cos((exitAngle - entryAngle - 180 + 90) * Math.PI / 180);
            y = pos.Item2 + _ARROW_LENGTH_ARROW / 2 * Math.Sin((exitAngle - entryAngle - 180 + 90) * Math.PI / 180);
            result[2] = Tuple.Create<double, double>(x, y);

            return result;
        }

        /// <summary>
        /// Builds the same triangle shape about (10, 10), then mirrors it with patt. In the
        /// right-side branch the relative angle is -180, which gives (10, -14), (2, -10), (10, -6):
        /// a pointer at the U path's end, 10 -10, facing back toward the arm edge.
        /// </summary>
        private static Tuple<double, double>[] GetArrowUTurnPointerPositions()
        {
            int exitAngle = 180, entryAngle = 0, patt = 1;

            if (_IS_DRIVE_RIGHT_SIDE)
            {
                exitAngle = 180;
                entryAngle = 180;
                patt *= -1;
            }

            Tuple<double, double>[] result = new Tuple<double, double>[3];
            double x = _ARROW_LENGTH_EXIT + _ARROW_LENGTH_ARROW / 2 * Math.Cos((exitAngle - entryAngle - 180 - 90) * Math.PI / 180);
            double y = _ARROW_LENGTH_EXIT + _ARROW_LENGTH_ARROW / 2 * Math.Sin((exitAngle - entryAngle - 180 - 90) * Math.PI / 180);
            // patt of -1 moves the points onto negative y, matching the U path bent by "-".
            y *= patt;
            result[0] = Tuple.Create<double, double>(x, y);
            x = _ARROW_LENGTH_EXIT + _ARROW_LENGTH_ARROW * Math.Cos((exitAngle - entryAngle - 180) * Math.PI / 180);
            y = _ARROW_LENGTH_EXIT + _ARROW_LENGTH_ARROW * Math.Sin((exitAngle - entryAngle - 180) * Math.PI / 180);
            y *= patt;
            result[1] = Tuple.Create<double, double>(x, y);
            x = _ARROW_LENGTH_EXIT + _ARROW_LENGTH_ARROW / 2 * Math.Cos((exitAngle - entryAngle - 180 + 90) * Math.PI / 180);
            y = _ARROW_LENGTH_EXIT + _ARROW_LENGTH_ARROW / 2 * Math.Sin((exitAngle - entryAngle - 180 + 90) * Math.PI / 180);
            y *= patt;
            result[2] = Tuple.Create<double, double>(x, y);

            return result;
        }
    }
}
