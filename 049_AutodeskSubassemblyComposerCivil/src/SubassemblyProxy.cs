/*
 * Adapts a subassembly workflow file to the corridor engine. The constructor reads the file,
 * patches its script expressions and loads the result once to learn the workflow's name and
 * parameter lists. GetLogicalNames, GetInputParameters and GetOutputParameters use that definition
 * to declare targets and parameters into the active document's corridor state. Draw builds a new
 * host from the same patched text at each call and feeds it values and targets read back from that
 * state. It runs the host, copies the resulting geometry into the applied subassembly, writes
 * outputs back to the state and reports errors.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Runtime;
using Autodesk.SubassemblyComposer.CivilRuntime.Resources;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using HostApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Link = Autodesk.SubassemblyComposer.WorkflowEngine.Link;
using Point = Autodesk.SubassemblyComposer.WorkflowEngine.Point;
using Shape = Autodesk.SubassemblyComposer.WorkflowEngine.Shape;

namespace Autodesk.SubassemblyComposer.CivilRuntime
{
    /// <summary>
    /// One subassembly workflow file as the corridor engine sees it: its parameters and targets
    /// are declared into the corridor state, and Draw runs the workflow at the state's current
    /// station and writes the points, links and shapes it made into the applied subassembly.
    /// </summary>
    internal class SubassemblyProxy
    {
        /// <summary>
        /// Expressions that read the baseline, superelevation or cant, superelevation activities and
        /// mark points (shared with other subassemblies) make the drawing depend on the station.
        /// </summary>
        private static readonly Regex StationDependentApi = new Regex(@"\b(Baseline|SE|Cant)\.|Superelevation|MarkPoint");

        /// <summary>
        /// The patched text is kept so Draw can load a new host from it each time, and
        /// IsStationIndependent can scan it.
        /// </summary>
        private readonly string _xamlContent;

        /// <summary>The workflow as loaded once, for its name and parameter lists.</summary>
        private readonly WorkflowHost _definition;

        /// <summary>
        /// Superelevation is read through the engine's static Superelevation.Data; in the corridor
        /// it comes from the current alignment.
        /// </summary>
        public static void InitializeCodeSpecific()
        {
            // The field is static, so one setting serves every proxy and every run in the process.
            Superelevation.Data = new CivilSuperelevationData();
        }

        public SubassemblyProxy(string fileName)
        {
            // The expressions are patched before loading, so the definition and every host made in
            // Draw see the same text.
            _xamlContent = FixupExpressions.FixupVBScriptsInXamlContent(File.ReadAllText(fileName));
            _definition = new WorkflowHost(_xamlContent, false);
            SAName = _definition.RootActivity.Name;
        }

        /// <summary>The workflow's class name (x:Class).</summary>
        public string SAName { get; private set; }

        private static CorridorState State
        {
            // The corridor state is read at each access, so it follows whichever document is
            // active when a method runs.
            get { return CivilApplication.ActiveDocument.CorridorState; }
        }

        /// <summary>Declares every target the workflow asks for, with its kind.</summary>
        public void GetLogicalNames()
        {
            var state = State;
            foreach (var parameter in _definition.TargetParameters.Values)
            {
                // Only these three target kinds are declared; a target parameter of any other kind
                // is passed over.
                if (parameter is SurfaceTargetParameter)
                    state.ParamsLogicalName.Add(parameter.Name, ParamLogicalNameType.Surface);
                else if (parameter is OffsetTargetParameter)
                    state.ParamsLogicalName.Add(parameter.Name, ParamLogicalNameType.OffsetTarget);
                else if (parameter is ElevationTargetParameter)
                    state.ParamsLogicalName.Add(parameter.Name, ParamLogicalNameType.ElevationTarget);
            }
        }

        /// <summary>Declares the input parameters with the workflow's defaults.</summary>
        public void GetInputParameters()
        {
            var state = State;
            // Each input is declared with the workflow's own default value.
            foreach (var parameter in _definition.InputParameters.Values)
                Declare(state, parameter, parameter.Value);
        }

        /// <summary>Declares the output parameters (those not also inputs) with the workflow's defaults.</summary>
        public void GetOutputParameters()
        {
            var state = State;
            foreach (var parameter in _definition.OutputParameters.Values)
            {
                // A parameter that is both an input and an output is left to GetInputParameters.
                if (!_definition.InputParameters.ContainsKey(parameter.Name))
                    Declare(state, parameter, parameter.Value);
            }
        }

        public bool IsStationIndependent()
        {
            // The workflow is independent only when it has no targets and its text matches none of
            // the pattern's names. A match anywhere in the text counts; for example, text
            // containing "Baseline.Station" makes the workflow dependent.
            return _definition.TargetParameters.Count == 0 && !StationDependentApi.IsMatch(_xamlContent);
        }

        /// <summary>
        /// Runs the workflow with the corridor's parameter values and targets at the current
        /// station, then hands its geometry and output values back to the corridor. Errors the run
        /// records (a failed run records its exception) go to the command line.
        /// </summary>
        public void Draw()
        {
            var state = State;
            // A new host per call, so each run starts from the loaded text rather than from a
            // previous run's host.
            var host = new WorkflowHost(_xamlContent, false);
            // Every mode other than Layout runs as roadway.
            host.RunMode = state.Mode == CorridorMode.Layout ? SubassemblyRunMode.LayoutMode : SubassemblyRunMode.RoadwayMode;

            ObjectId alignmentId = ObjectId.Null;
            PointInMem origin = new PointInMem();
            C3DUtility.GetAlignmentAndOrigin(state, ref alignmentId, ref origin);
            // SetOrigin is static on Point, so the corridor's origin applies to every point the
            // run makes.
            Point.SetOrigin(origin.Offset, origin.Elevation);

            // Baseline and cant information are set only outside layout mode.
            if (state.Mode != CorridorMode.Layout)
            {
                host.BaseLineInfo = new CivilBaselineInformation(state);
                host.CantInfo = new CivilCantInformation(state);
            }
            host.SubassemblyGeometry.MarkPointManager = new C3DMarkPointManager(state);
            // Clears API errors left by an earlier run, so ReportErrors shows only those of this
            // run.
            ApiErrorCollection.Clear();

            var values = new Dictionary<string, object>();
            foreach (var parameter in host.InputParameters.Values)
            {
                object value = ReadValue(state, parameter);
                values[parameter.Name] = value;
                // The side parameter also sets the host's side, from the same value, whether that
                // is the corridor's or the default.
                if (parameter.Name == EnumGroup_Side.Name)
                    host.Side = SideOf(value);
            }
            // Every target gets an object, even one the corridor has not mapped; see MakeTarget.
            foreach (var parameter in host.TargetParameters.Values)
                values[parameter.Name] = MakeTarget(state, parameter);

            IDictionary<string, object> outputs = null;
            // Only the callback fills outputs. If it is not called, outputs stays null and no
            // output is written back, but geometry and errors are still handled.
            host.Execute(e => outputs = e.Outputs, values);

            // Geometry is written whatever the run's outcome, from whatever the host's geometry
            // holds.
            WriteGeometry(host.SubassemblyGeometry, state.CurrentAppliedSubassembly);
            if (outputs != null)
            {
                foreach (var parameter in host.OutputParameters.Values)
                {
                    object value;
                    // An output the run did not return keeps its current corridor value.
                    if (outputs.TryGetValue(parameter.Name, out value))
                        Write(state, parameter, value);
                }
            }
            ReportErrors(host);
        }

        /// <summary>
        /// Points, links and shapes in the order the workflow made them; auxiliary geometry is
        /// left out. A link's points are the drawn points it joins.
        /// </summary>
        private static void WriteGeometry(Geometry geometry, AppliedSubassembly applied)
        {
            // Each workflow point maps to one calculated point, so a point shared by several links
            // is added only once.
            var points = new Dictionary<Point, CalculatedPoint>();
            Func<Point, CalculatedPoint> pointOf = p =>
            {
                CalculatedPoint calculated;
                if (!points.TryGetValue(p, out calculated))
                {
                    calculated = new CalculatedPoint { Name = p.GeometryId, Offset = p.Offset, Elevation = p.Elevation };
                    AddCodes(calculated.CorridorCodes, p.Codes);
                    points.Add(p, calculated);
                    // Points are added when first reached, so the applied order follows first
                    // appearance.
                    applied.Points.Add(calculated);
                }
                return calculated;
            };
            var links = new Dictionary<Link, CalculatedLink>();
            Func<Link, CalculatedLink> linkOf = l =>
            {
                CalculatedLink calculated;
                if (!links.TryGetValue(l, out calculated))
                {
                    calculated = new CalculatedLink { Name = l.GeometryId };
                    AddCodes(calculated.CorridorCodes, l.Codes);
                    // pointOf does not check IsAuxiliary, so a point reached through a drawn link
                    // is added even if the points pass skipped it.
                    foreach (var p in l.Points)
                        calculated.CalculatedPoints.Add(pointOf(p));
                    links.Add(l, calculated);
                    applied.Links.Add(calculated);
                }
                return calculated;
            };

            // Points are written first, so drawn points keep the workflow's order; links then
            // reuse them.
            foreach (Point point in geometry.Points)
            {
                if (!point.IsAuxiliary)
                    pointOf(point);
            }
            foreach (Link link in geometry.Links)
            {
                if (!link.IsAuxiliary)
                    linkOf(link);
            }
            foreach (Shape shape in geometry.Shapes)
            {
                // DummyShape entries are skipped just like auxiliary ones.
                if (shape.IsAuxiliary || shape is DummyShape)
                    continue;
                var calculated = new CalculatedShape { Name = shape.GeometryId };
                AddCodes(calculated.CorridorCodes, shape.Codes);
                // Each shape's links go through linkOf, so a link reached only through a shape is
                // still added, along with its points.
                foreach (var link in shape.Links)
                    calculated.CalculatedLinks.Add(linkOf(link));
                applied.Shapes.Add(calculated);
            }
        }

        private static void AddCodes(List<string> target, string[] codes)
        {
            // A null code list adds nothing. Empty codes and duplicates are skipped, so codes keep
            // the order in which they were first seen.
            if (codes == null)
                return;
            foreach (var code in codes)
            {
                if (!string.IsNullOrEmpty(code) && !target.Contains(code))
                    target.Add(code);
            }
        }

        /// <summary>
        /// The corridor keeps numbers, slopes and grades as doubles, integers as longs, flags as
        /// bools, and text and enumeration items (by item name) as strings.
        /// </summary>
        private static void Declare(CorridorState state, IParameter parameter, object value)
        {
            if (parameter is Int32Parameter)
                state.ParamsLong.Add(parameter.Name, Convert.ToInt32(value ?? 0, CultureInfo.InvariantCulture));
            else if (parameter is BooleanParameter)
                state.ParamsBool.Add(parameter.Name, value is bool && (bool)value);
            else if (parameter is DoubleParameter || parameter is GradeParameter || parameter is SlopeParameter)
                state.ParamsDouble.Add(parameter.Name, ToDouble(value));
            else
                state.ParamsString.Add(parameter.Name, ToText(value));
        }

        /// <summary>
        /// Uses the same type mapping as Declare, but through the indexer, so an output replaces
        /// the value the corridor holds.
        /// </summary>
        private static void Write(CorridorState state, IParameter parameter, object value)
        {
            if (parameter is Int32Parameter)
                state.ParamsLong[parameter.Name] = Convert.ToInt32(value ?? 0, CultureInfo.InvariantCulture);
            else if (parameter is BooleanParameter)
                state.ParamsBool[parameter.Name] = value is bool && (bool)value;
            else if (parameter is DoubleParameter || parameter is GradeParameter || parameter is SlopeParameter)
                state.ParamsDouble[parameter.Name] = ToDouble(value);
            else
                state.ParamsString[parameter.Name] = ToText(value);
        }

        /// <summary>The corridor's value of an input; the workflow's default where the corridor has none.</summary>
        private static object ReadValue(CorridorState state, IParameter parameter)
        {
            string name = parameter.Name;
            // Each branch falls back to the workflow default when the corridor does not have the
            // name.
            if (parameter is Int32Parameter)
                return state.ParamsLong.Contains(name) ? state.ParamsLong[name] : parameter.Value;
            if (parameter is BooleanParameter)
                return state.ParamsBool.Contains(name) ? state.ParamsBool[name] : parameter.Value;
            if (parameter is DoubleParameter)
                return state.ParamsDouble.Contains(name) ? state.ParamsDouble[name] : parameter.Value;
            // Grades and slopes are held as plain doubles in the corridor and wrapped again here
            // for the workflow.
            if (parameter is GradeParameter)
                return state.ParamsDouble.Contains(name) ? new Grade(state.ParamsDouble[name]) : parameter.Value;
            if (parameter is SlopeParameter)
                return state.ParamsDouble.Contains(name) ? new Slope(state.ParamsDouble[name]) : parameter.Value;
            if (parameter is ExtendParameter)
            {
                if (!state.ParamsString.Contains(name))
                    return parameter.Value;
                // The stored text is parsed into a clone, and the clone's value is returned.
                var item = parameter.Clone();
                item.ParseValue(state.ParamsString[name]);
                return item.Value;
            }
            // Any other kind, enumerations included, is read as stored text.
            return state.ParamsString.Contains(name) ? state.ParamsString[name] : parameter.Value;
        }

        /// <summary>The corridor's object for a target; an unmapped target is made invalid.</summary>
        private static Target MakeTarget(CorridorState state, IParameter parameter)
        {
            string name = parameter.Name;
            // An unmapped surface target gets ObjectId.Null; unmapped offset and elevation targets
            // get null.
            if (parameter is SurfaceTargetParameter)
                return new CivilSurfaceTarget(name, state.ParamsSurface.Contains(name) ? state.ParamsSurface[name] : ObjectId.Null);
            if (parameter is OffsetTargetParameter)
                return new CivilOffsetTarget(name, state.ParamsOffsetTarget.Contains(name) ? state.ParamsOffsetTarget[name] : null);
            return new CivilElevationTarget(name, state.ParamsElevationTarget.Contains(name) ? state.ParamsElevationTarget[name] : null);
        }

        private static SASide SideOf(object value)
        {
            var item = value as EnumType;
            if (item == null)
                return SASide.None;
            // A match is by item name or by key, so an item whose key equals SASide.Left's number
            // also counts as left. Any other value, or one that is not an EnumType, gives None.
            if (item.ItemName == EnumGroup_Side.Left || item.Key == (int)SASide.Left)
                return SASide.Left;
            if (item.ItemName == EnumGroup_Side.Right || item.Key == (int)SASide.Right)
                return SASide.Right;
            return SASide.None;
        }

        private static double ToDouble(object value)
        {
            // Typed values such as grades and slopes give their Value, and null gives 0. Anything
            // else is converted with the invariant culture, so a string like "1.5" reads the same
            // on every locale.
            var typed = value as BaseTypeInfo;
            if (typed != null)
                return typed.Value;
            return value == null ? 0.0 : Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        private static string ToText(object value)
        {
            var item = value as EnumType;
            // An enumeration item is stored by its item name, or by its key as text when the name
            // is empty; for example, key 2 with no name gives "2".
            if (item != null)
                return string.IsNullOrEmpty(item.ItemName) ? item.Key.ToString(CultureInfo.InvariantCulture) : item.ItemName;
            return value == null ? string.Empty : value.ToString();
        }

        private void ReportErrors(WorkflowHost host)
        {
            var messages = new List<string>();
            // Only errors marked to be shown are reported, each prefixed with the subassembly
            // name.
            foreach (var info in host.ErrorInfoCenter.mErrorInfoList)
            {
                if (info.mShowError)
                    messages.Add(string.Format("{0} {1}: {2}", SAName, info.mErrorHost, info.mErrorDescption));
            }
            // API errors come from the static collection that Draw cleared before the run.
            foreach (var error in ApiErrorCollection.GetAllErrors())
                messages.Add(Resource.ErrorHandling_APIError + error);

            var document = HostApplication.DocumentManager.MdiActiveDocument;
            foreach (var message in messages)
            {
                // With no active document the messages are dropped; otherwise each one is written
                // on a new line.
                if (document != null)
                    document.Editor.WriteMessage("\n" + message);
            }
        }
    }
}
