using System;
using System.Activities;
using System.Activities.XamlIntegration;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// Loads a subassembly workflow, sorts its properties into input, output and target
    /// parameters, and runs it on a fresh Geometry. While a host runs (and after), the script API
    /// (SAPoint, SALink, SE, Cant, Baseline) reads RunningWorkflowHost.
    /// </summary>
    public class WorkflowHost
    {
        /// <summary>
        /// Properties every subassembly workflow has ahead of its own parameters; they carry the
        /// run's state, not user values.
        /// </summary>
        private static readonly string[] StaticInputParameterNames = { "Geometry", "SubassemblyErrorCenter", "SubassemblyRunMode" };

        public static WorkflowHost RunningWorkflowHost { get; private set; }

        public static int GetStaticInputParametersCount()
        {
            return StaticInputParameterNames.Length;
        }

        /// <summary>
        /// xaml is the workflow text, or with isFile the path of a .xaml file. The new host becomes
        /// the running one.
        /// </summary>
        public WorkflowHost(string xaml, bool isFile)
        {
            if (isFile)
            {
                using (var reader = File.OpenText(xaml))
                {
                    RootActivity = (DynamicActivity)ActivityXamlServices.Load(reader);
                }
            }
            else
            {
                using (var reader = new StringReader(xaml))
                {
                    RootActivity = (DynamicActivity)ActivityXamlServices.Load(reader);
                }
            }

            SubassemblyGeometry = new Geometry();
            ErrorInfoCenter = new SubassemblyErrorCenter();
            InputParameters = new Dictionary<string, IParameter>();
            OutputParameters = new Dictionary<string, IParameter>();
            TargetParameters = new Dictionary<string, IParameter>();
            RunMode = SubassemblyRunMode.LayoutMode;
            BaseLineInfo = new PreviewBaselineInformation();
            CantInfo = new PreviewCantInformation();

            foreach (var property in RootActivity.Properties)
            {
                if (StaticInputParameterNames.Contains(property.Name))
                    continue;
                var parameter = ParameterTypeRegister.CreateParameter(property);
                if (parameter is TargetParameter)
                {
                    TargetParameters[parameter.Name] = parameter;
                    continue;
                }
                if (parameter.Direction != ParameterDirection.Output)
                    InputParameters[parameter.Name] = parameter;
                if (parameter.Direction != ParameterDirection.Input)
                    OutputParameters[parameter.Name] = parameter;
            }

            Side = SideOf(InputParameters.ContainsKey(EnumGroup_Side.Name) ? InputParameters[EnumGroup_Side.Name] : null);
            RunningWorkflowHost = this;
        }

        /// <summary>
        /// A host over geometry made elsewhere, with no workflow to run or parameters to read: the
        /// script API reads the geometry and side through it. The new host becomes the running one.
        /// </summary>
        public WorkflowHost(Geometry geometry, SASide side)
        {
            SubassemblyGeometry = geometry;
            ErrorInfoCenter = new SubassemblyErrorCenter();
            InputParameters = new Dictionary<string, IParameter>();
            OutputParameters = new Dictionary<string, IParameter>();
            TargetParameters = new Dictionary<string, IParameter>();
            RunMode = SubassemblyRunMode.LayoutMode;
            BaseLineInfo = new PreviewBaselineInformation();
            CantInfo = new PreviewCantInformation();
            Side = side;
            RunningWorkflowHost = this;
        }

        /// <summary>
        /// Held as object so that the geometry side of the host (the script API's path) loads even
        /// where the workflow runtime is not installed.
        /// </summary>
        private object _rootActivity;

        public DynamicActivity RootActivity
        {
            get { return (DynamicActivity)_rootActivity; }
            private set { _rootActivity = value; }
        }

        public Geometry SubassemblyGeometry { get; set; }

        public SubassemblyErrorCenter ErrorInfoCenter { get; private set; }

        public Dictionary<string, IParameter> InputParameters { get; private set; }

        public Dictionary<string, IParameter> OutputParameters { get; private set; }

        public Dictionary<string, IParameter> TargetParameters { get; private set; }

        public SASide Side { get; set; }

        public SubassemblyRunMode RunMode { get; set; }

        public BaselineInformation BaseLineInfo { get; set; }

        public CantInformation CantInfo { get; set; }

        /// <summary>
        /// Side from the Side parameter: item name Left/Right (or key 1/0); anything else None.
        /// </summary>
        private static SASide SideOf(IParameter sideParameter)
        {
            if (sideParameter == null)
                return SASide.None;
            var value = sideParameter.Value;
            if (value is EnumType enumType)
            {
                if (enumType.ItemName == EnumGroup_Side.Left || enumType.Key == (int)SASide.Left)
                    return SASide.Left;
                if (enumType.ItemName == EnumGroup_Side.Right || enumType.Key == (int)SASide.Right)
                    return SASide.Right;
                return SASide.None;
            }
            if (value is int key)
            {
                return key == (int)SASide.Left ? SASide.Left : key == (int)SASide.Right ? SASide.Right : SASide.None;
            }
            return SASide.None;
        }

        /// <summary>
        /// Runs the workflow to its end on the calling thread, with this host as the running one.
        /// completed gets the workflow's outputs (Geometry, SubassemblyErrorCenter and the output
        /// parameters). Failed when the workflow ends in an exception, which is recorded in
        /// ErrorInfoCenter. parameterValues, by parameter name, take the place of the workflow's
        /// defaults (the corridor passes its own values); without them the defaults apply.
        /// </summary>
        public ExecutedStatus Execute(Action<WorkflowApplicationCompletedEventArgs> completed, IDictionary<string, object> parameterValues = null)
        {
            RunningWorkflowHost = this;

            var inputs = parameterValues == null ? new Dictionary<string, object>() : new Dictionary<string, object>(parameterValues);
            foreach (var property in RootActivity.Properties)
            {
                if (property.Name == "Geometry")
                    inputs[property.Name] = SubassemblyGeometry;
                else if (property.Name == "SubassemblyErrorCenter")
                    inputs[property.Name] = ErrorInfoCenter;
                else if (property.Name == "SubassemblyRunMode")
                    inputs[property.Name] = RunMode;
            }

            var status = ExecutedStatus.Succeed;
            var application = new WorkflowApplication(RootActivity, inputs);
            application.SynchronizationContext = new InlineSynchronizationContext();
            application.Completed = e =>
            {
                if (e.CompletionState == ActivityInstanceState.Faulted)
                {
                    status = ExecutedStatus.Failed;
                    var message = e.TerminationException == null ? string.Empty : e.TerminationException.Message;
                    ErrorInfoCenter.mErrorInfoList.Add(new SubassemblyErrorInfo(ErrorLevel.Error, RootActivity.Name, message, true));
                }
                if (completed != null)
                    completed(e);
            };
            application.OnUnhandledException = e => UnhandledExceptionAction.Terminate;
            application.Run();
            return status;
        }

        /// <summary>
        /// Runs every posted callback at once on the posting thread, so the workflow runs to its
        /// end inside Run.
        /// </summary>
        private sealed class InlineSynchronizationContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state)
            {
                d(state);
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                d(state);
            }
        }
    }
}
