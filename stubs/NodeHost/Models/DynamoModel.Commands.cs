// Stand-in for the visual-programming host: the recordable commands of the host's model (open, run, set a value).
using System;
using System.Linq;
using Dynamo.Graph.Nodes;

namespace Dynamo.Models
{
    public partial class DynamoModel
    {
        public abstract class RecordableCommand
        {
            internal abstract void Execute(DynamoModel model);
        }

        public class OpenFileCommand : RecordableCommand
        {
            public OpenFileCommand(string filePath, bool forceManualExecutionMode = false)
            {
                FilePath = filePath;
                ForceManualExecutionMode = forceManualExecutionMode;
            }

            public string FilePath { get; }

            public bool ForceManualExecutionMode { get; }

            internal override void Execute(DynamoModel model) => model.OpenFileFromPath(FilePath, ForceManualExecutionMode);
        }

        public class ForceRunCancelCommand : RecordableCommand
        {
            public ForceRunCancelCommand(bool showErrors, bool cancelRun)
            {
                ShowErrors = showErrors;
                CancelRun = cancelRun;
            }

            public bool ShowErrors { get; }

            public bool CancelRun { get; }

            internal override void Execute(DynamoModel model)
            {
                if (!CancelRun)
                    model.ForceRun();
            }
        }

        public class UpdateModelValueCommand : RecordableCommand
        {
            public UpdateModelValueCommand(string modelGuid, string name, string value)
            {
                ModelGuid = Guid.TryParse(modelGuid, out var g) ? g : Guid.Empty;
                Name = name;
                Value = value;
            }

            public Guid ModelGuid { get; }

            public string Name { get; }

            public string Value { get; }

            internal override void Execute(DynamoModel model)
            {
                var node = model.CurrentWorkspace?.GetNodeFromGuid(ModelGuid);
                node?.UpdateValue(new UpdateValueParams(Name, Value));
            }
        }
    }
}
