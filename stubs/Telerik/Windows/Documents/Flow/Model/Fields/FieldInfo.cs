// Stand-in for Telerik's flow documents: a field (such as PAGE or NUMPAGES) whose last result is shown as a formatted run.
namespace Telerik.Windows.Documents.Flow.Model.Fields
{
    public class FieldInfo : Run
    {
        public FieldInfo(RadFlowDocument document, string code, string result)
            : base(document)
        {
            Code = code;
            Text = result;
        }

        public string Code { get; }

        /// <summary>The field's last result, shown until the field is updated.</summary>
        public string Result
        {
            get => Text;
            set => Text = value;
        }
    }
}
