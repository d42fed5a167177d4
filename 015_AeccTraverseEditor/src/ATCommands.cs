/*
 * Runs a self-check of the Utilities parsing helpers inside AutoCAD. TestFunction clears the
 * shared _hasErrors flag and refuses to run unless Utilities.IsQaFlagsEqToOne holds. It then sets
 * precision and calls each Test method in a fixed order. Each test feeds literal strings to one
 * Utilities parser, passes the combined expected condition to DebugAssert and logs the case
 * through WriteLog. DebugAssert prints each failure, with the calling method and line, to the
 * active document's editor and sets _hasErrors. The finally block in TestFunction reads that flag
 * to decide whether to print OK. Two angle tests force the DecimalDMS setting on and restore it
 * when they finish.
 */
using System;
using System.Diagnostics;
using System.IO;
using Autodesk.AutoCAD.ApplicationServices;
using AeccTraverseEditor.Properties;
using ACAD = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace AeccTraverseEditor
{
    /// <summary>
    /// All members are static, and the tests share one failure flag, so a run's outcome is whatever
    /// _hasErrors holds when the finally block of TestFunction executes.
    /// </summary>
    public class ATCommands
    {
        /// <summary>
        /// This is readonly and false, so WriteLog returns at once and no case reaches the log
        /// file; the per-case WriteLog lines only produce output if this is set to true.
        /// </summary>
        private static readonly bool _showLog = false;
        /// <summary>
        /// Path.GetTempPath returns a path ending in a directory separator, so plain concatenation
        /// places the log file directly in the user's temp folder.
        /// </summary>
        private static readonly string _logFile = Path.GetTempPath() + "AeccTraverseEditorLog.txt";
        /// <summary>
        /// Shared pass/fail state. It is cleared at the start of TestFunction, set by DebugAssert
        /// on any failed check and by the QA-flag refusal, and read in the finally block so that OK
        /// is printed only when nothing set it.
        /// </summary>
        private static bool _hasErrors = false;

        /// <summary>
        /// Entry point for the whole suite. Every message goes to the editor of the document that
        /// is active when it runs, so it relies on a document being open.
        /// </summary>
        public static void TestFunction()
        {
            // Cleared first because the flag is static and would otherwise carry a failure from an
            // earlier run into this run's final report.
            _hasErrors = false;

            try
            {
                // The tests run only when the QA flag check passes; otherwise only the refusal
                // message is printed.
                if (!Utilities.IsQaFlagsEqToOne())
                {
                    // Set here so that the finally block does not print OK right after the refusal
                    // message.
                    _hasErrors = true;
                    Document document = ACAD.DocumentManager.MdiActiveDocument;
                    document.Editor.WriteMessage("!! This command is innser use only. !!");
                    // This return still passes through finally, which sees _hasErrors set and
                    // stays silent.
                    return;
                }

                // Called once before any test, so every check below runs with the precision it
                // sets.
                Utilities.SetPrecision();
                // The tests run in this fixed order. A failed check does not stop its own test or
                // the later ones, so one run can print several failure lines.
                TestIsPointNumber();
                TestIncrementString();
                // This test and TestGetAngleFromString change the shared DecimalDMS setting and
                // put it back at their end, so later tests see the user's value again.
                TestGetDeltaAngleFromString();
                TestGetAngleFromString();
                TestGetDistanceFromString();
                // The unit-suffix distances are checked for exact values here;
                // TestGetDistanceFromString just before only checks that they parse.
                TestGetDistanceFromString_For_DrawingSettings();
                // The two point-pair tests feed identical input strings to the distance parser and
                // the angle parser, so their cases can be read side by side.
                TestGetDistanceFromString_CogoPoints();
                TestGetAngleFromString_CogoPoints();
            }

            catch
            {
            }

            finally
            {
                // OK is printed only when the QA gate passed and no assertion failed. An exception
                // caught by the empty catch ends the remaining tests early, and this block still
                // runs.
                if (!_hasErrors)
                {
                    Document document = ACAD.DocumentManager.MdiActiveDocument;
                    document.Editor.WriteMessage("OK");
                }
            }
        }

        /// <summary>
        /// Records one check: it does nothing on true, and on false it sets the shared flag and
        /// prints where the check was made. Callers pass the whole expected condition, such as rtn
        /// == true &amp;&amp; dist.EqualsTo(...), as one bool, so the message cannot tell which
        /// part of it failed.
        /// </summary>
        public static void DebugAssert(bool rtn)
        {
            if (!rtn)
            {
                _hasErrors = true;
                // Frame 1 is the caller, the test method that made the failing check, not
                // DebugAssert itself. The true argument asks for file and line data, which reads
                // as 0 when no symbol file is present.
                StackFrame stackFrame = new StackFrame(1, true);

                // The message ends with a newline so that successive failures print on separate
                // editor lines.
                string str = $"!! TraverseEditor test fail at method:{stackFrame.GetMethod()}, line:{stackFrame.GetFileLineNumber()} {Environment.NewLine}";

                Document document = ACAD.DocumentManager.MdiActiveDocument;
                document.Editor.WriteMessage(str);
            }
        }

        /// <summary>
        /// Checks distances between two point references joined by three dots, where either end may
        /// be pN or a bare number, and pairs used inside arithmetic. The expected values depend on
        /// stored point positions: every pairing used here among 1, 2, 5, 7, p1 and p2 gives the
        /// square root of 2, p0 to p01 gives 1, and p0 to p20 gives 2.
        /// </summary>
        public static void TestGetDistanceFromString_CogoPoints()
        {
            WriteLog("TestGettDistanceFromString_CogoPoints");

            // dist is an out argument, so each call must overwrite it, and each logged value comes
            // from the current case.
            double dist = 0;
            string str = string.Empty;
            bool rtn = true;

            // A lone point reference with no separator must be rejected.
            str = "p0";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == false);
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            // The separator and point syntax must be exact. p00...p01, a four-dot separator and a
            // two-dot separator are all rejected, although p0...p01 further down is accepted.
            str = "p00...p01";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == false);
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            str = "p1....p0";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == false);
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            str = "p1..p0";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == false);
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            // A malformed reference on either side rejects the whole string. 1...20 is also
            // expected to fail, unlike p0...p20 below.
            str = "1...p3d0";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == false);
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            str = "1...20";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == false);
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            // Bare numbers and p-prefixed numbers can be mixed on either side; these four pairings
            // all expect the square root of 2, 1.4142135623731.
            str = "2...5";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(1.4142135623731));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            str = "p1...p2";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(1.4142135623731));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            str = "p1...5";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(1.4142135623731));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            str = "2...p2";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(1.4142135623731));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            // Reversing the ends leaves the length unchanged, so the swapped pairs expect the same
            // value. The angle test below shows the direction flipping for these same pairs.
            str = "5...2";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(1.4142135623731));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            str = "p2...p1";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(1.4142135623731));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            str = "5...p1";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(1.4142135623731));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            str = "p2...2";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(1.4142135623731));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            // p1...7 has the same expected length as p1...p2; the angle test gives it a different
            // direction.
            str = "p1...7";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(1.4142135623731));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            // p0...p01 is accepted and expects 1.0, a value the arithmetic cases below reuse.
            str = "p0...p01";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(1.0));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            // p0...p20 is accepted with a distance of 2, although the bare form 1...20 above is
            // rejected.
            str = "p0...p20";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(2.0));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            // A point pair acts as a single operand inside arithmetic: 120 - (1 + 30) = 89.
            str = "120-(p0...p01+30)";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(89.0));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            // Two pairs in one expression: 90 - (1.41421356 + 1.41421356) = 87.1715728752538, so
            // p0...p1 is also expected to measure the square root of 2.
            str = "90-(p1...p2+p0...p1)";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(87.1715728752538));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");
        }

        /// <summary>
        /// Sends the point-pair strings from the distance test to the angle parser. Plain pairs
        /// must return a direction in radians, typed eBearing; pairs inside arithmetic must return
        /// a course-angle result.
        /// </summary>
        public static void TestGetAngleFromString_CogoPoints()
        {
            WriteLog("TestGetAngleFromString_CogoPoints");

            // angle and angleType are ref arguments that carry over from case to case, so each
            // positive expectation must be met by the current call, not by a value left from the
            // previous one.
            double angle = 0;
            AngleType angleType = AngleType.eUnknown;
            string str = string.Empty;
            bool rtn = true;

            str = "p0";
            // The rejections mirror the distance test case for case.
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == false);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");
            str = "p00...p01";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == false);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");
            str = "p1....p0";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == false);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");
            str = "p1..p0";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == false);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "1...p3d0";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == false);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");
            str = "1...20";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == false);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // These four pairings expect π/4, 45 degrees, the same pairings that gave the square
            // root of 2 as a distance.
            str = "2...5";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(0.785398163397448) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "p1...p2";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(0.785398163397448) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "p1...5";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(0.785398163397448) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "2...p2";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(0.785398163397448) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // Reversing the pairs adds half a turn: π/4 + π = 5π/4 = 3.92699081698724.
            str = "5...2";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(3.92699081698724) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "p2...p1";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(3.92699081698724) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "5...p1";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(3.92699081698724) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "p2...2";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(3.92699081698724) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // p1...7 has the same length as p1...p2 but expects 7π/4 = 5.49778714378214, that is
            // 315 degrees.
            str = "p1...7";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(5.49778714378214) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // When a pair sits inside an arithmetic expression, the angle parser is expected to
            // return 0 with type eCourseAngleRight rather than a bearing.
            str = "120-(p0...p01+30)";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(0.0) && angleType == AngleType.eCourseAngleRight);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "90-(p1...p2+p0...p1)";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(0.0) && angleType == AngleType.eCourseAngleRight);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");
        }

        /// <summary>
        /// Checks angle-change strings with DecimalDMS on: numbers read as degrees.minutesseconds,
        /// signed values, quadrant bearings, L and R prefixes, and offsets added with plus or
        /// minus. Results are in radians, and bearings are counted counterclockwise from east.
        /// </summary>
        public static void TestGetDeltaAngleFromString()
        {
            // The user's value is saved so it can be put back at the end. The expected values
            // below hold only with the setting forced to true.
            bool _default_DecimalDMS = Settings.Default.Option_Default_DecimalDMS;
            Settings.Default.Option_Default_DecimalDMS = true;

            WriteLog("TestGetDeltaAngleFromString");

            double deltaAngle = 0;
            bool rtn = true;
            string str = string.Empty;

            // With DecimalDMS on, 15.123456 reads as 15°12'34.56", which is 15.2096 degrees and
            // 0.26545759791133 radians.
            str = "15.123456";
            rtn = Utilities.GetDeltaAngleFromString(str, ref deltaAngle);
            DebugAssert(rtn && deltaAngle.EqualsTo(0.265457597911330));
            WriteLog($"{str} | {rtn.BoolToString()} | {deltaAngle}");

            str = "-15.123456";
            rtn = Utilities.GetDeltaAngleFromString(str, ref deltaAngle);
            DebugAssert(rtn == true && deltaAngle.EqualsTo(-0.265457597911330));
            WriteLog($"{str} | {rtn.BoolToString()} | {deltaAngle}");

            // An integer has no fractional part, so -15 is simply -15 degrees, -0.261799387799149.
            str = "-15";
            rtn = Utilities.GetDeltaAngleFromString(str, ref deltaAngle);
            DebugAssert(rtn == true && deltaAngle.EqualsTo(-0.261799387799149));
            WriteLog($"{str} | {rtn.BoolToString()} | {deltaAngle}");

            // 13.3 reads as 13°30', which is 13.5 degrees; 13.5 - 34 = -20.5 degrees =
            // -0.357792496658838.
            str = "13.3-34";
            rtn = Utilities.GetDeltaAngleFromString(str, ref deltaAngle);
            DebugAssert(rtn == true && deltaAngle.EqualsTo(-0.357792496658838));
            WriteLog($"{str} | {rtn.BoolToString()} | {deltaAngle}");

            // Spaces around the operator are allowed: -13.5 - 34 = -47.5 degrees =
            // -0.829031394697306.
            str = "-13.3 - 34";
            rtn = Utilities.GetDeltaAngleFromString(str, ref deltaAngle);
            DebugAssert(rtn == true && deltaAngle.EqualsTo(-0.829031394697306));
            WriteLog($"{str} | {rtn.BoolToString()} | {deltaAngle}");

            // A quadrant bearing is converted to an angle counterclockwise from east: S30.123456E
            // = 270 + 30.2096 = 300.2096 degrees = 5.23964596609517.
            str = "S30.123456E";
            rtn = Utilities.GetDeltaAngleFromString(str, ref deltaAngle);
            DebugAssert(rtn == true && deltaAngle.EqualsTo(5.23964596609517));
            WriteLog($"{str} | {rtn.BoolToString()} | {deltaAngle}");

            // A bare direction letter is accepted, and E is the zero direction.
            str = "E";
            rtn = Utilities.GetDeltaAngleFromString(str, ref deltaAngle);
            DebugAssert(rtn == true && deltaAngle.EqualsTo(0));
            WriteLog($"{str} | {rtn.BoolToString()} | {deltaAngle}");

            // S30W = 270 - 30 = 240 degrees = 4.18879020478639.
            str = "S30W";
            rtn = Utilities.GetDeltaAngleFromString(str, ref deltaAngle);
            DebugAssert(rtn == true && deltaAngle.EqualsTo(4.18879020478639));
            WriteLog($"{str} | {rtn.BoolToString()} | {deltaAngle}");

            // Adding to a bearing turns it clockwise, which lowers the counterclockwise angle: 240
            // - 20 = 220 degrees. The next case, S50W, gives the same value.
            str = "S30W + 20";
            rtn = Utilities.GetDeltaAngleFromString(str, ref deltaAngle);
            DebugAssert(rtn == true && deltaAngle.EqualsTo(3.83972435438753));
            WriteLog($"{str} | {rtn.BoolToString()} | {deltaAngle}");

            str = "S50W";
            rtn = Utilities.GetDeltaAngleFromString(str, ref deltaAngle);
            DebugAssert(rtn == true && deltaAngle.EqualsTo(3.83972435438753));
            WriteLog($"{str} | {rtn.BoolToString()} | {deltaAngle}");

            // Subtracting turns the other way: 240 + 20 = 260 degrees, which equals S10W on the
            // next case.
            str = "S30W - 20";
            rtn = Utilities.GetDeltaAngleFromString(str, ref deltaAngle);
            DebugAssert(rtn == true && deltaAngle.EqualsTo(4.53785605518526));
            WriteLog($"{str} | {rtn.BoolToString()} | {deltaAngle}");

            str = "S10W";
            rtn = Utilities.GetDeltaAngleFromString(str, ref deltaAngle);
            DebugAssert(rtn == true && deltaAngle.EqualsTo(4.53785605518526));
            WriteLog($"{str} | {rtn.BoolToString()} | {deltaAngle}");

            // In the north-east quadrant, N40E = 90 - 40 = 50 degrees. N30E + 10 gives 60 - 10 =
            // 50, matching the clockwise rule.
            str = "N40E";
            rtn = Utilities.GetDeltaAngleFromString(str, ref deltaAngle);
            DebugAssert(rtn == true && deltaAngle.EqualsTo(0.872664625997165));
            WriteLog($"{str} | {rtn.BoolToString()} | {deltaAngle}");

            str = "N30E + 10";
            rtn = Utilities.GetDeltaAngleFromString(str, ref deltaAngle);
            DebugAssert(rtn == true && deltaAngle.EqualsTo(0.872664625997165));
            WriteLog($"{str} | {rtn.BoolToString()} | {deltaAngle}");

            // N20E = 70 degrees = 1.22173047639603, and N30E - 10 = 60 + 10 = 70 as well.
            str = "N20E";
            rtn = Utilities.GetDeltaAngleFromString(str, ref deltaAngle);
            DebugAssert(rtn == true && deltaAngle.EqualsTo(1.22173047639603));
            WriteLog($"{str} | {rtn.BoolToString()} | {deltaAngle}");

            str = "N30E - 10";
            rtn = Utilities.GetDeltaAngleFromString(str, ref deltaAngle);
            DebugAssert(rtn == true && deltaAngle.EqualsTo(1.22173047639603));
            WriteLog($"{str} | {rtn.BoolToString()} | {deltaAngle}");

            // A leading space and full degree, minute and second symbols are accepted:
            // N30°12'34.56"E = 90 - 30.2096 = 59.7904 degrees = 1.04353934108442.
            str = " N30°12'34.56\"E";
            rtn = Utilities.GetDeltaAngleFromString(str, ref deltaAngle);
            DebugAssert(rtn == true && deltaAngle.EqualsTo(1.04353934108442));
            WriteLog($"{str} | {rtn.BoolToString()} | {deltaAngle}");

            // L keeps the angle as given: 30.2096 degrees = 0.527256985710479.
            str = " L30°12'34.56\"";
            rtn = Utilities.GetDeltaAngleFromString(str, ref deltaAngle);
            DebugAssert(rtn == true && deltaAngle.EqualsTo(0.527256985710479));
            WriteLog($"{str} | {rtn.BoolToString()} | {deltaAngle}");

            // R takes the complement to a full turn, and a leading minus negates it: -(360 -
            // 30.2096) = -329.7904 degrees = -5.75592832146911.
            str = " -R30°12'34.56\"";
            rtn = Utilities.GetDeltaAngleFromString(str, ref deltaAngle);
            DebugAssert(rtn == true && deltaAngle.EqualsTo(-5.75592832146911));
            WriteLog($"{str} | {rtn.BoolToString()} | {deltaAngle}");

            // -L160.123456 = -160.2096 degrees; the integer form -L160 below gives exactly -160
            // degrees, -2.79252680319093.
            str = "-L160.123456";
            rtn = Utilities.GetDeltaAngleFromString(str, ref deltaAngle);
            DebugAssert(rtn == true && deltaAngle.EqualsTo(-2.79618501330311));
            WriteLog($"{str} | {rtn.BoolToString()} | {deltaAngle}");

            str = "-L160";
            rtn = Utilities.GetDeltaAngleFromString(str, ref deltaAngle);
            DebugAssert(rtn == true && deltaAngle.EqualsTo(-2.79252680319093));
            WriteLog($"{str} | {rtn.BoolToString()} | {deltaAngle}");

            // -R30 = -(360 - 30) = -330 degrees = -5.75958653158129.
            str = "-R30";
            rtn = Utilities.GetDeltaAngleFromString(str, ref deltaAngle);
            DebugAssert(rtn == true && deltaAngle.EqualsTo(-5.75958653158129));
            WriteLog($"{str} | {rtn.BoolToString()} | {deltaAngle}");

            // A sign after the R prefix, or two sign characters before it, must be rejected.
            // deltaAngle held about -5.76 from the previous case, so the expectation of 0 requires
            // the method to reset its output when it fails.
            str = "-R+30";
            rtn = Utilities.GetDeltaAngleFromString(str, ref deltaAngle);
            DebugAssert(rtn == false && deltaAngle.EqualsTo(0));
            WriteLog($"{str} | {rtn.BoolToString()} | {deltaAngle}");

            str = "-=R+30";
            rtn = Utilities.GetDeltaAngleFromString(str, ref deltaAngle);
            DebugAssert(rtn == false && deltaAngle.EqualsTo(0));
            WriteLog($"{str} | {rtn.BoolToString()} | {deltaAngle}");

            str = "-+R+30";
            rtn = Utilities.GetDeltaAngleFromString(str, ref deltaAngle);
            DebugAssert(rtn == false && deltaAngle.EqualsTo(0));
            WriteLog($"{str} | {rtn.BoolToString()} | {deltaAngle}");

            str = "+R+30";
            rtn = Utilities.GetDeltaAngleFromString(str, ref deltaAngle);
            DebugAssert(rtn == false && deltaAngle.EqualsTo(0));
            WriteLog($"{str} | {rtn.BoolToString()} | {deltaAngle}");

            // Puts back the value saved at the start, so later tests and the user see their own
            // setting.
            Settings.Default.Option_Default_DecimalDMS = _default_DecimalDMS;
        }

        /// <summary>
        /// Checks that the unit letters L, R, M, C and V convert their number before the arithmetic
        /// runs. The expected values imply these factors: L 0.66, R 16.5, M 3.28083989501312, C 66
        /// and V about 2.7777778.
        /// </summary>
        public static void TestGetDistanceFromString_For_DrawingSettings()
        {
            WriteLog("TestGetDistanceFromString_For_DrawingSettings");

            double dist = 0;
            bool rtn = true;
            string str = string.Empty;

            // 100 × 0.66 = 66.
            str = "100L";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(66));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            // A leading minus applies to the converted value: -100.1 × 16.5 = -1651.65.
            str = "-100.1R";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(-1651.65));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            // -100 × 3.28083989501312 = -328.083989501312.
            str = "-100M";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(-328.083989501312));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            // 100 × 66 = 6600.
            str = "100C";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(6600.0));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            // -36.362 × 2.7777778 ≈ -101.005555555556.
            str = "-36.362V";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(-101.005555555556));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            // Only the lettered term is converted, and a bare number is taken as is: 66 + 34 =
            // 100.
            str = "100L + 34";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(100.0));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            // 77 - 1651.65 - 34 + 23 × 66 = 77 - 1651.65 - 34 + 1518 = -90.65. The expected value
            // carries floating-point rounding in its last digit.
            str = "77-100.1R-34+23C";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(-90.6500000000001));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            // Parentheses group converted terms: (-328.083989501312 - 45.4) + 899 =
            // 525.516010498688.
            str = "(-100M-45.4)+899";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(525.516010498688));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            // -123 - 6600 + 328.083989501312 = -6394.91601049869.
            str = "-123-100C+100M";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(-6394.91601049869));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            // Two V terms in one string: -101.005555555556 - 345 - 33.3333333333333 =
            // -479.338888888889.
            str = "-36.362V-345-12V";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(-479.338888888889));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");
        }

        /// <summary>
        /// Checks the general syntax of the distance parser: which operators and characters are
        /// accepted, balanced parentheses, signs and chains of plus and minus. The unit strings at
        /// the end assert success only; their values are checked in
        /// TestGetDistanceFromString_For_DrawingSettings.
        /// </summary>
        public static void TestGetDistanceFromString()
        {
            WriteLog("TestGetDistanceFromString");

            double dist = 0;
            bool rtn = true;
            string str = string.Empty;

            // Multiplication and division are accepted. Only the success flag is checked here, not
            // the result.
            str = "15 * 4";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true);
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            str = "15 / 4";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true);
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            // A letter that is not a unit suffix, here D or d, makes the whole string fail.
            str = "15 + 4 + D";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == false);
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            str = "15d + 4 + D";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == false);
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            // Characters such as @, ! and ^, and a leading * with no left operand, must all be
            // rejected.
            str = "1@5d + 4 + D";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == false);
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            str = "!1";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == false);
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            str = "^1";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == false);
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            str = "*1";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == false);
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            // Unbalanced parentheses fail, both when a closing one is missing entirely and when
            // one of two is missing.
            str = "(1 + 98";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == false);
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            str = "((1 + 98 )";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == false);
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            // A signed decimal is expected back unchanged as a distance, with no degree-minute
            // reading applied.
            str = "-15.123456";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(-15.123456));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            str = "-15";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(-15.000000));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            // A leading plus is accepted: +15 gives 15.
            str = "+15";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(15.000000));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            str = "15";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(15));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            // 12 - 15.123456 = -3.123456.
            str = "12-15.123456";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(-3.123456));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            // Evaluated left to right: -4 - 15.123456 + 34 = 14.876544.
            str = "-4-15.123456+34";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(14.876544));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            // 343 - 15.123456 - 34 + 45 = 338.876544.
            str = "343-15.123456-34+45";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true && dist.EqualsTo(338.876544));
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            // Success-only checks of the unit strings; the converted values are not compared here.
            str = "100L";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true);
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            str = "-100.1R";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true);
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            str = "-100M";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true);
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            str = "100C";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true);
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            str = "-36.362V";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true);
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            str = "100L + 34";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true);
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            str = "77-100.1R-34+23C";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true);
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            str = "(-100M-45.4)+899";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true);
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            str = "-123-100C+100M";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true);
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");

            str = "-36.362V-345-12V";
            rtn = Utilities.GetDistanceFromString(str, out dist);
            DebugAssert(rtn == true);
            WriteLog($"{str} | {rtn.BoolToString()} | {dist}");
        }

        /// <summary>
        /// Checks the general angle parser with DecimalDMS forced on. Besides the value in radians
        /// it checks the type. Plain numbers give eCourseAngleRight, the q..x quadrant form and
        /// N/S/E/W bearings give eBearing, and L or R prefixes give eDeflectionAngleLeft or
        /// eDeflectionAngleRight.
        /// </summary>
        public static void TestGetAngleFromString()
        {
            // Saved here and restored at the end, as in TestGetDeltaAngleFromString.
            bool _default_DecimalDMS = Settings.Default.Option_Default_DecimalDMS;
            Settings.Default.Option_Default_DecimalDMS = true;

            WriteLog("TestGetAngleFromString");

            double angle = 0;
            AngleType angleType = AngleType.eUnknown;
            bool rtn = true;
            string str = string.Empty;

            // -20..30 expects -20 degrees typed eCourseAngleRight, while -1..30 below is read as a
            // negated bearing.
            str = "-20..30";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(-0.349065850398866) && angleType == AngleType.eCourseAngleRight);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // 0..30 expects 30 degrees and 5..30 expects 60 degrees, both typed eBearing.
            str = "0..30";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(0.523598775598299) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "5..30";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(1.047197551196598) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // A minus before the quadrant negates the bearing: -1..30 = -(90 - 30) = -60 degrees.
            str = "-1..30";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(-1.047197551196598) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // Quadrant 1 expects 90 - x degrees: 1..0 gives 90, 1..90 gives 0 and 1..120 gives
            // -30.
            str = "1..0";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(1.570796326794897) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "1..90";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(0) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "1..120";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(-0.523598775598299) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // Whole turns are removed from the quadrant angle: 1..3600 gives 90 - 0 = 90 degrees,
            // and 1..361 gives 90 - 1 = 89 degrees.
            str = "1..3600";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(1.570796326794897) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "1..361";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(1.55334303427495) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // Quadrant 2 adds to 270. 2..361 = 270 + 1 = 271 degrees, while 2..181 = 270 + 181 =
            // 451 degrees is expected without reduction.
            str = "2..361";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(4.729842272904629) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "2..181";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(7.87143492649443) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // Quadrant 3 subtracts from 270: 3..180 gives 90 degrees and 3..181 gives 89.
            str = "3..180";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(1.570796326794897) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "3..181";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(1.55334303427495) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "1..30";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(1.047197551196598) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // A negative quadrant angle must be rejected.
            str = "1..-30";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == false);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // 2..30 = 270 + 30 = 300 degrees, and 2..0 below gives 270.
            str = "2..30";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(5.23598775598299) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "2..0";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(4.712388980384690) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "2..30";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(5.23598775598299) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // Offsets on a bearing turn it clockwise, as in the delta-angle test: 300 - 30 = 270
            // degrees.
            str = "2..30 + 30";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(4.712388980384690) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // Each offset's sign is inverted when applied: 300 + 30 - 4000 = -3670, which is 290
            // degrees once whole turns are added (5.06145483078355).
            str = "2..30 - 30 + 4000";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(5.06145483078355) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // A plain number minus a parenthesized bearing expression is typed eCourseAngleRight,
            // not eBearing.
            str = "12-(2..30 - 30)";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(-4.502949470145366) && angleType == AngleType.eCourseAngleRight);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // 300 + 30 - 67 = 263 degrees = 4.59021593274509.
            str = "2..30 - 30 + 67";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(4.590215932745090) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // 300 + 300 = 600 degrees and, below, 300 + 180 = 480 degrees are expected as is,
            // above a full turn.
            str = "2..30 - 300";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(10.471975511965977) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "2..30 - 180";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(8.377580409572782) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "2..30 - 1233480.098";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(7.333388703199779) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // A plain number is a course angle: 90 degrees = π/2.
            str = "90";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(1.570796326794897) && angleType == AngleType.eCourseAngleRight);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "15.123456";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(0.265457597911330) && angleType == AngleType.eCourseAngleRight);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // The DMS reading applies to the first term and the offset is whole degrees: 15.2096 +
            // 10 = 25.2096 degrees = 0.439990523110763.
            str = "15.123456 + 10";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(0.439990523110763) && angleType == AngleType.eCourseAngleRight);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "-15.123456";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(-0.265457597911330) && angleType == AngleType.eCourseAngleRight);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // -15.2096 + 20 = 4.7904 degrees, and below, -15.2096 - 50 = -65.2096 degrees.
            str = "-15.123456 + 20";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(0.083608252487536) && angleType == AngleType.eCourseAngleRight);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "-15.123456 - 50";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(-1.138122223908489) && angleType == AngleType.eCourseAngleRight);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // N30E = 90 - 30 = 60 degrees = π/3.
            str = "N30E";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(1.047197551196598) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // The DMS decimal also applies inside a bearing: S30.123456W = 270 - 30.2096 =
            // 239.7904 degrees.
            str = "S30.123456W";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(4.18513199467421) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "S30°12'34.56\"E";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(5.23964596609517) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // Bare cardinal letters: N is +π/2, S is -π/2 rather than 3π/2, W is π and E is 0.
            str = "N";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(1.570796326794897) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "S";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(-1.570796326794897) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "W";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(3.141592653589793) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "E";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(0) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // -L30 = -30 degrees, typed eDeflectionAngleLeft.
            str = "-L30";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(-0.523598775598299) && angleType == AngleType.eDeflectionAngleLeft);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // R160 = 360 - 160 = 200 degrees, typed eDeflectionAngleRight.
            str = "R160";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(3.490658503988660) && angleType == AngleType.eDeflectionAngleRight);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "-L160.123456";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(-2.79618501330311) && angleType == AngleType.eDeflectionAngleLeft);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // R30.123456 = 360 - 30.2096 = 329.7904 degrees.
            str = "R30.123456";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(5.755928321469110) && angleType == AngleType.eDeflectionAngleRight);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "L30°12'34.56\"";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(0.527256985710479) && angleType == AngleType.eDeflectionAngleLeft);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // A leading minus negates the right complement written with symbols: -329.7904
            // degrees.
            str = "-R30°12'34.56\"";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(-5.755928321469110) && angleType == AngleType.eDeflectionAngleRight);

            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // The same bearing-with-offset cases as the delta-angle test, now also requiring the
            // eBearing type.
            str = "S30W";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(4.18879020478639) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "S30W + 20";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(3.83972435438753) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "S50W";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(3.83972435438753) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "S30W - 20";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(4.53785605518526) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "S10W";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(4.53785605518526) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "N40E";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(0.872664625997165) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "N30E + 10";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(0.872664625997165) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "N20E";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(1.221730476396030) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "N30E - 10";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(1.221730476396030) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // North-west: N40W = 90 + 40 = 130 degrees. N30W - 10 = 120 + 10 = 130, and N30W + 10
            // = 120 - 10 = 110, which is N20W.
            str = "N40W";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(2.268928027592628) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "N30W - 10";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(2.268928027592628) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "N20W";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(1.919862177193763) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            str = "N30W + 10";
            rtn = Utilities.GetAngleFromString(str, ref angle, ref angleType);
            DebugAssert(rtn == true && angle.EqualsTo(1.919862177193763) && angleType == AngleType.eBearing);
            WriteLog($"{rtn.BoolToString()} | {str} | {angle} | {angleType.AngleTypeToString()}");

            // Restores the DecimalDMS value saved at the start.
            Settings.Default.Option_Default_DecimalDMS = _default_DecimalDMS;
        }

        /// <summary>
        /// Checks point-number parsing. A positive whole number, with optional leading zeros or a
        /// plus sign, passes and comes back through num; zero, negatives, decimals, letters and
        /// embedded spaces fail.
        /// </summary>
        public static void TestIsPointNumber()
        {
            // An out argument must be assigned by the method; the first check expects 0 after "0"
            // is rejected, replacing the 9999 set here.
            uint num = 9999;
            bool rtn = Utilities.IsPointNumber("0", out num);
            DebugAssert(rtn == false && num == 0);

            rtn = Utilities.IsPointNumber("-10", out num);
            DebugAssert(rtn == false);

            rtn = Utilities.IsPointNumber("1.1", out num);
            DebugAssert(rtn == false);

            rtn = Utilities.IsPointNumber("1.1.1", out num);
            DebugAssert(rtn == false);

            rtn = Utilities.IsPointNumber("-1.1", out num);
            DebugAssert(rtn == false);

            rtn = Utilities.IsPointNumber("0d1.1", out num);
            DebugAssert(rtn == false);

            rtn = Utilities.IsPointNumber("sadf11", out num);
            DebugAssert(rtn == false);

            rtn = Utilities.IsPointNumber("1 1", out num);
            DebugAssert(rtn == false);

            rtn = Utilities.IsPointNumber("0 1", out num);
            DebugAssert(rtn == false);

            // The accepted forms come last; each must also return the parsed value.
            rtn = Utilities.IsPointNumber("10", out num);
            DebugAssert(rtn == true && num == 10);

            rtn = Utilities.IsPointNumber("101", out num);
            DebugAssert(rtn == true && num == 101);

            // Leading zeros are dropped from the value: 010 gives 10.
            rtn = Utilities.IsPointNumber("010", out num);
            DebugAssert(rtn == true && num == 10);

            rtn = Utilities.IsPointNumber("+10", out num);
            DebugAssert(rtn == true && num == 10);
        }

        /// <summary>
        /// Checks the string incrementer. It increases the last run of digits and keeps the rest of
        /// the text, keeps zero padding and widens on carry. A string with no digits, and the
        /// strings 0 and 00, return an empty string.
        /// </summary>
        public static void TestIncrementString()
        {
            // No digits at all: the empty result signals that nothing can be incremented.
            string str = "kkd";
            string newStr = Utilities.IncrementString(str);

            DebugAssert(newStr == string.Empty);

            // The digit-only strings 0 and 00 are expected to give an empty string, unlike .0.
            // below.
            str = "0";
            newStr = Utilities.IncrementString(str);

            DebugAssert(newStr == string.Empty);

            str = "00";
            newStr = Utilities.IncrementString(str);

            DebugAssert(newStr == string.Empty);

            str = "-kkd";
            newStr = Utilities.IncrementString(str);

            DebugAssert(newStr == string.Empty);

            str = "+kkd";
            newStr = Utilities.IncrementString(str);

            DebugAssert(newStr == string.Empty);

            // Dots and signs alone do not count as digits, so these also return empty.
            str = "kkd.";
            newStr = Utilities.IncrementString(str);

            DebugAssert(newStr == string.Empty);

            str = ".kkd";
            newStr = Utilities.IncrementString(str);

            DebugAssert(newStr == string.Empty);

            str = ".";
            newStr = Utilities.IncrementString(str);

            DebugAssert(newStr == string.Empty);

            str = "..";
            newStr = Utilities.IncrementString(str);

            DebugAssert(newStr == string.Empty);

            // Surrounding punctuation is kept: .1. becomes .2., and -1. becomes -2., the minus not
            // being treated as a sign.
            str = ".1.";
            newStr = Utilities.IncrementString(str);

            DebugAssert(newStr == ".2.");

            str = ".0.";
            newStr = Utilities.IncrementString(str);

            DebugAssert(newStr == ".1.");

            str = "-1.";
            newStr = Utilities.IncrementString(str);

            DebugAssert(newStr == "-2.");

            str = "a(1).";
            newStr = Utilities.IncrementString(str);

            DebugAssert(newStr == "a(2).");

            str = "a(1";
            newStr = Utilities.IncrementString(str);

            DebugAssert(newStr == "a(2");

            str = "a(1234";
            newStr = Utilities.IncrementString(str);

            DebugAssert(newStr == "a(1235");

            // Carry widens the number in place: 99 becomes 100.
            str = "a(99";
            newStr = Utilities.IncrementString(str);

            DebugAssert(newStr == "a(100");

            // Only the last digit run changes: in a(1 345 the 1 stays and 345 becomes 346, and
            // 1.1.1 becomes 1.1.2.
            str = "a(1 345";
            newStr = Utilities.IncrementString(str);

            DebugAssert(newStr == "a(1 346");

            str = "1.1.1";
            newStr = Utilities.IncrementString(str);

            DebugAssert(newStr == "1.1.2");

            str = "kkk - 3";
            newStr = Utilities.IncrementString(str);

            DebugAssert(newStr == "kkk - 4");

            str = "kkk - 13";
            newStr = Utilities.IncrementString(str);

            DebugAssert(newStr == "kkk - 14");

            // Text after the last digits is kept: kkk - 9 - becomes kkk - 10 -.
            str = "kkk - 9 -";
            newStr = Utilities.IncrementString(str);

            DebugAssert(newStr == "kkk - 10 -");

            str = "d 70 dfl - 23";
            newStr = Utilities.IncrementString(str);

            DebugAssert(newStr == "d 70 dfl - 24");

            // Earlier digits, including the decimal 0.08, are left alone; only the last run
            // changes, from 1223 to 1224.
            str = "d 70 d0.08fl - .1223 -.iu";
            newStr = Utilities.IncrementString(str);

            DebugAssert(newStr == "d 70 d0.08fl - .1224 -.iu");

            // Zero padding is kept: 000 becomes 001, while 99 becomes 100.
            str = "00 -000";
            newStr = Utilities.IncrementString(str);

            DebugAssert(newStr == "00 -001");

            str = "00 -99";
            newStr = Utilities.IncrementString(str);

            DebugAssert(newStr == "00 -100");
        }

        /// <summary>
        /// Appends one line to the temp log file, opening and closing the file on each call. Any
        /// I/O error is swallowed, so logging cannot stop a test run.
        /// </summary>
        internal static void WriteLog(string str)
        {
            // With _showLog false, every call ends here.
            if (!_showLog)
                return;

            try
            {
                string dirName = Path.GetDirectoryName(_logFile);

                // Creates the folder when it is missing, before the file is opened.
                if (!Directory.Exists(dirName))
                    Directory.CreateDirectory(dirName);

                // FileMode.Append creates the file if absent and writes at its end, so lines from
                // successive runs accumulate.
                FileStream fileStream = new FileStream(_logFile, FileMode.Append, FileAccess.Write);
                StreamWriter streamWriter = new StreamWriter((Stream)fileStream);

                string text = str;
                streamWriter.WriteLine(text);
                // Closing the writer flushes the line; the underlying stream is closed after it.
                streamWriter.Close();
                fileStream.Close();
            }
            catch
            {
            }
        }
    }
}
