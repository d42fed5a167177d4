// Stand-in for Telerik's flow documents: an editor that inserts text and fields at a position in a paragraph.
using Telerik.Windows.Documents.Flow.Model.Fields;
using Telerik.Windows.Documents.Flow.Model.Styles;

namespace Telerik.Windows.Documents.Flow.Model.Editing
{
    public class RadFlowDocumentEditor
    {
        private Paragraph paragraph;
        private int position;

        public RadFlowDocumentEditor(RadFlowDocument document)
        {
            Document = document;
        }

        public RadFlowDocument Document { get; }

        /// <summary>Character formatting given to every run inserted from now on.</summary>
        public CharacterProperties CharacterFormatting { get; } = new CharacterProperties();

        /// <summary>Paragraph formatting given to the paragraph text is inserted into.</summary>
        public ParagraphProperties ParagraphFormatting { get; } = new ParagraphProperties();

        public void MoveToParagraphStart(Paragraph target)
        {
            paragraph = target;
            position = 0;
        }

        public Run InsertText(string text)
        {
            var run = new Run(Document) { Text = text };
            ApplyCharacterFormatting(run);
            Insert(run);
            return run;
        }

        /// <summary>
        /// Telerik's editor inserts a field as start, separator and end characters around code and
        /// result runs, but this stub inserts a single run that shows the result and keeps the code
        /// only as a property.
        /// </summary>
        public FieldInfo InsertField(string code, string result)
        {
            var field = new FieldInfo(Document, code, result);
            ApplyCharacterFormatting(field);
            Insert(field);
            return field;
        }

        private void Insert(InlineBase inline)
        {
            if (paragraph == null)
            {
                Section section = Document.Sections.Count > 0 ? Document.Sections[Document.Sections.Count - 1] : Document.Sections.AddSection();
                paragraph = section.Blocks.AddParagraph();
                position = 0;
            }
            ApplyParagraphFormatting(paragraph);
            paragraph.Inlines.Insert(position, inline);
            position++;
        }

        private void ApplyCharacterFormatting(Run run)
        {
            if (CharacterFormatting.FontFamily.HasLocalValue) run.FontFamily = CharacterFormatting.FontFamily.LocalValue;
            if (CharacterFormatting.FontSize.HasLocalValue) run.FontSize = CharacterFormatting.FontSize.LocalValue;
            if (CharacterFormatting.ForegroundColor.HasLocalValue) run.ForegroundColor = CharacterFormatting.ForegroundColor.LocalValue;
            if (CharacterFormatting.IsBold.HasLocalValue && CharacterFormatting.IsBold.LocalValue) run.FontWeight = System.Windows.FontWeights.Bold;
        }

        private void ApplyParagraphFormatting(Paragraph target)
        {
            if (ParagraphFormatting.SpacingBefore.HasLocalValue) target.Spacing.SpacingBefore = ParagraphFormatting.SpacingBefore.LocalValue;
            if (ParagraphFormatting.SpacingAfter.HasLocalValue) target.Spacing.SpacingAfter = ParagraphFormatting.SpacingAfter.LocalValue;
            if (ParagraphFormatting.TextAlignment.HasLocalValue) target.TextAlignment = ParagraphFormatting.TextAlignment.LocalValue;
        }
    }
}
