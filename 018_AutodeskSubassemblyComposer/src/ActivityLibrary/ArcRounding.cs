/*
 * Supplies the arc variant of the rounding rule: GeneralRounding.Execute calls this override,
 * which hands its corner, neighbour points and settings to GeometryUtility.GetRoundingArc.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.Collections.Generic;
namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    internal class ArcRounding : GeneralRounding
    {
        protected override GeometryUtility.RoundResult GetRoundingCurve(Point cornerPt, Point pt1, Point pt2, bool roundByLenth, double roundParam, int sampleCount, ref List<Point> curveRet)
        {
            return GeometryUtility.GetRoundingArc(cornerPt, pt1, pt2, roundByLenth, roundParam, sampleCount, ref curveRet);
        }
    }
}
