/*
 * Builds a chart or axis title holding one non-bold run of text at a set size; both axis builders
 * call it with 900, which is 9 pt.
 */
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;

namespace Autodesk.Civil.IDDA.Data.Utils.OpenXML;

/// <summary>Builds a chart or axis title from plain text.</summary>
public class TitleBuilder
{
    /// <summary>
    /// Null text passed to WithText becomes empty, so the run always gets a text element.
    /// </summary>
    private string _text = string.Empty;
    /// <summary>
    /// The default of 1000 gives a 10 pt title when WithFontSize is not called.
    /// </summary>
    private int _fontSize = 1000;

    public TitleBuilder WithText(string text)
    {
        _text = text ?? string.Empty;
        return this;
    }

    /// <summary>Font size in hundredths of a point (1000 is 10 pt).</summary>
    public TitleBuilder WithFontSize(int fontSize)
    {
        _fontSize = fontSize;
        return this;
    }

    public Title Build()
    {
        // The size is set on the paragraph defaults and on the run. Overlay false places the title
        // apart from the plot area rather than over it.
        return new Title(
            new ChartText(
                new RichText(
                    new BodyProperties(),
                    new ListStyle(),
                    new Paragraph(
                        new ParagraphProperties(new DefaultRunProperties { FontSize = _fontSize, Bold = false }),
                        new Run(
                            new RunProperties { Language = "en-US", FontSize = _fontSize, Bold = false },
                            new Text(_text))))),
            new Overlay { Val = false });
    }
}
