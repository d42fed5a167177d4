// Stand-in for the host CAD program's API: the document's command line (messages and prompts that read typed lines).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    /// <summary>
    /// Each prompt writes its text and reads the next typed line: numbers in invariant form,
    /// points as "x,y" or "x,y,z" ("@dx,dy" from the base point), entities by handle, selections
    /// as handles separated by spaces or commas, or ALL. An empty line takes the default or, where
    /// allowed, gives None; a keyword gives Keyword; the end of input cancels.
    /// </summary>
    public sealed class Editor
    {
        private ObjectId[] implied = new ObjectId[0];
        private Point3d lastPoint = Point3d.Origin;
        private ViewTableRecord currentView;

        internal Editor(Document document)
        {
            Document = document;
        }

        public Document Document { get; }

        public Matrix3d CurrentUserCoordinateSystem { get; set; } = Matrix3d.Identity;

        public bool IsQuiescent => string.IsNullOrEmpty(Document.CommandInProgress);

        /// <summary>
        /// This is always false, because no drag loop exists here. In AutoCAD, the property reports
        /// whether a drag is in progress.
        /// </summary>
        public bool IsDragging => false;

        public bool UseCommandLineInterface => true;

        public event EventHandler EnteringQuiescentState;
        public event EventHandler LeavingQuiescentState;
        public event PointMonitorEventHandler PointMonitor;

        public void WriteMessage(string message)
        {
            HostCommandLine.WriteMessage(message);
        }

        public void WriteMessage(string message, params object[] parameter)
        {
            HostCommandLine.WriteMessage(parameter == null || parameter.Length == 0 ? message : string.Format(CultureInfo.CurrentCulture, message, parameter));
        }

        /// <summary>
        /// Regen, UpdateScreen, UpdateTiledViewportsFromDatabase, PostCommandPrompt and both
        /// forced-pick calls have empty bodies here. In AutoCAD they regenerate or repaint the
        /// display, repost the prompt, or switch forced picking on and off.
        /// </summary>
        public void Regen() { }

        public void UpdateScreen() { }

        public void UpdateTiledViewportsFromDatabase() { }

        public void PostCommandPrompt() { }

        public void TurnForcedPickOn() { }

        public void TurnForcedPickOff() { }

        /// <summary>Maps a pixel of the drawing window (SCREENSIZE, y down) to the world through the current view.</summary>
        public Point3d PointToWorld(System.Windows.Point pt, int vportNum)
        {
            // vportNum is ignored: every viewport maps through the one current view. The view's
            // twist, target and view direction are also left out, so only a plan view at Z 0 comes
            // back. AutoCAD maps through the given viewport and its full view.
            var view = GetCurrentView();
            var screen = (Point2d)Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("SCREENSIZE");
            double x = view.CenterPoint.X - view.Width / 2 + pt.X / screen.X * view.Width;
            double y = view.CenterPoint.Y + view.Height / 2 - pt.Y / screen.Y * view.Height;
            return new Point3d(x, y, 0);
        }

        public Point3d PointToWorld(System.Windows.Point pt) => PointToWorld(pt, 0);

        /// <summary>
        /// The same cached record is handed out on each call, so changing the returned object
        /// changes the current view even without SetCurrentView. AutoCAD returns a new record each
        /// time, and that record only takes effect through SetCurrentView.
        /// </summary>
        public ViewTableRecord GetCurrentView() => currentView ?? (currentView = new ViewTableRecord());

        public void SetCurrentView(ViewTableRecord value) => currentView = value;

        private static string Prompt(string text)
        {
            if (!HostCommandLine.AtLineStart)
                HostCommandLine.WriteLine(string.Empty);
            return HostCommandLine.ReadLine(text);
        }

        private static void Retry(string message) => HostCommandLine.WriteLine(message);

        // --- text and keywords -----------------------------------------------------------

        public PromptResult GetString(string message) => GetString(new PromptStringOptions(message));

        public PromptResult GetString(PromptStringOptions options)
        {
            string line = Prompt(options.FullPrompt());
            if (line == null)
                return new PromptResult(PromptStatus.Cancel, string.Empty);
            if (line.Length == 0 && options.UseDefaultValue)
                return new PromptResult(PromptStatus.OK, options.DefaultValue);
            if (!options.AllowSpaces)
            {
                int space = line.IndexOf(' ');
                if (space >= 0)
                    line = line.Substring(0, space);
            }
            return new PromptResult(PromptStatus.OK, line);
        }

        public PromptResult GetKeywords(string message, params string[] globalKeywords)
        {
            var options = new PromptKeywordOptions(message);
            foreach (var k in globalKeywords)
                options.Keywords.Add(k);
            return GetKeywords(options);
        }

        public PromptResult GetKeywords(PromptKeywordOptions options)
        {
            while (true)
            {
                string line = Prompt(options.FullPrompt());
                if (line == null)
                    return new PromptResult(PromptStatus.Cancel, string.Empty);
                line = line.Trim();
                if (line.Length == 0)
                {
                    if (!string.IsNullOrEmpty(options.Keywords.Default))
                        return new PromptResult(PromptStatus.OK, options.Keywords.Default);
                    if (options.AllowNone)
                        return new PromptResult(PromptStatus.None, string.Empty);
                    Retry("Invalid option keyword.");
                    continue;
                }
                var keyword = options.Keywords.Match(line);
                if (keyword != null)
                    return new PromptResult(PromptStatus.OK, keyword.GlobalName);
                if (options.AllowArbitraryInput)
                    return new PromptResult(PromptStatus.OK, line);
                Retry("Invalid option keyword.");
            }
        }

        // --- numbers ---------------------------------------------------------------------

        public PromptIntegerResult GetInteger(string message) => GetInteger(new PromptIntegerOptions(message));

        public PromptIntegerResult GetInteger(PromptIntegerOptions options)
        {
            while (true)
            {
                string line = Prompt(options.FullPrompt());
                if (line == null)
                    return new PromptIntegerResult(PromptStatus.Cancel, string.Empty, 0);
                line = line.Trim();
                if (line.Length == 0)
                {
                    if (options.UseDefaultValue)
                        return new PromptIntegerResult(PromptStatus.OK, string.Empty, options.DefaultValue);
                    if (options.AllowNone)
                        return new PromptIntegerResult(PromptStatus.None, string.Empty, 0);
                    Retry("Requires an integer value.");
                    continue;
                }
                var keyword = options.Keywords.Match(line);
                if (keyword != null)
                    return new PromptIntegerResult(PromptStatus.Keyword, keyword.GlobalName, 0);
                if (!int.TryParse(line, NumberStyles.Integer, CultureInfo.InvariantCulture, out int value))
                {
                    if (options.AllowArbitraryInput)
                        return new PromptIntegerResult(PromptStatus.Keyword, line, 0);
                    Retry("Requires an integer value.");
                    continue;
                }
                if (value == 0 && !options.AllowZero)
                {
                    Retry("Value must be nonzero.");
                    continue;
                }
                if (value < 0 && !options.AllowNegative)
                {
                    Retry("Value must be positive.");
                    continue;
                }
                if (value < options.LowerLimit || value > options.UpperLimit)
                {
                    Retry("Value must be between " + options.LowerLimit + " and " + options.UpperLimit + ".");
                    continue;
                }
                return new PromptIntegerResult(PromptStatus.OK, line, value);
            }
        }

        public PromptDoubleResult GetDouble(string message) => GetDouble(new PromptDoubleOptions(message));

        public PromptDoubleResult GetDouble(PromptDoubleOptions options) => ReadDouble(options, "Requires numeric value.", false);

        public PromptDoubleResult GetDistance(string message) => GetDistance(new PromptDistanceOptions(message));

        /// <summary>
        /// Distances and angles are read only as typed numbers here. AutoCAD also accepts points
        /// picked on screen and returns the distance or angle between them.
        /// </summary>
        public PromptDoubleResult GetDistance(PromptDistanceOptions options) => ReadDouble(options, "Requires numeric distance or two points.", false);

        public PromptDoubleResult GetAngle(string message) => GetAngle(new PromptAngleOptions(message));

        /// <summary>Angles are typed in degrees and returned in radians.</summary>
        public PromptDoubleResult GetAngle(PromptAngleOptions options) => ReadDouble(options, "Requires valid numeric angle or second point.", true);

        private PromptDoubleResult ReadDouble(PromptDoubleOptions options, string invalid, bool degrees)
        {
            while (true)
            {
                string line = Prompt(options.FullPrompt());
                if (line == null)
                    return new PromptDoubleResult(PromptStatus.Cancel, string.Empty, 0);
                line = line.Trim();
                if (line.Length == 0)
                {
                    if (options.UseDefaultValue)
                        return new PromptDoubleResult(PromptStatus.OK, string.Empty, options.DefaultValue);
                    if (options.AllowNone)
                        return new PromptDoubleResult(PromptStatus.None, string.Empty, 0);
                    Retry(invalid);
                    continue;
                }
                var keyword = options.Keywords.Match(line);
                if (keyword != null)
                    return new PromptDoubleResult(PromptStatus.Keyword, keyword.GlobalName, 0);
                if (!double.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out double value))
                {
                    if (options.AllowArbitraryInput)
                        return new PromptDoubleResult(PromptStatus.Keyword, line, 0);
                    Retry(invalid);
                    continue;
                }
                if (value == 0 && !options.AllowZero)
                {
                    Retry("Value must be nonzero.");
                    continue;
                }
                if (value < 0 && !options.AllowNegative)
                {
                    Retry("Value must be positive.");
                    continue;
                }
                if (degrees)
                    value = value * Math.PI / 180.0;
                return new PromptDoubleResult(PromptStatus.OK, line, value);
            }
        }

        // --- points ----------------------------------------------------------------------

        public PromptPointResult GetPoint(string message) => GetPoint(new PromptPointOptions(message));

        public PromptPointResult GetPoint(PromptPointOptions options)
        {
            while (true)
            {
                string line = Prompt(options.FullPrompt());
                if (line == null)
                    return new PromptPointResult(PromptStatus.Cancel, string.Empty, Point3d.Origin);
                line = line.Trim();
                if (line.Length == 0)
                {
                    if (options.AllowNone)
                        return new PromptPointResult(PromptStatus.None, string.Empty, Point3d.Origin);
                    Retry("Invalid point.");
                    continue;
                }
                var keyword = options.Keywords.Match(line);
                if (keyword != null)
                    return new PromptPointResult(PromptStatus.Keyword, keyword.GlobalName, Point3d.Origin);
                if (TryParsePoint(line, options.UseBasePoint ? options.BasePoint : lastPoint, out var point))
                {
                    lastPoint = point;
                    return new PromptPointResult(PromptStatus.OK, line, point);
                }
                if (options.AllowArbitraryInput)
                    return new PromptPointResult(PromptStatus.Keyword, line, Point3d.Origin);
                Retry("Invalid point.");
            }
        }

        public PromptPointResult GetCorner(string message, Point3d basePoint) => GetCorner(new PromptCornerOptions(message, basePoint));

        public PromptPointResult GetCorner(PromptCornerOptions options) => GetPoint(options);

        internal static bool TryParsePoint(string text, Point3d basePoint, out Point3d point)
        {
            point = Point3d.Origin;
            bool relative = text.StartsWith("@", StringComparison.Ordinal);
            if (relative)
                text = text.Substring(1);
            var parts = text.Split(',');
            if (parts.Length < 2 || parts.Length > 3)
                return false;
            var numbers = new double[3];
            for (int i = 0; i < parts.Length; i++)
                if (!double.TryParse(parts[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i]))
                    return false;
            if (relative)
                point = new Point3d(basePoint.X + numbers[0], basePoint.Y + numbers[1], basePoint.Z + numbers[2]);
            else
                point = new Point3d(numbers[0], numbers[1], parts.Length == 3 ? numbers[2] : 0.0);
            return true;
        }

        // --- entities and selections -----------------------------------------------------

        public PromptEntityResult GetEntity(string message) => GetEntity(new PromptEntityOptions(message));

        public PromptEntityResult GetEntity(PromptEntityOptions options)
        {
            while (true)
            {
                string line = Prompt(options.FullPrompt());
                if (line == null)
                    return new PromptEntityResult(PromptStatus.Cancel, string.Empty, ObjectId.Null, Point3d.Origin);
                line = line.Trim();
                if (line.Length == 0)
                {
                    if (options.AllowNone)
                        return new PromptEntityResult(PromptStatus.None, string.Empty, ObjectId.Null, Point3d.Origin);
                    Retry("Select an object.");
                    continue;
                }
                var keyword = options.Keywords.Match(line);
                if (keyword != null)
                    return new PromptEntityResult(PromptStatus.Keyword, keyword.GlobalName, ObjectId.Null, Point3d.Origin);
                var entity = FindEntity(line);
                if (entity == null)
                {
                    Retry("*Invalid selection*");
                    continue;
                }
                if (!options.Allows(entity.GetType()))
                {
                    Retry(string.IsNullOrEmpty(options.RejectMessage) ? "Object of wrong type." : options.RejectMessage.TrimStart('\n'));
                    continue;
                }
                // The picked point is always the origin here, because a handle is typed instead of
                // a pick. In AutoCAD, PickedPoint is the point where the user clicked on the
                // object.
                return new PromptEntityResult(PromptStatus.OK, line, entity.ObjectId, Point3d.Origin);
            }
        }

        private Entity FindEntity(string handleText)
        {
            long value;
            if (!long.TryParse(handleText, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
                return null;
            if (!Document.Database.TryGetObjectId(new Handle(value), out var id))
                return null;
            var obj = id.Database.Find(value);
            return obj is Entity e && !e.IsErased ? e : null;
        }

        public PromptSelectionResult GetSelection() => GetSelection(new PromptSelectionOptions(), null);

        public PromptSelectionResult GetSelection(SelectionFilter filter) => GetSelection(new PromptSelectionOptions(), filter);

        public PromptSelectionResult GetSelection(PromptSelectionOptions options) => GetSelection(options, null);

        public PromptSelectionResult GetSelection(PromptSelectionOptions options, SelectionFilter filter)
        {
            var chosen = new List<ObjectId>();
            while (true)
            {
                string line = Prompt((options.MessageForAdding ?? "Select objects").TrimStart('\n').TrimEnd(' ', ':') + ": ");
                if (line == null)
                    return new PromptSelectionResult(PromptStatus.Cancel, string.Empty, null);
                line = line.Trim();
                if (line.Length == 0)
                    break;
                var keyword = options.Keywords.Match(line);
                if (keyword != null)
                    return new PromptSelectionResult(PromptStatus.Keyword, keyword.GlobalName, null);
                if (string.Equals(line, "ALL", StringComparison.OrdinalIgnoreCase))
                {
                    chosen.AddRange(AllEntities().Where(e => filter == null || filter.Matches(e)).Select(e => e.ObjectId).Where(id => !chosen.Contains(id)));
                }
                else
                {
                    int found = 0;
                    foreach (var part in line.Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        var e = FindEntity(part);
                        if (e == null || filter != null && !filter.Matches(e))
                            continue;
                        if (!chosen.Contains(e.ObjectId) || options.AllowDuplicates)
                            chosen.Add(e.ObjectId);
                        found++;
                    }
                    HostCommandLine.WriteLine(found + " found");
                }
                if (options.SingleOnly && chosen.Count > 0)
                    break;
            }
            if (chosen.Count == 0)
                return new PromptSelectionResult(PromptStatus.Error, string.Empty, null);
            return new PromptSelectionResult(PromptStatus.OK, string.Empty, new SelectionSet(chosen, SelectionMethod.PickPoint));
        }

        public PromptSelectionResult SelectAll() => SelectAll(null);

        public PromptSelectionResult SelectAll(SelectionFilter filter)
        {
            var ids = AllEntities().Where(e => filter == null || filter.Matches(e)).Select(e => e.ObjectId).ToList();
            if (ids.Count == 0)
                return new PromptSelectionResult(PromptStatus.Error, string.Empty, null);
            return new PromptSelectionResult(PromptStatus.OK, string.Empty, new SelectionSet(ids, SelectionMethod.NonGraphical));
        }

        public PromptSelectionResult SelectImplied()
        {
            var ids = implied.Where(id => id.IsValid && !id.IsErased).ToList();
            if (ids.Count == 0)
                return new PromptSelectionResult(PromptStatus.Error, string.Empty, null);
            return new PromptSelectionResult(PromptStatus.OK, string.Empty, new SelectionSet(ids, SelectionMethod.NonGraphical));
        }

        public void SetImpliedSelection(ObjectId[] selectedObjects)
        {
            implied = selectedObjects ?? new ObjectId[0];
            Document?.OnImpliedSelectionChanged();
        }

        public void SetImpliedSelection(SelectionSet selectionSet)
        {
            implied = selectionSet?.GetObjectIds() ?? new ObjectId[0];
            Document?.OnImpliedSelectionChanged();
        }

        /// <summary>
        /// The implied (pickfirst) set is returned here instead of the previous selection. In
        /// AutoCAD, SelectPrevious returns the last selection set, which can differ from the
        /// current pickfirst set.
        /// </summary>
        public PromptSelectionResult SelectPrevious() => SelectImplied();

        public PromptSelectionResult SelectCrossingWindow(Point3d pt1, Point3d pt2) => SelectCrossingWindow(pt1, pt2, null);

        /// <summary>Entities whose extents touch the window (in plan).</summary>
        public PromptSelectionResult SelectCrossingWindow(Point3d pt1, Point3d pt2, SelectionFilter filter) => SelectByWindow(pt1, pt2, filter, true);

        public PromptSelectionResult SelectWindow(Point3d pt1, Point3d pt2) => SelectWindow(pt1, pt2, null);

        /// <summary>Entities whose extents lie inside the window (in plan).</summary>
        public PromptSelectionResult SelectWindow(Point3d pt1, Point3d pt2, SelectionFilter filter) => SelectByWindow(pt1, pt2, filter, false);

        /// <summary>
        /// The bounding boxes of entities in model space and every layout are tested, whether or
        /// not they are on screen. AutoCAD tests the shown geometry in the current space, and only
        /// objects visible in the view can be found.
        /// </summary>
        private PromptSelectionResult SelectByWindow(Point3d pt1, Point3d pt2, SelectionFilter filter, bool crossing)
        {
            double minX = Math.Min(pt1.X, pt2.X), maxX = Math.Max(pt1.X, pt2.X);
            double minY = Math.Min(pt1.Y, pt2.Y), maxY = Math.Max(pt1.Y, pt2.Y);
            var ids = new List<ObjectId>();
            foreach (var e in AllEntities())
            {
                var b = e.Bounds;
                if (b == null || filter != null && !filter.Matches(e))
                    continue;
                var lo = b.Value.MinPoint;
                var hi = b.Value.MaxPoint;
                bool inside = lo.X >= minX && hi.X <= maxX && lo.Y >= minY && hi.Y <= maxY;
                bool touches = lo.X <= maxX && hi.X >= minX && lo.Y <= maxY && hi.Y >= minY;
                if (crossing ? touches : inside)
                    ids.Add(e.ObjectId);
            }
            if (ids.Count == 0)
                return new PromptSelectionResult(PromptStatus.Error, string.Empty, null);
            return new PromptSelectionResult(PromptStatus.OK, string.Empty, new SelectionSet(ids, crossing ? SelectionMethod.Crossing : SelectionMethod.Window));
        }

        /// <summary>The active viewport record of the drawing.</summary>
        public ObjectId CurrentViewportObjectId
        {
            get
            {
                var db = Document.Database;
                return (db.Find(db.ViewportTableId.OldId) as SymbolTable)?.Lookup("*Active") ?? ObjectId.Null;
            }
        }

        /// <summary>Runs a command as if typed: the first argument names it, the others answer its prompts in turn.</summary>
        public void Command(params object[] parameter)
        {
            if (parameter == null || parameter.Length == 0)
                return;
            var lines = new System.Text.StringBuilder();
            for (int i = 1; i < parameter.Length; i++)
            {
                var value = parameter[i];
                string text = value is Point3d p ? p.X.ToString(CultureInfo.InvariantCulture) + "," + p.Y.ToString(CultureInfo.InvariantCulture) + "," + p.Z.ToString(CultureInfo.InvariantCulture)
                    : value is ObjectId id ? id.Handle.ToString()
                    : Convert.ToString(value, CultureInfo.InvariantCulture);
                lines.Append(text).Append('\n');
            }
            HostCommandLine.Post(lines.ToString());
            HostCommandLine.RunCommand(Convert.ToString(parameter[0], CultureInfo.InvariantCulture));
        }

        /// <summary>Entities of model space and every layout, in drawing order.</summary>
        private IEnumerable<Entity> AllEntities()
        {
            var db = Document.Database;
            var bt = db.Find(db.BlockTableId.OldId) as BlockTable;
            if (bt == null)
                yield break;
            foreach (var id in bt)
            {
                if (db.Find(id.OldId) is BlockTableRecord btr && btr.IsLayout)
                    foreach (var e in btr.Entities())
                        yield return e;
            }
        }

        public PromptFileNameResult GetFileNameForOpen(string message) => GetFileNameForOpen(new PromptOpenFileOptions(message));

        public PromptFileNameResult GetFileNameForOpen(PromptOpenFileOptions options)
        {
            string line = Prompt(options.FullPrompt());
            if (line == null)
                return new PromptFileNameResult(PromptStatus.Cancel, string.Empty);
            line = line.Trim().Trim('"');
            if (line.Length == 0)
            {
                if (!string.IsNullOrEmpty(options.InitialFileName))
                    return new PromptFileNameResult(PromptStatus.OK, options.InitialFileName);
                return new PromptFileNameResult(options.AllowNone ? PromptStatus.None : PromptStatus.Cancel, string.Empty);
            }
            return new PromptFileNameResult(PromptStatus.OK, line);
        }

        internal void RaiseQuiescent(bool entering)
        {
            if (entering)
                EnteringQuiescentState?.Invoke(this, EventArgs.Empty);
            else
                LeavingQuiescentState?.Invoke(this, EventArgs.Empty);
        }
    }
}
