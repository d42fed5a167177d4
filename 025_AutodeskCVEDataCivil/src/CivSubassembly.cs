using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Lanvitec.Core;
using Lanvitec.Math;
using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Civil
{
    /// <summary>
    /// Represents what is referred to as a civil engineering subassembly,
    /// which can be represented roughly as a cross section component of a roadway part.
    /// </summary>
    public class CivSubassembly : CivItem
    {
        /// <summary>
        /// Gets the type of item; in this case, <see cref="CivItemType.Subassembly"/>.
        /// </summary>
        public override CivItemType ItemType => CivItemType.Subassembly;

        /// <summary>
        /// Gets the full name (as used in a Civil reference) of this item; in this case, "Subassembly '{0}'".
        /// </summary>
        public override string FullName => string.Format(Localizer.Get("RefNameFullCivilSubassembly"), Head.Name);

        /// <summary>
        /// Gets or sets whether the subassembly is anchored to the left or right side of the base line.
        /// </summary>
        public HorizontalDirection ToSide { get; set; }

        /// <summary>
        /// Gets or sets the mode for geometry generation.
        /// </summary>
        public CivSubassemblyGeometryGenerateMode GeometryGenerateMode { get; set; }

        /// <summary>
        /// Gets or sets the handle of the parent assembly if this subassembly is attached to offset assembly.
        /// </summary>
        public long SubassemblyHookToHandle { get; set; }

        /// <summary>
        /// Gets or sets whether the subassembly is a single point subassembly (starts its corridor link at 0,0 implicitly).
        /// </summary>
        public bool IsSinglePoint { get; set; }

        /// <summary>
        /// Gets or sets whether the subassembly is a dynamic point subassembly.
        /// </summary>
        public bool IsDynamic { get; set; }

        /// <summary>
        /// Gets or sets whether the subassembly uses an embedded project, or references an assembly file elsewhere on the disk.
        /// </summary>
        public bool UseEmbeddedProject { get; set; }

        /// <summary>
        /// Gets or sets whether the subassembly has a parent subassembly (e.g.: when a subassembly is attached or connected-to-previous, the parent is set on the child).
        /// </summary>
        public bool HasParentAssembly { get; set; }

        /// <summary>
        /// Gets or sets the handle of the global subassembly object.
        /// </summary>
        public long AssemblyHandle { get; set; }

        /// <summary>
        /// Gets or sets whether the subassembly is attached to or connect-to-previous an offset assembly.
        /// </summary>
        public bool AttachedToOffsetAssembly { get; set; }

        /// <summary>
        /// Gets or sets the X, Y offsets relative to an offset assembly.
        /// </summary>
        public Vec2D OffsetToAssembly { get; set; }

        /// <summary>
        /// Gets or sets the X, Y offsets relative to the reference.
        /// </summary>
        public Vec2D OffsetToBaseline { get; set; }

        /// <summary>
        /// Gets or sets whether the custom corridor link is processed in layout mode.
        /// </summary>
        public bool DefaultLoopInLayoutMode { get; set; }

        /// <summary>
        /// Gets or sets the Z-offset for the default corridor link in layout mode.
        /// </summary>
        public double DefaultLoopOffsetInLayoutMode { get; set; }

        /// <summary>
        /// Gets or sets the macro or subassembly class name, depending on the <see cref="UseEmbeddedProject"/> setting.
        /// </summary>
        public string? MacroOrClassName { get; set; }

        /// <summary>
        /// Gets or sets the project or assembly name, depending on the <see cref="UseEmbeddedProject"/> setting.
        /// </summary>
        public string? ProjectOrAssemblyName { get; set; }

        /// <summary>
        /// Gets or sets the code set in the shape's style appearance, if any.
        /// </summary>
        public string? CodeSetStyleName { get; set; }

        /// <summary>
        /// Gets or sets the number of boolean parameters (RX) to include in the output.
        /// </summary>
        public int ParamsBoolCount { get; set; }

        /// <summary>
        /// Gets or sets the number of double parameters (RX) to include in the output.
        /// </summary>
        public int ParamsDoubleCount { get; set; }

        /// <summary>
        /// Gets or sets the number of integer parameters (RX) to include in the output.
        /// </summary>
        public int ParamsLongCount { get; set; }

        /// <summary>
        /// Gets or sets the number of string parameters (RX) to include in the output.
        /// </summary>
        public int ParamsStringCount { get; set; }

        public CivSubassembly SubassemblyHookTo { get; set; }

        public CivAssembly AssemblyBelongedTo { get; set; }

        public List<CivSubassembly> SubassemblyHooksFrom => _subAssemblyHooksFrom;

        public CivSubassemblyGroup Group { get; set; }

        /// <summary>
        /// Gets the links in the subassembly.
        /// </summary>
        public IList<CivSubassemblyLink> Links => _links;

        /// <summary>
        /// Gets the points in the subassembly.
        /// </summary>
        public IList<CivSubassemblyPoint> Points => _points;

        /// <summary>
        /// Gets the shapes in the subassembly.
        /// </summary>
        public IList<CivSubassemblyShape> Shapes => _shapes;

        /// <summary>
        /// Gets whether the subassembly supports visualization rendering; in this case, yes (<c>true</c>).
        /// </summary>
        public override bool CanVisualize => true;

        /// <summary>
        /// Gets the collection of strings for codes, used in the first part of the displayed label (before its discrete links/points).
        /// </summary>
        public IList<string> SinglePointCodes => _singlePointCodes;

        /// <summary>
        /// Gets the short name (as used in a Civil reference) of this item; in this case, "Subassembly '{0}'".
        /// </summary>
        public override string ShortName => string.Format(Localizer.Get("RefNameShortCivilSubassembly"), Head.Name);

        private readonly List<CivSubassemblyLink> _links = new List<CivSubassemblyLink>();
        private readonly List<CivSubassemblyPoint> _points = new List<CivSubassemblyPoint>();
        private readonly List<CivSubassemblyShape> _shapes = new List<CivSubassemblyShape>();
        private readonly List<string> _singlePointCodes = new List<string>();
        private readonly List<CivSubassembly> _subAssemblyHooksFrom = new List<CivSubassembly>();

        private readonly Dictionary<string, IList<SubassemblyLinkPointPair>> _linkPointPairsByCode = new Dictionary<string, IList<SubassemblyLinkPointPair>>();
        private readonly Dictionary<string, IList<CivSubassemblyLink>> _linksByCode = new Dictionary<string, IList<CivSubassemblyLink>>();
        private readonly Dictionary<string, IList<CivSubassemblyPoint>> _pointsByCode = new Dictionary<string, IList<CivSubassemblyPoint>>();

        #region Constructors

        public CivSubassembly() => Initialize();

        #endregion

        #region Initialization

        /// <summary>
        /// Subclass state is set first and base.Initialize runs last. The four parameter counts
        /// start at zero and only change through Read or the setters.
        /// </summary>
        private void Initialize()
        {
            IsSinglePoint = false;
            ToSide = default;
            GeometryGenerateMode = CivSubassemblyGeometryGenerateMode.Undefined;
            SubassemblyHookToHandle = 0L;
            AttachedToOffsetAssembly = false;
            OffsetToAssembly = Vec2D.Zero;
            OffsetToBaseline = Vec2D.Zero;
            DefaultLoopInLayoutMode = false;
            DefaultLoopOffsetInLayoutMode = 0.0;
            MacroOrClassName = null;
            ProjectOrAssemblyName = null;
            CodeSetStyleName = null;
            ParamsBoolCount = 0;
            ParamsDoubleCount = 0;
            ParamsLongCount = 0;
            ParamsStringCount = 0;
            InitializeReconstructedData();
            InitializeProcessData();
            base.Initialize();
        }

        /// <summary>
        /// Links to other objects found after reading start as null and are filled in by a later
        /// reconstruction step.
        /// </summary>
        private void InitializeReconstructedData()
        {
            SubassemblyHookTo = null;
            AssemblyBelongedTo = null;
            Group = null;
            base.InitializeReconstructedData();
        }

        private void InitializeProcessData()
        {
            base.InitializeProcessData();
        }

        #endregion

        #region Clean-Up

        /// <summary>
        /// The Disposed flag makes a second call do nothing. Managed children are released only
        /// when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (disposing)
                {
                    foreach (var link in _links)
                        link.Dispose();
                    foreach (var point in _points)
                        point.Dispose();
                    foreach (var shape in _shapes)
                        shape.Dispose();
                    Clear();
                }
                Disposed = true;
            }
        }

        /// <summary>
        /// Children are cleared before the lists are emptied, because afterwards they can no longer
        /// be reached. The reconstructed and process data steps then run over the emptied lists and
        /// only reset this object's own state.
        /// </summary>
        public override void Clear(bool initialize)
        {
            foreach (var link in _links)
                link.Clear();
            foreach (var point in _points)
                point.Clear();
            foreach (var shape in _shapes)
                shape.Clear();
            _links.Clear();
            _points.Clear();
            _shapes.Clear();
            _singlePointCodes.Clear();
            ClearReconstructedData(initialize);
            ClearProcessData(initialize);
            // With initialize set, properties go back to their constructor defaults before the
            // base class clears its own part.
            if (initialize)
                Initialize();
            base.Clear(initialize);
        }

        /// <summary>
        /// Hook-from references are dropped here and not in Clear, so a reconstruction pass can be
        /// undone without losing the read geometry.
        /// </summary>
        public override void ClearReconstructedData(bool initialize)
        {
            foreach (var link in _links)
                link.ClearReconstructedData();
            foreach (var point in _points)
                point.ClearReconstructedData();
            foreach (var shape in _shapes)
                shape.ClearReconstructedData();
            _subAssemblyHooksFrom.Clear();
            if (initialize)
                InitializeReconstructedData();
            base.ClearReconstructedData(initialize);
        }

        /// <summary>
        /// Emptying the three code lookups makes the Get methods return empty results until
        /// GenerateLinkDataByCode runs again.
        /// </summary>
        public override void ClearProcessData(bool initialize)
        {
            foreach (var link in _links)
                link.ClearProcessData();
            foreach (var point in _points)
                point.ClearProcessData();
            foreach (var shape in _shapes)
                shape.ClearProcessData();
            _linksByCode.Clear();
            _pointsByCode.Clear();
            _linkPointPairsByCode.Clear();
            if (initialize)
                InitializeProcessData();
            base.ClearProcessData(initialize);
        }

        #endregion

        #region Reading and Writing

        /// <summary>
        /// Reads the fields in exactly the order Write emits them. Any field added, removed or
        /// reordered here must change in Write too, or every later value in the stream is read from
        /// the wrong bytes.
        /// </summary>
        public override void Read(BinaryReader br, ExportParameters parameters, CivItem parent)
        {
            base.Read(br, parameters, parent);
            IsSinglePoint = br.ReadBoolean();
            SubassemblyHookToHandle = br.ReadInt64();
            IsDynamic = br.ReadBoolean();
            UseEmbeddedProject = br.ReadBoolean();
            HasParentAssembly = br.ReadBoolean();
            AssemblyHandle = br.ReadInt64();
            AttachedToOffsetAssembly = br.ReadBoolean();
            DefaultLoopInLayoutMode = br.ReadBoolean();
            DefaultLoopOffsetInLayoutMode = br.ReadDouble();
            ParamsBoolCount = br.ReadInt32();
            ParamsDoubleCount = br.ReadInt32();
            ParamsLongCount = br.ReadInt32();
            ParamsStringCount = br.ReadInt32();
            MacroOrClassName = IoHelper.ReadString(br);
            ProjectOrAssemblyName = IoHelper.ReadString(br);
            CodeSetStyleName = IoHelper.ReadString(br);
            OffsetToAssembly = IoHelper.ReadVec2D(br);
            OffsetToBaseline = IoHelper.ReadVec2D(br);
            // The side and generation mode are stored by member name, not number. Renaming an enum
            // member therefore breaks existing streams, and Enum.Parse throws on a name it does
            // not know.
            ToSide = (HorizontalDirection) Enum.Parse(typeof(HorizontalDirection), IoHelper.ReadString(br));
            GeometryGenerateMode = (CivSubassemblyGeometryGenerateMode) Enum.Parse(typeof(CivSubassemblyGeometryGenerateMode), IoHelper.ReadString(br));
            // Points are read before links and links before shapes, matching Write. The
            // collections are read into the existing lists, so this object is the parent passed to
            // each child.
            IoHelper.Read(br, _singlePointCodes);
            IoHelper.Read(br, _points, parameters, this);
            IoHelper.Read(br, _links, parameters, this);
            IoHelper.Read(br, _shapes, parameters, this);
        }

        /// <summary>
        /// Mirrors Read field for field. The two enums go out as their ToString names, so the
        /// stream stays readable if member values are renumbered but not if members are renamed.
        /// </summary>
        public override void Write(BinaryWriter bw)
        {
            base.Write(bw);
            bw.Write(IsSinglePoint);
            bw.Write(SubassemblyHookToHandle);
            bw.Write(IsDynamic);
            bw.Write(UseEmbeddedProject);
            bw.Write(HasParentAssembly);
            bw.Write(AssemblyHandle);
            bw.Write(AttachedToOffsetAssembly);
            bw.Write(DefaultLoopInLayoutMode);
            bw.Write(DefaultLoopOffsetInLayoutMode);
            bw.Write(ParamsBoolCount);
            bw.Write(ParamsDoubleCount);
            bw.Write(ParamsLongCount);
            bw.Write(ParamsStringCount);
            IoHelper.Write(bw, MacroOrClassName);
            IoHelper.Write(bw, ProjectOrAssemblyName);
            IoHelper.Write(bw, CodeSetStyleName);
            IoHelper.Write(bw, OffsetToAssembly);
            IoHelper.Write(bw, OffsetToBaseline);
            IoHelper.Write(bw, ToSide.ToString());
            IoHelper.Write(bw, GeometryGenerateMode.ToString());
            IoHelper.Write(bw, _singlePointCodes);
            IoHelper.Write(bw, _points);
            IoHelper.Write(bw, _links);
            IoHelper.Write(bw, _shapes);
        }

        /// <summary>
        /// Gives one "name : value" line per field. Single point codes follow in their own section,
        /// only when there are any.
        /// </summary>
        public override string AsText()
        {
            var sb = new StringBuilder();
            sb.Append(base.AsText() + "\n--- Item Data ---\n");
            sb.AppendFormat("# Links                       : {0}\n", _links.Count);
            sb.AppendFormat("# Points                      : {0}\n", _points.Count);
            sb.AppendFormat("# Shapes                      : {0}\n", _shapes.Count);
            sb.AppendFormat("# LinkPoints                  : {0}\n", NumLinkPoints);
            sb.AppendFormat("ToSide                        : {0}\n", ToSide);
            sb.AppendFormat("GeometryGenerateMode          : {0}\n", GeometryGenerateMode);
            sb.AppendFormat("SubassemblyHookToHandle       : {0}\n", SubassemblyHookToHandle);
            sb.AppendFormat("IsSinglePoint                 : {0}\n", IsSinglePoint);
            sb.AppendFormat("IsDynamic                     : {0}\n", IsDynamic);
            sb.AppendFormat("UseEmbeddedProject            : {0}\n", UseEmbeddedProject);
            sb.AppendFormat("HasParentAssembly             : {0}\n", HasParentAssembly);
            sb.AppendFormat("AssemblyHandle                : {0}\n", AssemblyHandle);
            sb.AppendFormat("AttachedToOffsetAssembly      : {0}\n", AttachedToOffsetAssembly);
            sb.AppendFormat("OffsetToAssembly              : {0}\n", OffsetToAssembly);
            sb.AppendFormat("OffsetToBaseline              : {0}\n", OffsetToBaseline);
            sb.AppendFormat("DefaultLoopInLayoutMode       : {0}\n", DefaultLoopInLayoutMode);
            sb.AppendFormat("DefaultLoopOffsetInLayoutMode : {0}\n", DefaultLoopOffsetInLayoutMode);
            sb.AppendFormat("MacroOrClassName              : {0}\n", MacroOrClassName);
            sb.AppendFormat("ProjectOrAssemblyName         : {0}\n", ProjectOrAssemblyName);
            sb.AppendFormat("CodeSetStyleName              : {0}\n", CodeSetStyleName);
            sb.AppendFormat("ParamsBoolCount               : {0}\n", ParamsBoolCount);
            sb.AppendFormat("ParamsDoubleCount             : {0}\n", ParamsDoubleCount);
            sb.AppendFormat("ParamsLongCount               : {0}\n", ParamsLongCount);
            sb.AppendFormat("ParamsStringCount             : {0}\n", ParamsStringCount);

            // Write each single point code on a separate line
            if (SinglePointCodes.Count != 0)
            {
                sb.Append("\n--- Single Point Codes ---\n");
                foreach (var pointCode in SinglePointCodes)
                    sb.Append(pointCode + "\n");
            }

            return sb.ToString();
        }

        #endregion

        #region Data Generation

        /// <summary>
        /// Rebuilds all three code lookups from scratch, so calling it again never leaves stale or
        /// duplicate entries. GetLinks, GetPoints and GetLinkPointPairs return empty lists until
        /// this has run, and again after ClearProcessData.
        /// </summary>
        public void GenerateLinkDataByCode()
        {
            _linksByCode.Clear();
            _pointsByCode.Clear();
            _linkPointPairsByCode.Clear();
            ProcessHelper.GenerateLinksByCode(_links, _linksByCode);
            ProcessHelper.GeneratePointsByCode(_points, _pointsByCode);
            // The link-point pairs are built from the link lookup just filled, so this step must
            // come after GenerateLinksByCode.
            ProcessHelper.GenerateLinkPointPairsByCode(_linksByCode, _linkPointPairsByCode);
            // Each shape keeps its own code lookups, which are refreshed together with this
            // subassembly's.
            foreach (var shape in _shapes)
                shape.GenerateLinkDataByCode();
        }

        /// <summary>
        /// Gets the links corresponding to the specified code.
        /// </summary>
        /// <param name="code">Code to match.</param>
        /// <returns>Links that match the specified code.</returns>
        public IList<CivSubassemblyLink> GetLinks(string code)
        {
            // Lookup is by the upper-invariant form of the code, so an entry is found only if it
            // is stored under an upper-case key. A null code throws here.
            var codeUp = code.ToUpperInvariant();
            if (!_linksByCode.ContainsKey(codeUp))
                return new List<CivSubassemblyLink>();
            return _linksByCode[codeUp];
        }

        /// <summary>
        /// Gets the points corresponding to the specified code.
        /// </summary>
        /// <param name="code">Code to match.</param>
        /// <returns>Points that match the specified code.</returns>
        public IList<CivSubassemblyPoint> GetPoints(string code)
        {
            var codeUp = code.ToUpperInvariant();
            if (!_pointsByCode.ContainsKey(codeUp))
                return new List<CivSubassemblyPoint>();
            return _pointsByCode[codeUp];
        }

        /// <summary>
        /// Gets the link-point pairs corresponding to the specified code.
        /// </summary>
        /// <param name="code">Code to match.</param>
        /// <returns>Link-point pairs that match the specified code.</returns>
        public IList<SubassemblyLinkPointPair> GetLinkPointPairs(string code)
        {
            var codeUp = code.ToUpperInvariant();
            if (!_linkPointPairsByCode.ContainsKey(codeUp))
                return new List<SubassemblyLinkPointPair>();
            return _linkPointPairsByCode[codeUp];
        }

        private IDictionary<string, IList<CivSubassemblyLink>> LinksByCode => _linksByCode;

        private IDictionary<string, IList<CivSubassemblyPoint>> PointsByCode => _pointsByCode;

        private IDictionary<string, IList<SubassemblyLinkPointPair>> LinkPointPairsByCode => _linkPointPairsByCode;

        /// <summary>
        /// One more than the largest index among the first two points of every link. For example,
        /// links whose end points have indexes 0, 3 and 4 give 5. If the largest index is 0, the
        /// result is 0 rather than 1.
        /// </summary>
        public int NumLinkPoints
        {
            get
            {
                //The "+ 1" at the end is required since indexes are 0-based
                var biggestIndex = 0;
                // Every link must hold at least two points, since Points[0] and Points[1] are read
                // unconditionally. The base Index of each point is compared here, not its
                // PointIndex.
                foreach (var link in _links)
                    for (var i = 0; i < 2 /* first two points in link */; i++)
                        if (link.Points[i].Index > biggestIndex)
                            biggestIndex = link.Points[i].Index;
                if (biggestIndex != 0)
                    return biggestIndex + 1;
                return biggestIndex;
            }
        }

        #endregion
    }

    /// <summary>
    /// Represents what is referred to as a civil engineering subassembly link.
    /// </summary>
    public class CivSubassemblyLink : CivItem
    {
        /// <summary>
        /// Gets the type of item; in this case, <see cref="CivItemType.SubassemblyLink"/>.
        /// </summary>
        public override CivItemType ItemType => CivItemType.SubassemblyLink;

        /// <summary>
        /// Gets the full name (as used in a Civil reference) of this item; in this case, "Subassembly Link #{0}".
        /// </summary>
        public override string FullName => string.Format(Localizer.Get("RefNameFullCivilSubassemblyLink"), Index);

        /// <summary>
        /// Gets or sets whether the subassembly link is hidden and thus not included in the link label.
        /// </summary>
        public bool IsHidden { get; set; }

        /// <summary>
        /// Gets the codes that apply to this link.
        /// </summary>
        public IList<string> Codes => _codes;

        /// <summary>
        /// Gets the points in this link.
        /// </summary>
        public IList<CivSubassemblyPoint> Points => _points;

        /// <summary>
        /// Gets the codes that apply to this link as a single, comma-delimited string.
        /// </summary>
        public string CodesAsDelimitedString
        {
            // Joins codes with commas, for example ["A", "B"] gives "A,B". An empty list gives an
            // empty string. A code that itself contains a comma cannot be told apart afterwards.
            get
            {
                if (_codes.Count == 0)
                    return string.Empty;
                var sb = new StringBuilder();
                for (var i = 0; i < _codes.Count; i++)
                {
                    sb.Append(_codes[i]);
                    if (i < _codes.Count - 1)
                        sb.Append(",");
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Gets the short name (as used in a Civil reference) of this item; in this case, "Subassembly Link #{0}".
        /// </summary>
        public override string ShortName => string.Format(Localizer.Get("RefNameShortCivilSubassemblyLink"), Index);

        private readonly List<string> _codes = new List<string>();
        private readonly List<CivSubassemblyPoint> _points = new List<CivSubassemblyPoint>();

        #region Constructors

        public CivSubassemblyLink() => Initialize();

        #endregion

        #region Initialization

        private void Initialize()
        {
            IsHidden = false;
            InitializeReconstructedData();
            InitializeProcessData();
            base.Initialize();
        }

        private void InitializeReconstructedData()
        {
            base.InitializeReconstructedData();
        }

        private void InitializeProcessData()
        {
            base.InitializeProcessData();
        }

        #endregion

        #region Clean-Up

        /// <summary>
        /// The points are disposed before Clear empties their list. Repeat calls are ignored
        /// through the Disposed flag.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (disposing)
                {
                    foreach (var point in _points)
                        point.Dispose();
                    Clear();
                }
                Disposed = true;
            }
        }

        /// <summary>
        /// Each point is cleared before the list is emptied, since it cannot be reached afterwards.
        /// </summary>
        public override void Clear(bool initialize)
        {
            foreach (var point in _points)
                point.Clear();
            _points.Clear();
            ClearReconstructedData(initialize);
            ClearProcessData(initialize);
            if (initialize)
                Initialize();
            base.Clear(initialize);
        }

        public override void ClearReconstructedData(bool initialize)
        {
            foreach (var point in _points)
                point.ClearReconstructedData();
            if (initialize)
                InitializeReconstructedData();
            base.ClearReconstructedData(initialize);
        }

        public override void ClearProcessData(bool initialize)
        {
            foreach (var point in _points)
                point.ClearProcessData();
            if (initialize)
                InitializeProcessData();
            base.ClearProcessData(initialize);
        }

        #endregion

        #region Reading and Writing

        /// <summary>
        /// The points are read with the subassembly passed in as parent, not this link, so points
        /// inside a link share the subassembly as their parent.
        /// </summary>
        public override void Read(BinaryReader br, ExportParameters parameters, CivItem parent)
        {
            base.Read(br, parameters, parent);
            IsHidden = br.ReadBoolean();
            // Codes are read before points, matching Write below.
            IoHelper.Read(br, _codes);
            IoHelper.Read(br, _points, parameters, parent);
        }

        /// <summary>
        /// Must stay in step with Read: the hidden flag, then codes, then points.
        /// </summary>
        public override void Write(BinaryWriter bw)
        {
            base.Write(bw);
            bw.Write(IsHidden);
            IoHelper.Write(bw, _codes);
            IoHelper.Write(bw, _points);
        }

        public override string AsText()
        {
            var sb = new StringBuilder();
            sb.Append(base.AsText() + "\n--- Item Data ---\n");
            sb.AppendFormat("# Points    : {0}\n", _points.Count);
            sb.AppendFormat("# Codes     : {0}\n", _codes.Count);
            sb.AppendFormat("Codes       : {0}\n", CodesAsDelimitedString);
            sb.AppendFormat("IsHidden    : {0}\n", IsHidden);
            if (_points.Count != 0)
            {
                sb.Append("\n--- Points ---\n");
                for (var i = 0; i < _points.Count; i++)
                {
                    var point = _points[i];
                    // Columns are list position, PointIndex, hidden flag, loop flag, offset and
                    // codes, in that order.
                    sb.AppendFormat("[{0}] {1}, {2}, {3}, {4}, {5}\n", i, point.PointIndex, point.IsHidden, point.IsLoopPoint, point.Soe, point.CodesAsDelimitedString);
                }
            }
            return sb.ToString();
        }

        #endregion

        #region Data Access

        /// <summary>
        /// Gets whether a given link has a certain code; such a comparison is case INsensitive.
        /// </summary>
        /// <param name="code">Code to compare.</param>
        /// <returns>Whether the link has the desired code.</returns>
        public bool HasCode(string code) => _codes.Any(c => string.Compare(c, code, CultureInfo.InvariantCulture, CompareOptions.OrdinalIgnoreCase) == 0);

        #endregion
    }

    /// <summary>
    /// Represents what is referred to as a civil engineering subassembly point.
    /// </summary>
    public class CivSubassemblyPoint : CivItem
    {
        /// <summary>
        /// Gets the type of item; in this case, <see cref="CivItemType.SubassemblyPoint"/>.
        /// </summary>
        public override CivItemType ItemType => CivItemType.SubassemblyPoint;

        /// <summary>
        /// Gets the full name (as used in a Civil reference) of this item; in this case, "Subassembly Point #{0}".
        /// </summary>
        public override string FullName => string.Format(Localizer.Get("RefNameFullCivilSubassemblyPoint"), Index);

        /// <summary>
        /// Gets or sets whether the subassembly point is hidden and thus not included in the link label.
        /// </summary>
        public bool IsHidden { get; set; }

        /// <summary>
        /// Gets or sets whether the subassembly point is a loop point.
        /// </summary>
        public bool IsLoopPoint { get; set; }

        /// <summary>
        /// Gets or sets the X, Y, Z offset, relative to the reference, that the point is defined at.
        /// </summary>
        public Vec3D Soe { get; set; }

        /// <summary>
        /// Gets or sets the assembly point of the point.
        /// </summary>
        public int PointIndex { get; set; }

        /// <summary>
        /// Gets the codes that apply to this point.
        /// </summary>
        public IList<string> Codes => _codes;

        /// <summary>
        /// Gets the codes that apply to this point as a single, comma-delimited string.
        /// </summary>
        public string CodesAsDelimitedString
        {
            // Same joining rule as for links: ["A", "B"] gives "A,B", and no codes give an empty
            // string.
            get
            {
                if (_codes.Count == 0)
                    return string.Empty;
                var sb = new StringBuilder();
                for (var i = 0; i < _codes.Count; i++)
                {
                    sb.Append(_codes[i]);
                    if (i < _codes.Count - 1)
                        sb.Append(",");
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Gets the short name (as used in a Civil reference) of this item; in this case, "Subassembly Point #{0}".
        /// </summary>
        public override string ShortName => string.Format(Localizer.Get("RefNameShortCivilSubassemblyPoint"), Index);

        private readonly List<string> _codes = new List<string>();

        #region Constructors

        public CivSubassemblyPoint() => Initialize();

        #endregion

        #region Initialization

        private void Initialize()
        {
            IsHidden = false;
            IsLoopPoint = false;
            Soe = Vec3D.Zero;
            // -1 marks a point whose assembly index has not been read yet, since real indexes read
            // from the stream are set in Read.
            PointIndex = -1;
            InitializeReconstructedData();
            InitializeProcessData();
            base.Initialize();
        }

        private void InitializeReconstructedData()
        {
            base.InitializeReconstructedData();
        }

        private void InitializeProcessData()
        {
            base.InitializeProcessData();
        }

        #endregion

        #region Clean-Up

        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (disposing)
                {
                    Clear();
                }
                Disposed = true;
            }
        }

        /// <summary>
        /// Codes are dropped first. The reset to defaults happens only when initialize is set.
        /// </summary>
        public override void Clear(bool initialize)
        {
            _codes.Clear();
            ClearReconstructedData(initialize);
            ClearProcessData(initialize);
            if (initialize)
                Initialize();
            base.Clear(initialize);
        }

        public override void ClearReconstructedData(bool initialize)
        {
            if (initialize)
                InitializeReconstructedData();
            base.ClearReconstructedData(initialize);
        }

        public override void ClearProcessData(bool initialize)
        {
            if (initialize)
                InitializeProcessData();
            base.ClearProcessData(initialize);
        }

        #endregion

        #region Reading and Writing

        /// <summary>
        /// Field order must match Write: the two flags, the index, the offset, then the codes.
        /// </summary>
        public override void Read(BinaryReader br, ExportParameters parameters, CivItem parent)
        {
            base.Read(br, parameters, parent);
            IsHidden = br.ReadBoolean();
            IsLoopPoint = br.ReadBoolean();
            PointIndex = br.ReadInt32();
            Soe = IoHelper.ReadVec3D(br);
            IoHelper.Read(br, _codes);
        }

        /// <summary>
        /// Mirrors Read. Changing the order here without changing Read shifts every following
        /// value.
        /// </summary>
        public override void Write(BinaryWriter bw)
        {
            base.Write(bw);
            bw.Write(IsHidden);
            bw.Write(IsLoopPoint);
            bw.Write(PointIndex);
            IoHelper.Write(bw, Soe);
            IoHelper.Write(bw, _codes);
        }

        public override string AsText()
        {
            var sb = new StringBuilder();
            sb.Append(base.AsText() + "\n--- Item Data ---\n");
            sb.AppendFormat("# Codes     : {0}\n", _codes.Count);
            sb.AppendFormat("Codes       : {0}\n", CodesAsDelimitedString);
            sb.AppendFormat("IsHidden    : {0}\n", IsHidden);
            sb.AppendFormat("IsLoopPoint : {0}\n", IsLoopPoint);
            sb.AppendFormat("SOE         : {0}\n", Soe);
            sb.AppendFormat("PointIndex  : {0}\n", PointIndex);
            return sb.ToString();
        }

        #endregion

        #region Data Access

        /// <summary>
        /// Gets whether a given point has a certain code; such a comparison is case INsensitive.
        /// </summary>
        /// <param name="code">Code to compare.</param>
        /// <returns>Whether the point has the desired code.</returns>
        public bool HasCode(string code) => _codes.Any(c => string.Compare(c, code, CultureInfo.InvariantCulture, CompareOptions.OrdinalIgnoreCase) == 0);

        #endregion
    }
}
