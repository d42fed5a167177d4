namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// Elevation target of the preview: a fixed elevation given by the target parameter. Made
    /// while a workflow runs, it is listed in the running geometry so the preview can draw it.
    /// </summary>
    public class PreviewElevationTarget : ElevationTarget
    {
        private double _elevation;

        public PreviewElevationTarget(string name, bool isValid, double elevation)
        {
            Name = name;
            IsValid = isValid;
            _elevation = elevation;
            var host = WorkflowHost.RunningWorkflowHost;
            if (host != null && host.SubassemblyGeometry != null && name != null)
                host.SubassemblyGeometry.elevationTargets[name] = this;
        }

        /// <summary>Moves the target (the preview scales its targets with the drawing).</summary>
        public void SetElevation(double value)
        {
            _elevation = value;
        }

        public override double Value
        {
            get { return _elevation; }
        }
    }
}
