using System;

namespace AeccEarthWorkPlan
{
    public partial class EarthWorkConstructionPlanUI
    {
        private const double PI = 3.1415926;
        private const double nGeZero = 0.0000001;

        /// <summary>A plan segment from StartPt to EndPt; a bulge other than 0 makes it an arc (as in a polyline).</summary>
        public partial class EO_Line
        {
            private EO_Point m_StartPt = new EO_Point();
            private EO_Point m_EndPt = new EO_Point();

            public EO_Point StartPt
            {
                get { return m_StartPt; }
                set { m_StartPt = value; }
            }

            public EO_Point EndPt
            {
                get { return m_EndPt; }
                set { m_EndPt = value; }
            }

            public double Bulge { get; set; }

            public void SetValue(double nStX, double nStY, double nEndX, double nEndY)
            {
                m_StartPt.SetValue(nStX, nStY);
                m_EndPt.SetValue(nEndX, nEndY);
            }

            /// <summary>Swaps the ends (and the sense of a bulge).</summary>
            public void Reverse()
            {
                var start = m_StartPt;
                m_StartPt = m_EndPt;
                m_EndPt = start;
                Bulge = -Bulge;
            }

            /// <summary>The same two ends, in either order.</summary>
            public bool IsEqualLine(EO_Line oLine)
            {
                return (m_StartPt.IsEqualPt(oLine.StartPt) && m_EndPt.IsEqualPt(oLine.EndPt))
                    || (m_StartPt.IsEqualPt(oLine.EndPt) && m_EndPt.IsEqualPt(oLine.StartPt));
            }

            /// <summary>
            /// How oLine continues this line: 0 when it starts at this line's end, 1 when it ends
            /// there (it must be reversed to follow on), -1 when it does not touch the end.
            /// </summary>
            public short NeighbourRelation(EO_Line oLine)
            {
                if (m_EndPt.IsEqualPt(oLine.StartPt))
                    return 0;
                if (m_EndPt.IsEqualPt(oLine.EndPt))
                    return 1;
                return -1;
            }

            /// <summary>
            /// Intersects with another line. nIntFlag 1 ignores this line's limits, 2 the other's,
            /// 3 both; any other value keeps both. Parallel lines give false.
            /// </summary>
            public bool IntersetWithLine(EO_Line oLine, short nIntFlag, ref EO_Point oPtInt)
            {
                double dx1 = m_EndPt.x - m_StartPt.x, dy1 = m_EndPt.y - m_StartPt.y;
                double dx2 = oLine.EndPt.x - oLine.StartPt.x, dy2 = oLine.EndPt.y - oLine.StartPt.y;
                double det = dx1 * dy2 - dy1 * dx2;
                if (Math.Abs(det) < nGeZero)
                    return false;
                double ex = oLine.StartPt.x - m_StartPt.x, ey = oLine.StartPt.y - m_StartPt.y;
                double k1 = (ex * dy2 - ey * dx2) / det;
                double k2 = (ex * dy1 - ey * dx1) / det;
                bool inThis = (k1 > 0 || Math.Abs(k1) < nGeZero) && (k1 < 1 || Math.Abs(k1 - 1) < nGeZero);
                bool inOther = (k2 > 0 || Math.Abs(k2) < nGeZero) && (k2 < 1 || Math.Abs(k2 - 1) < nGeZero);
                if ((nIntFlag == 1 || nIntFlag == 3 || inThis) && (nIntFlag == 2 || nIntFlag == 3 || inOther))
                {
                    if (oPtInt == null)
                        oPtInt = new EO_Point();
                    oPtInt.SetValue(m_StartPt.x + k1 * dx1, m_StartPt.y + k1 * dy1);
                    return true;
                }
                return false;
            }
        }

        /// <summary>A plan vector.</summary>
        public class EO_Vector
        {
            public double x { get; set; }
            public double y { get; set; }

            public void SetValue(double nX, double nY)
            {
                x = nX;
                y = nY;
            }

            /// <summary>Its direction from the x axis, counter-clockwise, from 0 up to 2π.</summary>
            public double Angle()
            {
                double angle = Math.Atan2(y, x);
                return angle < 0 ? angle + 2 * Math.PI : angle;
            }
        }
    }
}
