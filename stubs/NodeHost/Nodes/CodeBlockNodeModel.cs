// Stand-in for the visual-programming host: a node that gives a value written in the graph (number, text, list).
using System.Globalization;

namespace Dynamo.Graph.Nodes
{
    public class CodeBlockNodeModel : NodeModel
    {
        public CodeBlockNodeModel(object value)
        {
            Value = value;
            OutPorts.Add(new PortModel(PortType.Output, this, new PortData(">", string.Empty)));
        }

        /// <summary>The value the block gives: null, bool, double, string or a list of these.</summary>
        public object Value { get; set; }

        public override bool IsInputNode => true;

        /// <summary>A player input sets the value from text: a number when it reads as one, true/false, else the text.</summary>
        protected override bool UpdateValueCore(UpdateValueParams updateValueParams)
        {
            if (updateValueParams.PropertyName != "Value" && updateValueParams.PropertyName != "Code")
                return base.UpdateValueCore(updateValueParams);
            string text = updateValueParams.PropertyValue;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
                Value = number;
            else if (bool.TryParse(text, out var flag))
                Value = flag;
            else
                Value = text;
            OnNodeModified();
            return true;
        }
    }
}
