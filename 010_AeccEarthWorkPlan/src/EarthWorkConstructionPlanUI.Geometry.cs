/*
 * Plan geometry, tolerance and drawing helpers, plus earthwork fill and cut volumes for one grid
 * square. EO_Line, EO_Arc and EO_Point do the plane maths: a line–arc intersection solves a
 * quadratic along the line, then tests each hit's angle against the arc's counter-clockwise
 * start-to-end range, and EO_Arc can be built from a polyline segment's bulge. Point equality,
 * region and sign tests use EO_General's fixed 1e-6 tolerance, while the intersection and angle
 * code uses its own 1e-7 nGeZero. EO_General also grows flat x,y coordinate arrays, draws
 * lightweight polylines in model space and tags or recognises them by two-item XData.
 * EO_Arithmetic turns four corner elevation differences, positive for fill and negative for cut,
 * into volumes, either for the whole square or for two triangles.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using ACAD_COLOR = Autodesk.AutoCAD.Interop.Common.AcColor;

namespace AeccEarthWorkPlan
{
    public partial class EarthWorkConstructionPlanUI
    {
        #region EO_Line Class

        public partial class EO_Line
        {
            /// <summary>
            /// Returns 0, 1 or 2 hits. nIntFlag 1 ignores the segment's ends, 2 ignores the arc's
            /// angular range, and 3 ignores both, so the full line meets the full circle. The
            /// method writes the hits into the fields of oPtInt1 and oPtInt2, so the caller must
            /// pass existing points.
            /// </summary>
            public short IntersetWithArc(EO_Arc oArc, short nIntFlag, ref EO_Point oPtInt1, ref EO_Point oPtInt2)
            {
                short nIntersectCount = 0;
                if (oArc != null)
                {
                    // A point on the line is Start + k·(End − Start). Putting that into |P −
                    // Centre|² = r² gives nD·k² + nE·k + nF = 0. nA and nB are the direction, nC
                    // and nDelta the start relative to the centre, and nT is the discriminant.
                    double nRadius, nX1, nY1, nX, nY, nA, nB, nC, nDelta, nAngle;
                    nRadius = oArc.Radius;
                    nX1 = m_StartPt.x;
                    nX = m_EndPt.x;
                    nY1 = m_StartPt.y;
                    nY = m_EndPt.y;
                    nA = (nX - nX1);
                    nB = (nY - nY1);
                    nC = (nX1 - oArc.CenterPt.x);
                    nDelta = (nY1 - oArc.CenterPt.y);
                    double nD = nA * nA + nB * nB;
                    double nE = 2 * (nA * nC + nB * nDelta);
                    double nF = nC * nC + nDelta * nDelta - nRadius * nRadius;
                    double nT = (nE * nE - 4 * nD * nF);
                    // A negative discriminant means the line misses the circle, and the count
                    // stays 0.
                    if (nT >= 0)
                    {
                        // A discriminant within 1e-7 of zero is taken as a tangent, so only the
                        // single root nK1 is used.
                        if (Math.Abs(nT) < nGeZero) // One intersection point
                        {
                            bool bTan = false;
                            double nK1 = (-nE + System.Math.Sqrt(nT)) / (2 * nD);
                            // The segment covers k in [0, 1], with 1e-7 slack at both ends.
                            bool bK1 = (nK1 > 0 | Math.Abs(nK1) < nGeZero) & (nK1 < 1 | Math.Abs(nK1 - 1) < nGeZero);
                            {
                                // With flag 3 the touching point is accepted without any range
                                // check.
                                if (nIntFlag == 3)
                                {
                                    bTan = true;
                                }
                                else if (nIntFlag == 1 | bK1)
                                {
                                    // In this branch nX holds the y component and nY the x
                                    // component of the unit vector from the centre to the touching
                                    // point, which is the reverse of the two-point branch below.
                                    // Atan2 receives them in (y, x) order.
                                    nX = (nDelta + nB * nK1) / nRadius;
                                    nY = (nC + nA * nK1) / nRadius;
                                    nAngle = Atan2(nX, nY);
                                    // Atan2 only gives (-π/2, π/2), so π is added whenever the x
                                    // component is negative, and a negative result is then moved
                                    // up by 2π. This yields a full 0..2π angle that can be
                                    // compared with the arc's start and end angles.
                                    if (Math.Abs(nAngle) > nGeZero | nY < 0)
                                    {
                                        if (nAngle > 0 & nX < 0 & nY < 0 | nAngle < 0 & nX > 0 & nY < 0 | Math.Abs(nAngle) <= nGeZero & nY < 0)
                                        {
                                            nAngle += PI;
                                        }
                                        if (nAngle < 0)
                                        {
                                            nAngle += 2 * PI;
                                        }
                                    }
                                    if ((nIntFlag == 2) | oArc.IsAngleInArc(nAngle))
                                    {
                                        bTan = true;
                                    }
                                }
                                if (bTan)
                                {
                                    nIntersectCount = 1;
                                    oPtInt1.x = nX1 + nA * nK1;
                                    oPtInt1.y = nY1 + nB * nK1;
                                }
                            }
                        }
                        else // Two intersection points
                        {
                            // Because 2·nD is positive, nK1 (the +√ root) is always the larger k.
                            // When both roots are accepted, oPtInt1 is the hit farther along the
                            // line from StartPt. For example, a line from (-2,0) to (2,0) against
                            // a unit circle at the origin gives nD=16, nE=-16, nF=3 and nT=64, so
                            // k1=0.75 gives (1,0) and k2=0.25 gives (-1,0).
                            double nK1 = (-nE + System.Math.Sqrt(nT)) / (2 * nD);
                            double nK2 = (-nE - System.Math.Sqrt(nT)) / (2 * nD);
                            bool bK1 = (nK1 > 0 | Math.Abs(nK1) < nGeZero) & (nK1 < 1 | Math.Abs(nK1 - 1) < nGeZero);
                            bool bK2 = (nK2 > 0 | Math.Abs(nK2) < nGeZero) & (nK2 < 1 | Math.Abs(nK2 - 1) < nGeZero);
                            // Flag 3 keeps both roots with no segment or arc checks.
                            if (nIntFlag == 3)
                            {
                                nIntersectCount = 2;
                                oPtInt1.x = nX1 + nA * nK1;
                                oPtInt1.y = nY1 + nB * nK1;
                                oPtInt2.x = nX1 + nA * nK2;
                                oPtInt2.y = nY1 + nB * nK2;
                            }
                            else
                            {
                                // Flag 1 skips the segment test. The arc test below still applies
                                // unless the flag is 2.
                                if (nIntFlag == 1 | bK1)
                                {
                                    nY = (nDelta + nB * nK1) / nRadius;
                                    nX = (nC + nA * nK1) / nRadius;
                                    nAngle = Atan2(nY, nX);
                                    // This gives a full 0..2π angle. For the hit (-1,0) in the
                                    // example above, Atan gives 0 and x is negative, so π is added
                                    // and the angle is π. A point at (0,-1) gets -π/2 + 2π = 3π/2.
                                    if (Math.Abs(nAngle) > nGeZero | nX < 0)
                                    {
                                        if (nAngle > 0 & nY < 0 & nX < 0 | nAngle < 0 & nY > 0 & nX < 0 | Math.Abs(nAngle) <= nGeZero & nX < 0)
                                        {
                                            nAngle += PI;
                                        }
                                        if (nAngle < 0)
                                        {
                                            nAngle += 2 * PI;
                                        }
                                    }
                                    if ((nIntFlag == 2) | oArc.IsAngleInArc(nAngle))
                                    {
                                        nIntersectCount++;
                                        oPtInt1.x = nX1 + nA * nK1;
                                        oPtInt1.y = nY1 + nB * nK1;
                                    }
                                }
                                // The second root is tested on its own, so either root, both roots
                                // or neither can be kept.
                                if (nIntFlag == 1 | bK2)
                                {
                                    nY = (nDelta + nB * nK2) / nRadius;
                                    nX = (nC + nA * nK2) / nRadius;
                                    nAngle = Atan2(nY, nX);
                                    if (Math.Abs(nAngle) > nGeZero | nX < 0)
                                    {
                                        if (nAngle > 0 & nY < 0 & nX < 0 | nAngle < 0 & nY > 0 & nX < 0 | Math.Abs(nAngle) <= nGeZero & nX < 0)
                                        {
                                            nAngle += PI;
                                        }
                                        if (nAngle < 0)
                                        {
                                            nAngle += 2 * PI;
                                        }
                                    }
                                    if ((nIntFlag == 2) | oArc.IsAngleInArc(nAngle))
                                    {
                                        nIntersectCount++;
                                        // When the first root was rejected, the second hit goes
                                        // into oPtInt1. This way oPtInt1 is always filled before
                                        // oPtInt2.
                                        if (nIntersectCount == 1)
                                        {
                                            oPtInt1.x = nX1 + nA * nK2;
                                            oPtInt1.y = nY1 + nB * nK2;
                                        }
                                        else
                                        {
                                            oPtInt2.x = nX1 + nA * nK2;
                                            oPtInt2.y = nY1 + nB * nK2;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                return nIntersectCount;
            }

            /// <summary>
            /// Returns the principal arctangent of nY / nX in (-π/2, π/2), and ±π/2 by the sign of
            /// nY when nX is within nGeZero of zero (0 if nY is too). The caller fixes the quadrant.
            /// </summary>
            private double Atan2(double nY, double nX)
            {
                double nAngle = 0;
                if (Math.Abs(nX) > nGeZero)
                {
                    nAngle = System.Math.Atan(nY / nX);
                }
                else if (Math.Abs(nY) > nGeZero)
                {
                    nAngle = nY > 0 ? PI / 2 : -PI / 2;
                }
                return nAngle;
            }
        }

        #endregion

        #region EO_Arc Class

        /// <summary>
        /// An arc given by its centre, its radius and start and end angles in radians. Its range is
        /// swept counter-clockwise from StartAngle to EndAngle and may wrap through 0.
        /// </summary>
        public class EO_Arc
        {
            private const double PI = 3.1415926;
            private const double nGeZero = 0.0000001;

            private EO_Point m_CenterPt;
            private double m_nRadius;
            private double m_nStartAngle;
            private double m_nEndAngle;

            /// <summary>
            /// The centre point is created here because SetValue and FromLWPolyline write into its
            /// fields rather than replace it.
            /// </summary>
            private void Class_Initialize_Renamed()
            {
                m_CenterPt = new EO_Point();
                m_nRadius = 0;
                m_nStartAngle = 0;
                m_nEndAngle = 0;
            }

            public EO_Arc()
            {
                Class_Initialize_Renamed();
            }

            public EO_Point CenterPt
            {
                get { return m_CenterPt; }
                set { m_CenterPt = value; }
            }

            public double Radius
            {
                get { return m_nRadius; }
                set { m_nRadius = value; }
            }

            public double StartAngle
            {
                get { return m_nStartAngle; }
                set { m_nStartAngle = value; }
            }

            public double EndAngle
            {
                get { return m_nEndAngle; }
                set { m_nEndAngle = value; }
            }

            /// <summary>
            /// The centre coordinates are written into the existing centre object. If a point was
            /// assigned through CenterPt, that point changes too.
            /// </summary>
            public void SetValue(double nCenterX, double nCenterY, double nRadius, double nStartAngle, double nEndAngle)
            {
                m_CenterPt.x = nCenterX;
                m_CenterPt.y = nCenterY;
                m_nRadius = nRadius;
                m_nStartAngle = nStartAngle;
                m_nEndAngle = nEndAngle;
            }

            /// <summary>
            /// Bulge is tan(θ/4) for the included angle θ, so θ = 4·atan(|bulge|). The centre lies
            /// a distance H from the chord's midpoint, at right angles to the chord, and R =
            /// (L/2)/sin(θ/2). For example, from (0,0) to (2,0) with bulge 1, θ = π, L = 2, R = 1
            /// and H ≈ 0. The centre is then (1,0), the start angle π and the end angle 0, so the
            /// counter-clockwise range runs below the chord.
            /// </summary>
            public void FromLWPolyline(double nStX, double nStY, double nEndX, double nEndY, double nBulge)
            {
                double nL, nH, nAngleOft;
                var sp = new EO_Point();
                var op2 = new EO_Point();
                var v1 = new EO_Vector();
                var v2 = new EO_Vector();
                // A bulge within 1e-7 of zero is a straight segment, and the arc is left
                // unchanged.
                if (Math.Abs(nBulge) > nGeZero)
                {
                    nAngleOft = Math.Atan(Math.Abs(nBulge)) * 4;
                    nL = Math.Sqrt((nStX - nEndX) * (nStX - nEndX) + (nStY - nEndY) * (nStY - nEndY));
                    // When |bulge| > 1, θ exceeds π and tan(θ/2) is negative. H is then negative,
                    // which puts the centre on the far side of the chord, as an arc longer than a
                    // half circle needs.
                    nH = nL / 2 / Math.Tan(nAngleOft / 2);
                    m_nRadius = nL / 2 / Math.Sin(nAngleOft / 2);
                    sp.SetValue(nStX, nStY);
                    v1.SetValue(nEndX - nStX, nEndY - nStY);
                    double nAng1 = v1.Angle();
                    // A positive bulge turns left from the chord direction to reach the centre,
                    // and a negative bulge turns right.
                    double nAng2 = nAng1 + (nBulge > 0 ? 1 : -1) * (PI / 2);
                    // The chord's midpoint goes into op2, and the centre is then stepped off from
                    // it into m_CenterPt.
                    sp.Polar(nAng1, nL / 2, op2);
                    op2.Polar(nAng2, nH, m_CenterPt);
                    v1.SetValue(nStX - m_CenterPt.x, nStY - m_CenterPt.y);
                    v2.SetValue(nEndX - m_CenterPt.x, nEndY - m_CenterPt.y);
                    // With a negative bulge the segment runs clockwise, so the end point's angle
                    // becomes the start angle. This keeps the stored range counter-clockwise.
                    m_nStartAngle = nBulge > 0 ? v1.Angle() : v2.Angle();
                    m_nEndAngle = nBulge > 0 ? v2.Angle() : v1.Angle();
                    sp = null;
                    op2 = null;
                    v1 = null;
                    v2 = null;
                }
            }

            /// <summary>
            /// Both ends are included within 1e-7. When start ≥ end, the range wraps through 0: for
            /// example, start 3π/2 and end π/2 accept 0.3 and 5.0 but reject 2.0. When start equals
            /// end, the wrap test accepts every angle from 0 to 2π.
            /// </summary>
            public bool IsAngleInArc(double nAngle)
            {
                bool bInArc = false;
                if (m_nStartAngle < m_nEndAngle)
                {
                    if (((nAngle > m_nStartAngle) | Math.Abs(nAngle - m_nStartAngle) < nGeZero) &
                        ((nAngle < m_nEndAngle) | Math.Abs(nAngle - m_nEndAngle) < nGeZero))
                    {
                        bInArc = true;
                    }
                }
                else
                {
                    if ((((nAngle > m_nStartAngle) | Math.Abs(nAngle - m_nStartAngle) < nGeZero) &
                         ((nAngle < 2 * PI) | Math.Abs(nAngle - 2 * PI) < nGeZero)) |
                        (((nAngle > 0) | Math.Abs(nAngle) < nGeZero) &
                         ((nAngle < m_nEndAngle) | Math.Abs(nAngle - m_nEndAngle) < nGeZero)))
                    {
                        bInArc = true;
                    }
                }
                return bInArc;
            }
        }

        #endregion

        #region EO_Point Class

        /// <summary>
        /// A mutable plan point. Equality goes through EO_General.IsEqual, which checks each
        /// coordinate within 1e-6.
        /// </summary>
        public class EO_Point
        {
            private const double PI = 3.1415926;
            private const double nGeZero = 0.0000001;
            private double m_nX, m_nY;

            public double x
            {
                get { return m_nX; }
                set { m_nX = value; }
            }

            public double y
            {
                get { return m_nY; }
                set { m_nY = value; }
            }

            public void SetValue(double nX, double nY)
            {
                m_nX = nX;
                m_nY = nY;
            }

            /// <summary>
            /// The direction to oPoint, counter-clockwise from the x axis, in the range 0..2π. For
            /// example, from (0,0) to (-1,-1), Atan gives π/4, and because dx is negative π is
            /// added, giving 5π/4. Straight up gives π/2 and straight down gives 3π/2.
            /// </summary>
            public double AngleTo(EO_Point oPoint)
            {
                double nAngle = Atan2(oPoint.y - m_nY, oPoint.x - m_nX);
                if (oPoint.x - m_nX < -nGeZero)
                {
                    nAngle += PI;
                }
                if (nAngle < 0)
                {
                    nAngle += 2 * PI;
                }
                return nAngle;
            }

            public double DistanceTo(EO_Point oPoint)
            {
                double nDx = Math.Abs(m_nX - oPoint.x);
                double nDy = Math.Abs(m_nY - oPoint.y);

                return Math.Sqrt(nDx*nDx + nDy*nDy);
            }

            /// <summary>
            /// The point at nAngle and nDistance from this one is written into oPoint. A null
            /// oPoint is ignored and nothing is returned.
            /// </summary>
            public void Polar(double nAngle, double nDistance, EO_Point oPoint)
            {
                if (oPoint != null)
                {
                    oPoint.x = m_nX + nDistance*Math.Cos(nAngle);
                    oPoint.y = m_nY + nDistance*Math.Sin(nAngle);
                }
            }

            public bool IsEqualPt(EO_Point oPoint)
            {
                bool bEqual = false;
                if (EO_General.IsEqual(m_nX, oPoint.x) & EO_General.IsEqual(m_nY, oPoint.y))
                {
                    bEqual = true;
                }
                return bEqual;
            }

            /// <summary>
            /// Same principal-value arctangent as EO_Line.Atan2. AngleTo supplies the quadrant.
            /// </summary>
            private double Atan2(double nY, double nX)
            {
                double nAngle = 0;
                if (Math.Abs(nX) > nGeZero)
                {
                    nAngle = System.Math.Atan(nY/nX);
                }
                else if (Math.Abs(nY) > nGeZero)
                {
                    nAngle = nY > 0 ? PI / 2 : -PI / 2;
                }
                return nAngle;
            }
        }

        #endregion

        #region EO_Geometry Class

        public class EO_Geometry
        {
            /// <summary>
            /// Both coordinates must match within EO_General's 1e-6 tolerance.
            /// </summary>
            public static bool IsSamePoint(double nXA, double nYA, double nXB, double nYB)
            {
                bool bIsSame = false;
                if (EO_General.IsEqual(nXA, nXB) & EO_General.IsEqual(nYA, nYB))
                {
                    bIsSame = true;
                }

                return bIsSame;
            }

            /// <summary>
            /// The two corners may be given in any order, because they are sorted below.
            /// </summary>
            public static bool IsPointInRegion(double nMinX, double nMinY,
                double nMaxX, double nMaxY, double nX, double nY, bool bIncludeBorder)
            {
                double nTemp;
                bool bInr = false;

                //换大小数位置
                if (nMinX > nMaxX)
                {
                    nTemp = nMinX;
                    nMinX = nMaxX;
                    nMaxX = nTemp;
                }

                if (nMinY > nMaxY)
                {
                    nTemp = nMinY;
                    nMinY = nMaxY;
                    nMaxY = nTemp;
                }

                // With bIncludeBorder, a point up to 1e-6 outside an edge still counts as inside.
                // Without it, the point must lie more than 1e-6 inside every edge.
                if (bIncludeBorder)
                {
                    if (EO_General.IsLessThan(nX, nMinX) | EO_General.IsLargerThan(nX, nMaxX) |
                        EO_General.IsLessThan(nY, nMinY) | EO_General.IsLargerThan(nY, nMaxY))
                    {
                        bInr = false;
                    }
                    else
                    {
                        bInr = true;
                    }
                }
                else if (EO_General.IsLargerThan(nX, nMinX) & EO_General.IsLessThan(nX, nMaxX) &
                         EO_General.IsLargerThan(nY, nMinY) & EO_General.IsLessThan(nY, nMaxY))
                {
                    bInr = true;
                }
                else
                {
                    bInr = false;
                }

                return bInr;
            }

            /// <summary>
            /// arPoint is a flat x0,y0,x1,y1,… array, the layout AddPoint builds. arBounding
            /// receives minX, maxX, minY, maxY at indexes 0 to 3, so it needs at least four slots.
            /// </summary>
            public static bool GetBoundingBox(double[] arPoint, ref double[] arBounding)
            {
                bool bd = false;
                int i;
                double nMinX = 0, nMinY = 0, nMaxX = 0, nMaxY = 0;
                // UBound is Length − 1. The loop therefore steps over every pair whose y still
                // lies inside the array: four values give i = 0 and 2.
                var nCount = (short) Microsoft.VisualBasic.Information.UBound(arPoint);

                for (i = 0; i <= nCount - 1; i += 2)
                {
                    if (i == 0)
                    {
                        nMinX = arPoint[i];
                        nMaxX = arPoint[i];
                        nMinY = arPoint[i + 1];
                        nMaxY = arPoint[i + 1];
                    }
                    else
                    {
                        nMinX = nMinX < arPoint[i] ? nMinX : arPoint[i];
                        nMaxX = nMaxX > arPoint[i] ? nMaxX : arPoint[i];
                        nMinY = nMinY < arPoint[i + 1] ? nMinY : arPoint[i + 1];
                        nMaxY = nMaxY > arPoint[i + 1] ? nMaxY : arPoint[i + 1];
                    }
                }

                // An empty array (UBound −1) or a single value (UBound 0) returns false and leaves
                // arBounding untouched.
                if (nCount > 0)
                {
                    bd = true;
                    arBounding[0] = nMinX;
                    arBounding[1] = nMaxX;
                    arBounding[2] = nMinY;
                    arBounding[3] = nMaxY;
                }
                return bd;
            }
        }

        #endregion

        #region EO_General Class

        public class EO_General
        {
            public int ReportsHH_hWnd;

            /// <summary>
            /// HH_HELP_CONTEXT is the HtmlHelp command that opens a topic by numeric context id.
            /// The IDH_ values are such ids, passed as dwData.
            /// </summary>
            public const short HH_HELP_CONTEXT = 15;
            public const short IDH_CREATERPT_POINTLIST = 1000;
            public const short IDH_CREATERPT_POINTOFFSET = 1001;
            public const short IDH_CREATERPT_ALIGNSTAINC = 1002;
            public const short IDH_CREATERPT_ALIGNZQTABLE = 1003;
            public const short IDH_CREATERPT_ALIGNSTAEQA = 1004;
            public const short IDH_CREATERPT_PROFILESTAINC = 1005;
            public const short IDH_CREATERPT_PROFILETABLE = 1006;
            public const short IDH_EARTHWORKCONSTRUCT = 1007;
            public const short IDH_ALIGNSECTIONDATAIN = 1008;
            public const short IDH_ALIGNSECTIONDATAOUT = 1009;


            /// <summary>
            /// The ANSI HtmlHelp entry point of the Windows HTML Help control. hwndCaller is the
            /// owner window, and pszFile is the help file path.
            /// </summary>
            [DllImport("hhctrl.ocx", EntryPoint = "HtmlHelpA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            public static extern int ReportsHtmlHelp(int hwndCaller, string pszFile, int uCommand, int dwData);

            /// <summary>
            /// Static initialisers run before the class's static fields are first used, so
            /// EWPApplication's document is read at that point. g_oSetting supplies the XData
            /// application name and entity-name prefix shared by SetXData and IsThisEntity.
            /// </summary>
            private static AcadDocument thisDrawing = (AcadDocument) EWPApplication.AeccXDocument;
            private static EO_Setting g_oSetting = new EO_Setting();

            /// <summary>
            /// Absolute tolerance of 1e-6, regardless of magnitude.
            /// </summary>
            public static bool IsEqual(double nVal1, double nVal2)
            {
                bool bEqual = false;
                if (Math.Abs(nVal2 - nVal1) < 0.000001)
                {
                    bEqual = true;
                }
                return bEqual;
            }
            /// <summary>
            /// A difference of exactly 1e-6 gives false here and also false from IsEqual.
            /// </summary>
            public static bool IsNotEqual(double nVal1, double nVal2)
            {
                bool bNotEqual = false;
                if (Math.Abs(nVal2 - nVal1) > 0.000001)
                {
                    bNotEqual = true;
                }
                return bNotEqual;
            }
            /// <summary>
            /// True only when nVal1 exceeds nVal2 by more than 1e-6. IsLessThan mirrors it.
            /// </summary>
            public static bool IsLargerThan(double nVal1, double nVal2)
            {
                bool bLarger = false;
                if (nVal1 - nVal2 > 0.000001)
                {
                    bLarger = true;
                }
                return bLarger;
            }
            public static bool IsLessThan(double nVal1, double nVal2)
            {
                bool bLarger = false;
                if (nVal2 - nVal1 > 0.000001)
                {
                    bLarger = true;
                }
                return bLarger;
            }
            /// <summary>
            /// The bounds may come in either order. Both ends are excluded, together with anything
            /// within 1e-6 of them. For example, IsBetween(5, 10, 0) swaps the bounds to 0 and 10
            /// and returns true.
            /// </summary>
            public static bool IsBetween(double nVal, double nVal1, double nVal2)
            {
                if (nVal1 - nVal2 > 0.000001)
                {
                    double nTemp;
                    nTemp = nVal1;
                    nVal1 = nVal2;
                    nVal2 = nTemp;
                }
                bool bIsBet;
                if (IsLargerThan(nVal, nVal1) & IsLessThan(nVal, nVal2))
                {
                    bIsBet = true;
                }
                else
                {
                    bIsBet = false;
                }
                return bIsBet;
            }

            /// <summary>
            /// Decimal places are clamped to the range 0..10. For 2 the pattern is "#0.00", so
            /// FormatDouble(3.14159, 2) gives "3.14" and 0.5 with 0 places gives "1". The decimal
            /// separator follows the current culture.
            /// </summary>
            public static string FormatDouble(double nDouble, int nNumber)
            {
                int i;

                string sFormat;

                sFormat = "#0";
                if (nNumber < 0)
                {
                    nNumber = 0;
                }
                else if (nNumber > 10)
                {
                    nNumber = 10;
                }

                for (i = 1; i <= nNumber; i++)
                {
                    if (i == 1)
                    {
                        sFormat = sFormat + ".0";
                    }
                    else
                    {
                        sFormat = sFormat + "0";
                    }
                }

                return nDouble.ToString(sFormat);
            }

            /// <summary>
            /// The array is grown by one element, keeping its old values. nCount must equal the
            /// current length on entry, and it is returned incremented.
            /// </summary>
            public static void AddDouble(ref double[] arDblArray, ref int nCount, double newDbl)
            {
                nCount = nCount + 1;
                arDblArray = (double[]) Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(
                    (Array) arDblArray, new double[nCount]);
                arDblArray[nCount - 1] = newDbl;
            }

            /// <summary>
            /// One x,y pair is appended to a flat coordinate array, the layout read by
            /// GetBoundingBox and by AddLightWeightPolyline. nCount counts values, not points, so
            /// it grows by 2.
            /// </summary>
            public static void AddPoint(ref double[] arPoint, ref int nCount, double nX, double nY)
            {
                nCount = nCount + 2;
                arPoint = (double[]) Microsoft.VisualBasic.CompilerServices.Utils.CopyArray((Array) arPoint,
                    new double[nCount]);
                arPoint[nCount - 2] = nX;
                arPoint[nCount - 1] = nY;
            }

            /// <summary>
            /// A lightweight polyline is added to the active document's model space from flat x,y
            /// points. It gets the given elevation and layer and takes its colour from the layer.
            /// It is then tagged with XData so that IsThisEntity can recognise it later.
            /// </summary>
            public static AcadLWPolyline AddGridLine(object points, double nElev, string sLayerName, string sEntName)
            {
                AcadLWPolyline oPolyline;
                AcadEntity oEntity;

                oPolyline = ((IAcadModelSpace)(((IAcadDocument)EWPApplication.AeccXApplication.ActiveDocument).ModelSpace)).AddLightWeightPolyline(points);
                oPolyline.Elevation = nElev;
                oPolyline.Layer = sLayerName;
                oPolyline.color = ACAD_COLOR.acByLayer;
                oEntity = (AcadEntity) oPolyline;
                SetXData(ref oEntity, sEntName);

                return (AcadLWPolyline) oEntity;
            }

            /// <summary>
            /// Two XData items are written: DXF group code 1001 holds the registered application
            /// name, and 1000 holds a string made of the setting's prefix plus sEntName.
            /// </summary>
            public static void SetXData(ref AcadEntity oEntity, string sEntName)
            {
                object vXDataType, vXDataValue;
                short[] nXDataType = new short[2];
                object[] sXDataValue = new object[2];
                nXDataType[0] = 1001;
                sXDataValue[0] = g_oSetting.XDataOutName0;
                nXDataType[1] = 1000;
                sXDataValue[1] = g_oSetting.XDataOutName1 + sEntName;
                vXDataType = nXDataType;
                vXDataValue = sXDataValue;
                oEntity.SetXData(vXDataType, vXDataValue);
            }

            /// <summary>
            /// This matches the two-item layout written by SetXData. With bAll, any entity whose
            /// string starts with the prefix, compared case-insensitively, is accepted. Otherwise
            /// the string must equal the prefix plus sEntName exactly.
            /// </summary>
            public static bool IsThisEntity(ref AcadEntity oEntity, string sEntName, bool bAll)
            {
                bool bIs = false;
                object vDataType = default, vDataValue;
                string[] arDataValue = new string[2];
                int nSub1, nSub2;
                string sXDataOutName0 = g_oSetting.XDataOutName0;
                string sXDataOutName1 = g_oSetting.XDataOutName1;
                oEntity.GetXData("", out vDataType, out vDataValue);
                var arDataType = (short[])vDataType;
                // Entities without XData, or with fewer than two values, make these accesses
                // throw, and the method then returns false.
                try
                {
                    arDataValue[0] = ((object[]) vDataValue)[0].ToString();
                    arDataValue[1] = ((object[]) vDataValue)[1].ToString();
                }
                catch (SystemException)
                {
                    return bIs;
                }
                nSub1 = Microsoft.VisualBasic.Information.UBound(arDataValue);
                nSub2 = Microsoft.VisualBasic.Information.UBound(arDataType);
                // arDataValue always has two slots, so this requires the entity to carry exactly
                // two XData items.
                if (nSub1 == nSub2 & nSub1 >= 1)
                {
                    var b1 = (arDataType[0] == 1001);
                    var b2 = (arDataType[1] == 1000);
                    var b3 = (arDataValue[0] == sXDataOutName0);
                    bool b4 = bAll ?
                        Microsoft.VisualBasic.Strings.InStr(arDataValue[1], sXDataOutName1, Microsoft.VisualBasic.CompareMethod.Text) == 1 :
                        arDataValue[1] == sXDataOutName1 + sEntName;
                    if (b1 & b2 & b3 & b4)
                    {
                        bIs = true;
                    }
                }
                return bIs;
            }

            /// <summary>
            /// An in-place quicksort that partitions around the value at the middle index. Passing
            /// -2 for iLeft or iRight means the array's lower or upper bound, so QuickSort(ref a,
            /// -2, -2) sorts the whole array.
            /// </summary>
            public static void QuickSort(ref double[] varArray, int iLeft, int iRight)
            {
                int i, j;
                double x;

                if (iLeft == -2)
                {
                    iLeft = Microsoft.VisualBasic.Information.LBound(varArray);
                }
                if (iRight == -2)
                {
                    iRight = Microsoft.VisualBasic.Information.UBound(varArray);
                }

                // Ranges of zero or one element end the recursion.
                if (iLeft < iRight)
                {
                    int iMidPt = (iLeft + iRight) / 2;
                    x = varArray[iMidPt];
                    i = iLeft;
                    j = iRight;
                    while (true)
                    {
                        while (varArray[i] < x) i = i + 1;
                        while (varArray[j] > x) j = j - 1;
                        if (i <= j)
                        {
                            SwapElements(ref varArray, ref i, ref j);
                            i = i + 1;
                            j = j - 1;
                        }

                        if (i > j)
                    break;
                    }

                    // Both sides are always sorted. The index comparison only chooses which one is
                    // recursed into first.
                    if (j <= iMidPt)
                    {
                        QuickSort(ref varArray, iLeft, j);
                        QuickSort(ref varArray, i, iRight);
                    }
                    else
                    {
                        QuickSort(ref varArray, i, iRight);
                        QuickSort(ref varArray, iLeft, j);
                    }
                }
            }

            public static void SwapElements(ref double[] varItems, ref int iItem1, ref int iItem2)
            {
                // This procedure moves two array elements

                double varTemp = varItems[iItem2];
                varItems[iItem2] = varItems[iItem1];
                varItems[iItem1] = varTemp;
            }
        }

        #endregion

        #region EO_Arithmetic Class

        /// <summary>
        /// Volumes for one grid square from corner height differences held at indexes 1 to 4; index
        /// 0 is not read. A non-negative corner counts as fill. Area times mean height gives the
        /// volume.
        /// </summary>
        public class EO_Arithmetic
        {
            public static void FourPrismNearArithmetic(double nXSpace, double nYSpace, double[] arElev,
                ref double nFillVolume, ref double nCutVolume)
            {
                int nArea;
                int i;
                double nP1 = 0;
                double nP2 = 0, nL4 = 0, nL1 = 0;

                // The area is truncated to a whole number: 10.5 by 10.5 gives 110, not 110.25.
                nArea = (int) (nXSpace * nYSpace);
                // The formula is chosen by how many corners are zero or above. Zero is counted as
                // fill with no tolerance.
                switch (numTF(arElev))
                {
                    // All corners are negative, so the volume is all cut: area times the mean of
                    // the heights, made positive.
                    case 0:
                        nFillVolume = 0;
                        nCutVolume = nArea *
                                     -(arElev[1] + arElev[2] + arElev[3] + arElev[4])/4;
                        break;
                    // With one non-negative corner, the first such corner is nL1, TF1 picks nP2,
                    // and corners 5−i and 5−TF1(i) give nL4 and nP1. For i = 1 these are corners
                    // 3, 4 and 2.
                    case 1:
                        for (i = 1; i <= 4; i++)
                        {
                            if (arElev[i] >= 0)
                            {
                                nL1 = arElev[i];
                                nP2 = System.Math.Abs(arElev[TF1(i)]);
                                nL4 = System.Math.Abs(arElev[5 - i]);
                                nP1 = System.Math.Abs(arElev[5 - TF1(i)]);
                                break;
                            }
                        }

                        // Example: area 100 with heights (1,−1,−1,−1). Fill = 100·1³/(6·2·2) ≈
                        // 4.17, and cut = 100·(2+1+2−1)/6 + 4.17 ≈ 70.83.
                        nFillVolume = ((nArea)*(System.Math.Pow(nL1, 3))/
                                       (6*(nL4 + nL1)*(nP1 + nL1)));
                        nCutVolume = (((nArea)*(2*nL4 + nP2 + 2*nP1 - nL1)/6) + nFillVolume);

                        break;
                    // With two non-negative corners, the loop looks for an adjacent pair 1-2, 2-3
                    // or 3-4. It does not stop early, so the last matching pair wins. nP2 and nL4
                    // come from the other two corners: for i = 1 they are 4 and 3, for i = 2 they
                    // are 1 and 4, and for i = 3 they are 2 and 1.
                    case 2:
                        for (i = 1; i <= 3; i++)
                        {
                            if (arElev[i] >= 0 & arElev[i + 1] >= 0)
                            {
                                nP1 = arElev[i];
                                nL1 = arElev[i + 1];
                                nP2 = System.Math.Abs(arElev[TF2(i)]);
                                nL4 = System.Math.Abs(arElev[10 - i - i - 1 - TF2(i)]);
                            }
                        }

                        // If no pair 1-2, 2-3 or 3-4 matched, all four values are still 0. Corners
                        // 4 and 1 are then taken as the pair, with 3 and 2 as the others.
                        if ((nL4 == nP2) && (nP2 == nP1) && (nP1 == nL1) && (nL1 == 0))
                        {
                            nP1 = arElev[4];
                            nL1 = arElev[1];
                            nP2 = System.Math.Abs(arElev[3]);
                            nL4 = System.Math.Abs(arElev[2]);
                        }

                        // Example: area 100 with heights (1,1,−1,−1) matches i = 1, so nP1 = nL1 =
                        // nP2 = nL4 = 1. Fill = 25·(0.5 + 0.5) = 25, and cut is also 25.
                        nFillVolume = ((nArea)*((System.Math.Pow(nP1, 2)/(nP2 + nP1)) + (System.Math.Pow(nL1, 2)/(nL4 + nL1)))/4);
                        nCutVolume = ((nArea)*((System.Math.Pow(nL4, 2)/(nL4 + nL1)) + (System.Math.Pow(nP2, 2)/(nP2 + nP1)))/4);
                        break;
                    // Three non-negative corners are the mirror of case 1. Heights are negated so
                    // that the single cut corner can be handled as the lone positive one, and the
                    // cut and fill formulas are swapped.
                    case 3:
                        for (i = 1; i <= 4; i++)
                        {
                            // This writes into the caller's array. Every corner up to and
                            // including the first one that is zero or negative stays negated after
                            // return.
                            arElev[i] = -arElev[i];
                            if (arElev[i] >= 0)
                            {
                                nL1 = System.Math.Abs(arElev[i]);
                                nP2 = System.Math.Abs(arElev[TF1(i)]);
                                nL4 = System.Math.Abs(arElev[5 - i]);
                                nP1 = System.Math.Abs(arElev[5 - TF1(i)]);
                                break;
                            }
                        }

                        nCutVolume = ((nArea)*(System.Math.Pow(nL1, 3))/
                                      (6*(nL4 + nL1)*(nP1 + nL1)));
                        nFillVolume = (((nArea)*(2*nL4 + nP2 + 2*nP1 - nL1)/6) + nCutVolume);
                        break;
                    // All corners are non-negative, so the volume is all fill: area times the mean
                    // height.
                    case 4:
                        nCutVolume = 0;
                        nFillVolume = (nArea)*(arElev[1] + arElev[2] + arElev[3] + arElev[4])/4;
                        break;
                }
            }

            /// <summary>
            /// The square of side nSpace is split into two triangles: nNearFlag 1 splits along the
            /// 2–4 diagonal, 2 along the 1–3 diagonal, and 3 averages both splits. Any other flag
            /// leaves the outputs unchanged.
            /// </summary>
            public static void ThreePrismNearArithmetic(double nSpace, double[] arElev, int nNearFlag,
                ref double nFillVolume, ref double nCutVolume)
            {
                double nFV1 = 0, nCV1 = 0, nFV2 = 0, nCV2 = 0;

                if (nNearFlag == 1 | nNearFlag == 2)
                {
                    ThreePrismNearArithmeticCal(nSpace, arElev, nNearFlag, ref nFillVolume, ref nCutVolume);
                }
                else if (nNearFlag == 3)
                {
                    ThreePrismNearArithmeticCal(nSpace, arElev, 1, ref nFV1, ref nCV1);
                    ThreePrismNearArithmeticCal(nSpace, arElev, 2, ref nFV2, ref nCV2);
                    nFillVolume = (nFV1 + nFV2)/2;
                    nCutVolume = (nCV1 + nCV2)/2;
                }
            }

            /// <summary>
            /// The work happens only when arElev has indexes 0 to 4. Each triangle is copied into
            /// indexes 1 to 3 of a four-slot array, and index 0 stays unused.
            /// </summary>
            private static void ThreePrismNearArithmeticCal(double nSpace, double[] arElev, int nNearFlag,
                ref double nFillVolume, ref double nCutVolume)
            {
                short nSub;
                double nFV1 = 0, nCV1 = 0, nFV2 = 0, nCV2 = 0;
                var arE1 = new double[4];
                var arE2 = new double[4];

                nSub = (short)Microsoft.VisualBasic.Information.UBound(arElev);
                if (nSub == 4)
                {
                    // Flag 1 builds triangles (1,2,4) and (2,3,4). Flag 2 builds (1,3,4) and
                    // (1,2,3).
                    if (nNearFlag == 1)
                    {
                        arE2[1] = arElev[1];
                        arE2[2] = arElev[2];
                        arE2[3] = arElev[4];
                        arE1[1] = arElev[2];
                        arE1[2] = arElev[3];
                        arE1[3] = arElev[4];
                    }
                    else if (nNearFlag == 2)
                    {
                        arE2[1] = arElev[1];
                        arE2[2] = arElev[3];
                        arE2[3] = arElev[4];
                        arE1[1] = arElev[1];
                        arE1[2] = arElev[2];
                        arE1[3] = arElev[3];
                    }

                    // Each triangle adds only to its own side. A triangle that is all fill leaves
                    // its cut at the 0 set above.
                    ThreePrismNearArithmeticSub(nSpace, arE2, ref nFV1, ref nCV1);
                    ThreePrismNearArithmeticSub(nSpace, arE1, ref nFV2, ref nCV2);
                    nFillVolume = nFV1 + nFV2;
                    nCutVolume = nCV1 + nCV2;
                }
            }

            /// <summary>
            /// Each triangle has area nSpace²/2, so an all-fill or all-cut triangle holds area ×
            /// mean height = nSpace²·(h1+h2+h3)/6. For example, side 10 with heights 1, 2 and 3
            /// gives 100.
            /// </summary>
            private static void ThreePrismNearArithmeticSub(double nSpace, double[] arElev, ref double nFillVolume, ref double nCutVolume)
            {
                short nSub;
                double nH1 = 0, nH2 = 0, nH3 = 0;
                double nVolume;
                short nFlag = 0;

                nSub = (short)Microsoft.VisualBasic.Information.UBound(arElev);
                if (nSub == 3)
                {
                    GetParameter(arElev, ref nH1, ref nH2, ref nH3, ref nFlag);
                    // A triangle whose corner is within 1e-6 of zero matches none of
                    // GetParameter's cases. nFlag then stays 0, and the triangle adds nothing.
                    if (nFlag == 1 | nFlag == -1)
                    {
                        nVolume = System.Math.Abs(nSpace*nSpace*(nH1 + nH2 + nH3)/6);

                        if (nFlag == 1)
                        {
                            nFillVolume = nVolume;
                        }
                        else if (nFlag == -1)
                        {
                            nCutVolume = nVolume;
                        }
                    }
                    else if (nFlag == 2 | nFlag == -2)
                    {
                        // nH3 is the lone corner whose sign differs from the other two. nV1 is the
                        // small wedge at that corner, and nV2 is the rest of the triangle.
                        // Example: side 10 with heights (−1,1,1) gives nV1 = 100/6·1/(2·2) ≈ 4.17
                        // and nV2 = 100/6·(0.25 − 1 + 1 + 1) ≈ 20.83.
                        double nV1 = System.Math.Abs(nSpace*nSpace/6*nH3*nH3*nH3/((nH1 + nH3)*(nH2 + nH3)));
                        double nV2 = System.Math.Abs(nSpace*nSpace/6*
                                                      (nH3*nH3*nH3/((nH1 + nH3)*(nH2 + nH3)) - nH3 + nH2 + nH1));
                        // Flag 2 means the lone corner is cut, so the large part is fill. Flag −2
                        // reverses this.
                        if (nFlag == 2)
                        {
                            nFillVolume = nV2;
                            nCutVolume = nV1;
                        }
                        else if (nFlag == -2)
                        {
                            nFillVolume = nV1;
                            nCutVolume = nV2;
                        }
                    }
                }
            }

            /// <summary>
            /// All three same sign gives flag 1 (fill) or −1 (cut). Otherwise the corner with the
            /// odd sign is placed in nH3: flag 2 when it is negative and −2 when it is positive.
            /// The signs are checked with the 1e-6 tolerance.
            /// </summary>
            private static void GetParameter(double[] arElev, ref double nH1, ref double nH2, ref double nH3, ref short nFlag)
            {
                double nTemp1, nTemp2, nTemp3;

                nTemp1 = arElev[1];
                nTemp2 = arElev[2];
                nTemp3 = arElev[3];

                if (EO_General.IsLargerThan(nTemp1, 0) & EO_General.IsLargerThan(nTemp2, 0) &
                    EO_General.IsLargerThan(nTemp3, 0))
                {
                    nH1 = nTemp1;
                    nH2 = nTemp2;
                    nH3 = nTemp3;
                    nFlag = 1;
                }
                else if (EO_General.IsLessThan(nTemp1, 0) & EO_General.IsLessThan(nTemp2, 0) &
                         EO_General.IsLessThan(nTemp3, 0))
                {
                    nH1 = nTemp1;
                    nH2 = nTemp2;
                    nH3 = nTemp3;
                    nFlag = -1;
                }
                else if (EO_General.IsLessThan(nTemp1, 0) & EO_General.IsLargerThan(nTemp2, 0) &
                         EO_General.IsLargerThan(nTemp3, 0))
                {
                    nH1 = nTemp3;
                    nH2 = nTemp2;
                    nH3 = nTemp1;
                    nFlag = 2;
                }
                else if (EO_General.IsLessThan(nTemp2, 0) & EO_General.IsLargerThan(nTemp1, 0) &
                         EO_General.IsLargerThan(nTemp3, 0))
                {
                    nH1 = nTemp1;
                    nH2 = nTemp3;
                    nH3 = nTemp2;
                    nFlag = 2;
                }
                else if (EO_General.IsLessThan(nTemp3, 0) & EO_General.IsLargerThan(nTemp1, 0) &
                         EO_General.IsLargerThan(nTemp2, 0))
                {
                    nH1 = nTemp1;
                    nH2 = nTemp2;
                    nH3 = nTemp3;
                    nFlag = 2;
                }
                else if (EO_General.IsLargerThan(nTemp1, 0) & EO_General.IsLessThan(nTemp2, 0) &
                         EO_General.IsLessThan(nTemp3, 0))
                {
                    nH1 = nTemp3;
                    nH2 = nTemp2;
                    nH3 = nTemp1;
                    nFlag = -2;
                }
                else if (EO_General.IsLargerThan(nTemp2, 0) & EO_General.IsLessThan(nTemp1, 0) &
                         EO_General.IsLessThan(nTemp3, 0))
                {
                    nH1 = nTemp1;
                    nH2 = nTemp3;
                    nH3 = nTemp2;
                    nFlag = -2;
                }
                else if (EO_General.IsLargerThan(nTemp3, 0) & EO_General.IsLessThan(nTemp1, 0) &
                         EO_General.IsLessThan(nTemp2, 0))
                {
                    nH1 = nTemp1;
                    nH2 = nTemp2;
                    nH3 = nTemp3;
                    nFlag = -2;
                }
                // Only magnitudes are returned. The sign survives in nFlag alone.
                nH1 = System.Math.Abs(nH1);
                nH2 = System.Math.Abs(nH2);
                nH3 = System.Math.Abs(nH3);
            }

            /// <summary>
            /// Counts corners 1 to 4 that are zero or above, using an exact comparison. Index 0 is
            /// ignored.
            /// </summary>
            public static short numTF(double[] varH)
            {
                short numTF = 0;
                numTF = 0;
                for (short i = 1; i <= 4; i++)
                {
                    if (varH[i] >= 0)
                    {
                        numTF += 1;
                    }
                }
                return numTF;
            }

            /// <summary>
            /// Any index outside 1..4 gives 0.
            /// </summary>
            public static short TF1(int i)
            {
                // Change some constants with this : 3 4 1 2
                short TF1 = 0;
                switch (i)
                {
                    case 1:
                        TF1 = 3;
                        break;
                    case 2:
                        TF1 = 4;
                        break;
                    case 3:
                        TF1 = 1;
                        break;
                    case 4:
                        TF1 = 2;
                        break;
                }
                return TF1;
            }

            /// <summary>
            /// Any index other than 1, 2 or 3 gives 0.
            /// </summary>
            public static short TF2(int i)
            {
                //Here are the rules:
                //þ 1 ---> 4
                //þ 2 ---> 1
                //þ 3 ---> 2
                short TF2 = 0;

                switch (i)
                {
                    case 1:
                        TF2 = 4;
                        break;
                    case 2:
                        TF2 = 1;
                        break;
                    case 3:
                        TF2 = 2;
                        break;
                }
                return TF2;
            }
        }

        #endregion
    }
}
