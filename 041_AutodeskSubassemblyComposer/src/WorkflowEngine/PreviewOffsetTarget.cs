namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// Offset target of the preview: a fixed offset given by the target parameter. Made while a
    /// workflow runs, it is listed in the running geometry so the preview can draw it.
    /// </summary>
    public class PreviewOffsetTarget : OffsetTarget
    {
        private double _offset;

        public PreviewOffsetTarget(string name, bool isValid, double offset)
        {
            Name = name;
            IsValid = isValid;
            _offset = offset;
            var host = WorkflowHost.RunningWorkflowHost;
            if (host != null && host.SubassemblyGeometry != null && name != null)
                host.SubassemblyGeometry.offsetTargets[name] = this;
        }

        /// <summary>Moves the target (the preview scales its targets with the drawing).</summary>
        public void SetOffset(double value)
        {
            _offset = value;
        }

        public override double Value
        {
            get { return _offset; }
        }
    }
}
