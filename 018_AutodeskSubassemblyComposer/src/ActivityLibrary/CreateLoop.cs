/*
 * Repeats a chain of existing links, either one link or an open polyline, a set number of times,
 * shifting each copy by the vector from the chain's first point to its last so the copies continue
 * end to end. At run time ComputeLoopInExecutetime resolves the comma-separated link ids against
 * the geometry and hands them to InternalComputeLoop. It then stamps the activity id on the
 * generated points and links, appends them to the geometry and records the final point under the
 * loop number. In the designer, the property setters and EndPoint call back into the host, and
 * ComputeLoopInDesignTime feeds InternalComputeLoop with a surface target built from its
 * expression text. Multi-link input is ordered by SortLinks, and any input it does not classify as
 * an open polyline produces no copies; a surface target can stop the repetition early.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.SubassemblyComposer.ActivityLibrary.ActivityDesigner;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.Activities;
using System.Activities.Presentation.PropertyEditing;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.ActivityLibrary;
using System.ComponentModel;
using System.Activities.Validation;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    [Designer(typeof(CreateLoopDesigner))]
    [CreateLoopAutoNumbering]
    [System.Drawing.ToolboxBitmap(typeof(CreateLoop), "Resources.Icons.loop_create_toolbox.ico")]
    public class CreateLoop : SubassemblyActivity
    {
        public const string c_Links = "Links";
        /// <summary>
        /// Separator between link ids in the Links text; ComputeLoopInExecutetime splits on it, so
        /// "a,b" yields the ids a and b.
        /// </summary>
        public const char linksSeparator = ',';
        #region Properties
        /// <summary>
        /// Takes the value of the static count at construction, so instances are numbered 1, 2, 3…
        /// in creation order within the process.
        /// </summary>
        [Browsable(false)]
        public int TemporaryId { get; set; }
        /// <summary>
        /// Link objects resolved from the Links ids; refilled by each execute-time compute and read
        /// by SubValidateInDesigntime.
        /// </summary>
        public List<Link> linksToLoop = new List<Link>();
        /// <summary>
        /// Set by InternalComputeLoop to the end of the source chain, and in the polyline case
        /// moved to the end of each accepted copy; EndPoint and LoopLastPoint fall back to it when
        /// no point was generated.
        /// </summary>
        public Point loopStart = new Point();
        /// <summary>
        /// Output lists that InternalComputeLoop clears and refills on every call; one entry per
        /// generated point or link.
        /// </summary>
        public List<Point> loopPoints = new List<Point>();
        public List<Link> loopLinks = new List<Link>();
        private InArgument<string> _loopNumber;
        /// <summary>
        /// Starts at loopRepetitionDefault, so a new activity makes zero copies until a repetition
        /// is entered.
        /// </summary>
        private InArgument<int> _loopRepetition = new InArgument<int>{ Expression = loopRepetitionDefault };
        /// <summary>
        /// True while InternalComputeLoop is running; set at its start and cleared at its normal
        /// end.
        /// </summary>
        public bool InCreate = false;
        private const int loopRepetitionDefault = 0;

        /// <summary>
        /// Shared by every instance; only incremented, never reset in this class.
        /// </summary>
        public static int count = 0;

        [Browsable(false)]
        public Point EndPoint
        {
            get
            {

                // In the designer the host callback recomputes the loop first, so the returned
                // point reflects the current property values.
                if (IsDesignTimeMode())
                    ActivityLibraryAppCallbacks.ComputeLoopLinksCallback(this);

                // The last generated point is the loop's end; with no copies the end of the source
                // chain (loopStart) is used.
                if (loopPoints != null && loopPoints.Count >= 1)
                    return loopPoints.Last();
                else
                    return loopStart;
            }

        }
        [Browsable(false)]
        public InArgument<int> Side
        {
            get { return PropertyCollection_Get(this.PropertyName(p => p.Side)) as InArgument<int>; }
            set { PropertyCollection_Set(this.PropertyName(p => p.Side), value); }
        }


        #endregion Properties

        #region Constructor
        public CreateLoop()
        {
            // LoopNumber is registered with LoopNumberOnChanged as its change handler, so renames
            // can be reported as geometry name changes.
            PropertyCollection_Set(this.PropertyName(p => p.LoopNumber), _loopNumber, LoopNumberOnChanged);
            PropertyCollection_Set(this.PropertyName(p => p.LoopDRepetition), _loopRepetition);

            // Increment before assignment gives the first instance TemporaryId 1.
            count += 1;
            TemporaryId = count;
        }

        #endregion Constructor

        #region Argument Properties
        [CustomCategory(typeof(Resource), "Category_Loop", 1)]
        [CustomDisplayName(typeof(Resource), "DisplayName_LoopNumber", 1)]
        [Editor(typeof(StringTextBox), typeof(PropertyValueEditor))]
        [RequiredArgument]
        [LoopAutoNumbering]
        public InArgument<string> LoopNumber
        {
            get { return PropertyCollection_Get(this.PropertyName(p => p.LoopNumber)) as InArgument<string>; }
            set
            {
                // Keeps the current argument in _loopNumber before replacing it, so
                // LoopNumberOnChanged can compare the new value against it and report it as the
                // old value.
                _loopNumber = LoopNumber;
                PropertyCollection_Set(this.PropertyName(p => p.LoopNumber), value);
            }
        }

        /// <summary>
        /// Reports a LoopNumber change to OnGeometryNameChanged with the old and new arguments,
        /// then remembers the new one as current.
        /// </summary>
        protected void LoopNumberOnChanged(object value)
        {


            if (value == null)
                return;


            // value is typed object, so this is a reference comparison: setting the same
            // InArgument instance again raises no rename.
            if (value == _loopNumber)
                return;

            var oldVal = _loopNumber;
            _loopNumber = (InArgument<string>)value;

            OnGeometryNameChanged(this.PropertyName(p => p.LoopNumber), oldVal, _loopNumber);
        }

        [CustomCategory(typeof(Resource), "Category_Loop", 1)]
        [CustomDisplayName(typeof(Resource), "DisplayName_Loop_Repetition", 3)]
        [RequiredArgument]
        [CanReferParameterName]
        [CanReferVariableName]
        [LoopRepetition]
        public InArgument<int> LoopDRepetition
        {
            get { return PropertyCollection_Get(this.PropertyName(p => p.LoopDRepetition)) as InArgument<int>; }
            set
            {
                PropertyCollection_Set(this.PropertyName(p => p.LoopDRepetition), value);
                // Recomputation is skipped until a loop number exists, since generated points and
                // links are named from it.
                if (LoopNumber != null)
                    InternalComputeGeometry();
            }
        }

        [CustomCategory(typeof(Resource), "Category_Source_Geometry", 2)]
        [CustomDisplayName(typeof(Resource), "DisplayName_Links_to_Loop", 1)]
        [Editor(typeof(InlineLoopLinksUserCtrl), typeof(PropertyValueEditor))]
        [RequiredArgument]
        [CanReferGeometryName]
        public InArgument<string> Links
        {
            get { return PropertyCollection_Get(this.PropertyName(p => p.Links)) as InArgument<string>; }
            set
            {
                PropertyCollection_Set(this.PropertyName(p => p.Links), value);
                if (LoopNumber != null)
                    InternalComputeGeometry();
            }
        }

        [CustomCategory(typeof(Resource), "Category_Loop_Condition", 3)]
        [CustomDisplayName(typeof(Resource), "DisplayName_SurfaceTarget", 1)]
        [CanReferParameterName]
        [Editor(typeof(TargetComboBox<SurfaceTarget>), typeof(PropertyValueEditor))]
        public InArgument<SurfaceTarget> SurfaceTarget
        {
            get { return PropertyCollection_Get(this.PropertyName(p => p.SurfaceTarget)) as InArgument<SurfaceTarget>; }
            set
            {
                PropertyCollection_Set(this.PropertyName(p => p.SurfaceTarget), value);
                // Only a non-null target triggers recomputation; clearing the target does not.
                if (SurfaceTarget != null)
                    InternalComputeGeometry();
            }
        }

        #endregion


        #region Methods
        /// <summary>
        /// The designer singleton exists only when hosted in the designer; execute-time runs see
        /// null here.
        /// </summary>
        private bool IsDesignTimeMode()
        {
            return ActivityDesigntime.Instance != null;
        }
        protected override void LayoutExecute(CodeActivityContext context)
        {
            InternalExecute(context, WorkflowEngine.SubassemblyRunMode.LayoutMode);
        }

        protected override void RoadwayExecute(CodeActivityContext context)
        {
            InternalExecute(context, WorkflowEngine.SubassemblyRunMode.RoadwayMode);
        }

        /// <summary>
        /// Execute-time path: reads the arguments, rebuilds linksToLoop, computes the copies and
        /// writes them into the workflow geometry under this activity's id.
        /// </summary>
        protected void ComputeLoopInExecutetime(CodeActivityContext context)
        {
            Geometry geometry = context.GetValue(Geometry);
            int id = context.GetValue(ActivityId);
            string loopNum = context.GetValue(LoopNumber);
            int loopRepetition = context.GetValue(LoopDRepetition);
            // A negative repetition is clamped to 0 with a warning, so for example -3 produces no
            // copies instead of three.
            if (loopRepetition < 0)
            {
                loopRepetition = 0;
                RecordErrorInfo(context, ErrorLevel.Warning, string.Format(Resource.ErrorHandling_LoopRepetitionTooSmall, 0));
            }
            SurfaceTarget surfaceTarget = context.GetValue(SurfaceTarget);
            // Ids that the geometry does not know are skipped silently; with no geometry
            // linksToLoop stays empty and no copies are made.
            var linksToLoop_str = context.GetValue(Links).Split(linksSeparator);
            linksToLoop.Clear();
            foreach (var linkId in linksToLoop_str)
            {
                if (geometry != null)
                {
                    Link link = geometry.GetLink(linkId);
                    if (link != null)
                        linksToLoop.Add(link);
                }
            }

            // Passing the context makes InternalComputeLoop name points and links from the loop
            // number and tag them with the activity id.
            InternalComputeLoop(linksToLoop, loopRepetition, surfaceTarget, ref loopStart, loopPoints, loopLinks, context);

            // Points are re-stamped with this activity's id while being appended, and the last one
            // is kept for the LoopLastPoint entry.
            Point lastPoint = null;
            int i = 0;
            foreach (var pt in loopPoints)
            {
                pt.ActivityId = id;
                if (i == loopPoints.Count - 1)
                {
                    lastPoint = pt;
                }
                geometry.Points.Add(pt);
                i++;
            }

            // Other activities can look up the loop's end by its loop number; with zero copies
            // that end is the end of the source chain.
            if (lastPoint != null)
            {
                geometry.LoopLastPoint[loopNum] = lastPoint;
            }

            else
            {
                geometry.LoopLastPoint[loopNum] = loopStart;
            }
            // Links are added after all points, with the same activity id.
            foreach (var link in loopLinks)
            {
                link.ActivityId = id;
                geometry.Links.Add(link);
            }
        }
        /// <summary>
        /// runMode is not consulted; layout and roadway runs compute the same loop.
        /// </summary>
        private void InternalExecute(CodeActivityContext context, SubassemblyRunMode runMode)
        {
            ComputeLoopInExecutetime(context);
        }

        /// <summary>
        /// Horizontal distance needed to climb or drop height along slope: distance =
        /// |height/slope|, negated when not on the right side. Example: slope 0.5, height 2 gives
        /// 4, or -4 on the left; returns false when the signs of height and slope differ, e.g.
        /// slope -0.5 with height 2.
        /// </summary>
        private bool CalDistance(double slope, double height, bool isRightSide, out double distance)
        {
            distance = 0;
            if (slope > 0)
            {
                if (height <= 0)
                    return false;
                distance = Math.Abs(height / slope);
            }
            else if (slope < 0)
            {
                if (height >= 0)
                    return false;
                distance = Math.Abs(height / slope);
            }
            else
            {
                // A flat slope can only reach zero height, giving distance 0.
                if (height < 0 || height > 0)
                    return false;

                distance = 0;
            }
            if (!isRightSide)
                distance = -distance;
            return true;
        }

        /// <summary>
        /// Walks one step along the adjacency matrix: the lowest-index neighbour of current other
        /// than the one just left. Sets next to -1 and returns false at a dead end.
        /// </summary>
        private bool FindNextLink(int previous, int current, ref int next, int[,] adjacentMatrix, int count)
        {
            for (int i = 0; i < count; i++)
            {
                if (adjacentMatrix[current, i] == 1 && i != previous)
                {
                    next = i;
                    return true;
                }
            }
            next = -1;
            return false;
        }

        /// <summary>
        /// Two links are adjacent when any endpoint of one equals any endpoint of the other under
        /// Point's == operator.
        /// </summary>
        private bool IsAdjacent(Link A, Link B)
        {
            if (A.StartPoint == B.StartPoint || A.StartPoint == B.EndPoint || A.EndPoint == B.StartPoint || A.EndPoint == B.EndPoint)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Orders links into a chain. An adjacency matrix counts each link's neighbours; a walk
        /// starting from a link with one neighbour that visits every link marks an open polyline. A
        /// walk from the last link, when all links have two neighbours, that returns to it after
        /// Count steps marks a closed polygon. Returns whether either flag was set.
        /// </summary>
        private bool SortLinks(List<Link> links, List<Link> sortedLinks, ref bool isPolyLine, ref bool isPolyGon)
        {
            // Symmetric 0/1 matrix with a zero diagonal; entry [i,j] is 1 when links i and j share
            // an endpoint.
            int[,] matrix = new int[links.Count, links.Count];
            for (int i = 0; i < links.Count; i++)
            {
                for (int j = 0; j < links.Count; j++)
                {
                    if (i != j)
                    {
                        if (IsAdjacent(links[i], links[j]))
                            matrix[i, j] = 1;
                        else
                            matrix[i, j] = 0;
                    }
                    else
                        matrix[i, j] = 0;
                }
            }

            // Any link touching more than two others clears both flags.
            for (int i = 0; i < links.Count; i++)
            {
                int sum = 0;
                for (int j = 0; j < links.Count; j++)
                    sum += matrix[i, j];
                if (sum > 2)
                {
                    isPolyLine = false;
                    isPolyGon = false;
                    break;
                }
            }

            // The scan stops at the first link with one neighbour; reaching the last index with
            // every link at two neighbours takes the polygon branch.
            for (int i = 0; i < links.Count; i++)
            {
                int sum = 0;
                for (int j = 0; j < links.Count; j++)
                    sum += matrix[i, j];
                // A link touching no other clears both flags and ends the scan.
                if (sum == 0)
                {
                    isPolyLine = false;
                    isPolyGon = false;
                    break;
                }
                else if (sum == 1)
                {
                    // An end link starts the chain. For links A-B-C starting at A: k=0 reaches B,
                    // k=1 reaches C, k=2 finds nothing with next -1, so isPolyLine becomes true
                    // and sortedLinks is A, B, C.
                    sortedLinks.Add(links[i]);
                    int previous = -1;
                    int current = i;
                    int next = -1;
                    for (int k = 0; k < links.Count; k++)
                    {
                        bool linkExist = FindNextLink(previous, current, ref next, matrix, links.Count);
                        if (linkExist)
                        {
                            previous = current;
                            current = next;
                            sortedLinks.Add(links[next]);
                        }
                        else if (k < links.Count - 1)
                        {
                            // A dead end before Count-1 steps means some links were not reached,
                            // so the set is not one chain.
                            isPolyLine = false;
                            break;
                        }

                        if (k == links.Count - 1)
                        {
                            // After Count steps next is -1 only if the walk ended at the other end
                            // of the chain.
                            if (next != -1)
                                isPolyLine = false;
                            else
                                isPolyLine = true;
                        }
                    }
                    break;
                }
                else if (i == links.Count - 1 && sum == 2)
                {
                    // Every link has two neighbours; walk Count steps from the last link and test
                    // whether the walk returns to it.
                    int previous = -1;
                    int current = i;
                    int next = -1;
                    for (int k = 0; k < links.Count; k++)
                    {
                        bool linkExist = FindNextLink(previous, current, ref next, matrix, links.Count);
                        if (linkExist)
                        {
                            previous = current;
                            current = next;
                            sortedLinks.Add(links[next]);
                        }
                        else
                        {
                            isPolyGon = false;
                            break;
                        }

                        if (k == links.Count - 1)
                        {
                            // Returning to the starting link exactly on the last step closes the
                            // ring.
                            if (next != i)
                                isPolyGon = false;
                            else
                                isPolyGon = true;
                        }
                    }
                }
            }
            if (isPolyLine | isPolyGon)
                return true;
            else
                return false;

        }

        /// <summary>
        /// Inclusive range test that works whichever of x1 and x2 is larger.
        /// </summary>
        private bool IsValueBetween(double x, double x1, double x2)
        {
            return (x1 <= x && x <= x2) || (x2 <= x && x <= x1);
        }

        private bool XPointOnLink(Link link, Point point)
        {
            double a = point.X;
            // Horizontal links are tested on X; every other link is tested on its Y range.
            if (link.StartPoint.Y == link.EndPoint.Y)
                return IsValueBetween(a, link.StartPoint.X, link.EndPoint.X);
            else
            {
                double b = point.Y;
                return IsValueBetween(b, link.StartPoint.Y, link.EndPoint.Y);
            }
        }

        /// <summary>
        /// True when this copy may be kept. Each link's slope (dy over |dx|) is passed to the
        /// surface target's daylight search from the link's start; if a daylight point found lies
        /// within the link's range the copy is rejected.
        /// </summary>
        private bool MeetLoopCondition(SurfaceTarget surfaceTarget, List<Link> oneLoopLinks, bool bTowardRight, CodeActivityContext context = null)
        {
            // Without a surface target every copy is kept.
            if (surfaceTarget == null)
                return true;

            // An empty copy is rejected.
            if (oneLoopLinks.Count == 0)
                return false;

            for (int i = 0; i < oneLoopLinks.Count; i++)
            {

                var link = oneLoopLinks[i];
                var slope = (link.EndPoint.Y - link.StartPoint.Y) / Math.Abs(link.EndPoint.X - link.StartPoint.X);
                // A vertical link would divide by zero, so a horizontal run of 0.000001 is used
                // instead, giving a very steep slope with the sign of dy.
                if (link.EndPoint.X == link.StartPoint.X)
                    slope = (link.EndPoint.Y - link.StartPoint.Y) / 0.000001;

                Point pDaylightPoint = null;
                // Exceptions from the daylight search are swallowed and treated as no daylight
                // point, so that link does not reject the copy.
                try
                {
                    pDaylightPoint = surfaceTarget.getDaylightPoint(link.StartPoint, slope, bTowardRight);
                }
                catch
                {
                }

                if (pDaylightPoint != null && XPointOnLink(link, pDaylightPoint))
                    return false;

            }

            return true;
        }


        /// <summary>
        /// Builds the copies of links into loopPoints and loopLinks and sets loopStart. One link is
        /// repeated directly; several are first ordered by SortLinks and repeated only as an open
        /// polyline. With a context, points and links are named from the loop number and tagged
        /// with the activity id; the design-time path passes none.
        /// </summary>
        public void InternalComputeLoop(List<Link> links, int loopRepetition, SurfaceTarget surfaceTarget, ref Point loopStart, List<Point> loopPoints, List<Link> loopLinks, CodeActivityContext context=null)
        {
            InCreate = true;
            loopPoints.Clear();
            loopLinks.Clear();
            // Left gives -1; Right and None give 1.
            int side = (WorkflowHost.RunningWorkflowHost.Side == SASide.Left) ? -1 : 1;

            var links1 = new List<Link>(links);
            var loopNum = context?.GetValue(LoopNumber);

            int s = 1;
            int l = 1;
            // No source links: nothing is generated and loopStart is left as it was.
            if (links1.Count == 0)
                return;
            else if (links1.Count == 1)
            { 
                Point startpoint = links1[0].StartPoint;
                Point endpoint = links1[0].EndPoint ;

                double dx_delta = endpoint.X - startpoint.X;
                bool bTowardRight = dx_delta > 0;
                // With a side set, the horizontal step keeps its size but takes the side's sign,
                // and daylight searches go toward that side. Example: a link from X=0 to X=2 on
                // the Left side steps -2 per copy.
                if (WorkflowHost.RunningWorkflowHost.Side != SASide.None)
                {
                    dx_delta = side * Math.Abs(dx_delta);
                    bTowardRight = (WorkflowHost.RunningWorkflowHost.Side == SASide.Right);
                }

                double dy_delta = endpoint.Y - startpoint.Y;
                // Copies start where the source link ends.
                loopStart = endpoint;
                Point pDaylightPoint = null;
                if (surfaceTarget != null && surfaceTarget.IsValid)
                    pDaylightPoint = surfaceTarget.getPointOnOffset(endpoint.Offset);

                // If the surface at the end's offset lies above a falling link or below a rising
                // one, the loop returns with no copies.
                if (pDaylightPoint != null)
                {
                    if ((dy_delta < 0 && pDaylightPoint.Elevation > endpoint.Elevation) 
                        || (dy_delta > 0 && pDaylightPoint.Elevation < endpoint.Elevation))
                        return;
                }

                List<string> linkIds = new List<string>();
                linkIds.Add(links1[0].GeometryId);
                Point lastPoint = endpoint;
                // Copy i spans the source link shifted by i steps. Example: link (0,0)-(2,-1) on
                // the Right side, 3 repetitions, gives copies ending at (4,-2), (6,-3) and (8,-4).
                for (int i = 1; i <= Math.Abs(loopRepetition); i++)
                {
                    Point one_loop_startPoint = null;
                    // The first copy reuses the source end point so the chain stays connected;
                    // later copies get a new start point computed from the original start, and
                    // only those new points take its codes.
                    if (i == 1)
                    {
                        one_loop_startPoint = lastPoint;
                    }
                    else            
                        one_loop_startPoint = new Point(startpoint.X + dx_delta * i, startpoint.Y + dy_delta * i);

                    if (i != 1)
                        one_loop_startPoint.Codes = startpoint.Codes;
                    var one_loop_endPoint = new Point(endpoint.X + dx_delta * i, endpoint.Y + dy_delta * i);
                    one_loop_endPoint.Codes = endpoint.Codes;
                    Link one_loop_link = new Link(one_loop_startPoint, one_loop_endPoint);
                    var oneLoopLinks = new List<Link>();
                    oneLoopLinks.Add(one_loop_link);
                    one_loop_link.Codes = links1[0].Codes;

                    // The first rejected copy ends the loop; it and all later copies are dropped.
                    if (!MeetLoopCondition(surfaceTarget, oneLoopLinks, bTowardRight, context))
                        break;

                    if (context != null)
                    {
                        var id = context.GetValue(ActivityId);
                        one_loop_endPoint.ActivityId = id;
                        // Counters run across repetitions, so with loop number A and 2 copies the
                        // points are AP1, AP2 and the links AL1, AL2.
                        one_loop_endPoint.DisplayName = one_loop_endPoint.GeometryId = loopNum + "P" + s++;
                        one_loop_link.DisplayName = one_loop_link.GeometryId = loopNum + "L" + l++;

                    }
                    loopPoints.Add(one_loop_endPoint);
                    loopLinks.Add(one_loop_link);
                    lastPoint = one_loop_endPoint;
                }
            }

            else
            {
                var sortedLinks = new List<Link>(links.Count);
                bool isPolyLine = false;
                bool isPolyGon = false;
                // Both flags start false, so anything not recognised as a chain yields no copies.
                SortLinks(links, sortedLinks, ref isPolyLine, ref isPolyGon);


                if (isPolyGon)
                    return;

                if (isPolyLine)
                {
                    Point first_loop_startPoint = null, first_loop_endPoint = null;
                    Point link1_firstPoint = sortedLinks[0].StartPoint, link1_lastPoint = sortedLinks[0].EndPoint, link2_firstPoint = sortedLinks[1].StartPoint, link2_lastPoint = sortedLinks[1].EndPoint;
                    // The chain's outer start is the first link's endpoint that is not shared with
                    // the second link; the outer end is found the same way from the last two
                    // links.
                    if (link1_firstPoint == link2_firstPoint || link1_firstPoint == link2_lastPoint)
                        first_loop_startPoint = link1_lastPoint;
                    else
                        first_loop_startPoint = link1_firstPoint;

                    link1_firstPoint = sortedLinks.Last().StartPoint;
                    link1_lastPoint = sortedLinks.Last().EndPoint;
                    link2_firstPoint = sortedLinks[sortedLinks.Count - 2].StartPoint;
                    link2_lastPoint = sortedLinks[sortedLinks.Count - 2].EndPoint;
                    if (link1_firstPoint == link2_firstPoint || link1_firstPoint == link2_lastPoint)
                        first_loop_endPoint = link1_lastPoint;
                    else
                        first_loop_endPoint = link1_firstPoint;

                    bool isReverse = false;
                    // Without a side, the chain is reversed when its first link comes later than
                    // its last in the subassembly's link list; with a side, it is reversed so it
                    // runs right for Right and left for Left.
                    if (WorkflowHost.RunningWorkflowHost != null && WorkflowHost.RunningWorkflowHost.Side == SASide.None)
                    {
                        var subassemblyGeomLinks = WorkflowHost.RunningWorkflowHost.SubassemblyGeometry.Links;
                        isReverse = subassemblyGeomLinks.IndexOf(sortedLinks.First()) > subassemblyGeomLinks.IndexOf(sortedLinks.Last());
                    }
                    else
                        isReverse = (first_loop_startPoint.X > first_loop_endPoint.X && side == 1) || 
                            (first_loop_startPoint.X < first_loop_endPoint.X && side == -1);

                    if (isReverse)
                    {
                        sortedLinks.Reverse();

                        var temp = first_loop_startPoint;
                        first_loop_startPoint = first_loop_endPoint;
                        first_loop_endPoint = temp;


                    }
                    // The per-copy shift is the vector from the chain's outer start to its outer
                    // end, with the same side rule for dx as the single-link case.
                    double dx_delta = first_loop_endPoint.X - first_loop_startPoint.X;
                    bool bTowardRight = dx_delta > 0;

                    if (WorkflowHost.RunningWorkflowHost.Side != SASide.None)
                    {
                        dx_delta = side * Math.Abs(dx_delta);
                        bTowardRight = (WorkflowHost.RunningWorkflowHost.Side == SASide.Right);
                    }

                    double dy_delta = first_loop_endPoint.Y - first_loop_startPoint.Y;
                    // Copies start at the chain's end, and the same daylight precheck can return
                    // before any copy is made.
                    loopStart = first_loop_endPoint;
                    Point pDaylightPoint = null;
                    if (surfaceTarget != null && surfaceTarget.IsValid)
                        pDaylightPoint = surfaceTarget.getPointOnOffset(first_loop_endPoint.Offset);

                    if (pDaylightPoint != null)
                    {
                        if ((dy_delta < 0 && pDaylightPoint.Elevation > first_loop_endPoint.Elevation)
                            || (dy_delta > 0 && pDaylightPoint.Elevation < first_loop_endPoint.Elevation))
                            return;
                    }
                    List<string> linkIds = new List<string>();
                    foreach (var link in sortedLinks)
                        linkIds.Add(link.GeometryId);

                    // Each repetition builds one full copy into temporary lists, so a copy
                    // rejected by MeetLoopCondition is discarded whole.
                    for (int i = 1; i <= Math.Abs(loopRepetition); i++)
                    {
                        // Saved so a rejected copy does not move the loop's end.
                        Point copyStart = loopStart;
                        List<Point> one_loop_ptList = new List<Point>();
                        List<Link> one_loop_lkList = new List<Link>();
                        for (int j = 0; j < sortedLinks.Count - 1; j++)
                        {
                            var link1_startPoint = sortedLinks[j].StartPoint;
                            var link1_endPoint = sortedLinks[j].EndPoint;

                            var link2_startPoint = sortedLinks[j + 1].StartPoint;
                            var link2_endPoint = sortedLinks[j + 1].EndPoint;

                            // The three swaps orient the pair so link1 ends at the shared point
                            // and link2 starts there, whatever direction each link was drawn in.
                            if (link1_startPoint == link2_startPoint)
                            {
                                var temp = link1_endPoint;
                                link1_endPoint = link1_startPoint;
                                link1_startPoint = temp;
                            }

                            if (link1_startPoint == link2_endPoint)
                            {
                                var temp = link1_endPoint;
                                link1_endPoint = link1_startPoint;
                                link1_startPoint = temp;

                                temp = link2_endPoint;
                                link2_endPoint = link2_startPoint;
                                link2_startPoint = temp;
                            }

                            if (link1_endPoint == link2_endPoint)
                            {
                                var temp = link2_endPoint;
                                link2_endPoint = link2_startPoint;
                                link2_startPoint = temp;

                            }

                            // Each new link runs from the previous new point to link1's end
                            // shifted by i steps, so a copy has as many points and links as the
                            // chain has links.
                            Point one_loop_startPoint = loopStart;
                            var one_loop_endPoint = new Point(link1_endPoint.X + dx_delta * i, link1_endPoint.Y + dy_delta * i);
                            // For j of 0 the start is the source chain's end or the previous
                            // copy's last point, and its codes are left unchanged.
                            if (j != 0)
                                one_loop_startPoint.Codes = link1_startPoint.Codes;
                            one_loop_endPoint.Codes = link1_endPoint.Codes;
                            var one_loop_link = new Link(one_loop_startPoint, one_loop_endPoint);

                            if (context != null)
                            {
                                var id = context.GetValue(ActivityId);
                                one_loop_endPoint.ActivityId = id;
                                // Point names are taken before the loop condition is checked, so a
                                // rejected copy still uses up P numbers; link names are assigned
                                // only after acceptance.
                                one_loop_endPoint.DisplayName = one_loop_endPoint.GeometryId = loopNum + "P" + s++;

                            }
                            one_loop_link.Codes = sortedLinks[j].Codes;
                            one_loop_ptList.Add(one_loop_endPoint);

                            one_loop_lkList.Add(one_loop_link);
                            loopStart = one_loop_endPoint;

                            // At the last pair, link2's shifted end is added too, closing the copy
                            // at the far end of the chain.
                            if (j == (sortedLinks.Count - 2))
                            {
                                var one_loop_startPoint1 = loopStart;
                                var one_loop_endPoint1 = new Point(link2_endPoint.X + dx_delta * i, link2_endPoint.Y + dy_delta * i);

                                one_loop_startPoint1.Codes = link2_startPoint.Codes;
                                one_loop_endPoint1.Codes = link2_endPoint.Codes;
                                var one_loop_link1 = new Link(one_loop_startPoint1, one_loop_endPoint1);
                                if (context != null)
                                {
                                    var id = context.GetValue(ActivityId);
                                    one_loop_endPoint1.ActivityId = id;
                                }

                                if (context != null)
                                {
                                    one_loop_endPoint1.DisplayName = one_loop_endPoint1.GeometryId = loopNum + "P" + s++;
                                }
                                one_loop_ptList.Add(one_loop_endPoint1);
                                one_loop_lkList.Add(one_loop_link1);
                                one_loop_link1.Codes = sortedLinks[j + 1].Codes;
                                loopStart = one_loop_endPoint1;

                            }
                        }

                        if (!MeetLoopCondition(surfaceTarget, one_loop_lkList, bTowardRight, context))
                        {
                            // Restores the end of the last accepted copy before stopping.
                            loopStart = copyStart;
                            break;
                        }

                        loopPoints.AddRange(one_loop_ptList);
                        if (context != null)
                        {
                            foreach (var link in one_loop_lkList)
                                link.DisplayName = link.GeometryId = loopNum + "L" + l++;
                        }

                        loopLinks.AddRange(one_loop_lkList);
                    }
                }
            }
            InCreate = false;
        }




        /// <summary>
        /// Design-time entry: turns the surface target's expression text into a SurfaceTarget and
        /// runs InternalComputeLoop without a context, so nothing is named or stamped.
        /// </summary>
        public void ComputeLoopInDesignTime(List<Link> links, int loopRepetition, ref Point loopStart, List<Point> loopPoints, List<Link> loopLinks, string sSurfaceTargetVal)
        {
            SurfaceTarget st = null;
            if (sSurfaceTargetVal != null)
            {
                try
                {
                    // Text such as new PreviewSurfaceTarget("S", true, 1, 2, 3, 4) is split on
                    // commas into name S, flag true and the numbers 1, 2, 3, 4; at least six parts
                    // are required.
                    if (sSurfaceTargetVal.Contains("new PreviewSurfaceTarget("))
                    {
                        var v = sSurfaceTargetVal.Replace("new PreviewSurfaceTarget(", "").TrimEnd(')').Split(',');
                        if (v.Length >= 6)
                        {
                            var name = v[0].Trim().Trim('"');
                            var mirrorFlag = bool.Parse(v[1].Trim());
                            var pts = v.Skip(2).Select(p => double.Parse(p.Trim())).ToArray();
                            st = new PreviewSurfaceTarget(name, mirrorFlag, pts);
                        }
                    }
                }
                catch
                {
                }

                if (st == null)
                {
                    st = RuntimeExpressionEvaluator<SurfaceTarget>.Evaluate(sSurfaceTargetVal);
                }

            }


            InternalComputeLoop(links, loopRepetition, st, ref loopStart, loopPoints, loopLinks);
        }
        #endregion Methods


        protected override void CacheMetadata(CodeActivityMetadata metadata)
        {
            base.CacheMetadata(metadata);
        }

        /// <summary>
        /// Only a selection of more than one link is checked, and anything SortLinks does not mark
        /// as an open polyline, a closed ring included, is reported as an error rather than a
        /// warning.
        /// </summary>
        public override List<ValidationError> SubValidateInDesigntime(int activityId)
        {
            List<ValidationError> errors = new List<ValidationError>();

            // linksToLoop holds the links as last resolved, not a fresh parse of the Links text.
            if (linksToLoop.Count > 1)
            {
                var sortedLinks = new List<Link>();
                bool isPolyLine = false;
                bool isPolyGon = false;
                SortLinks(linksToLoop, sortedLinks, ref isPolyLine, ref isPolyGon);
                if (!isPolyLine)
                {
                    string message = string.Format(Resource.ErrorHandling_InLoop_LinksToLoop_NotValid);
                    errors.Add(new ValidationError(message, false, ""));
                }
            }

            return errors;
        }
        /// <summary>
        /// Recomputes only in the designer and only once both the repetition and the links have
        /// values.
        /// </summary>
        private void InternalComputeGeometry()
        {
            if (LoopDRepetition == null || Links == null)
                return;

            if (IsDesignTimeMode())
                ActivityLibraryAppCallbacks.ComputeLoopLinksCallback(this);
        }
    }
}
