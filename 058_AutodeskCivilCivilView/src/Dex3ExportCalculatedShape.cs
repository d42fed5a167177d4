/*
 * Stores a calculated shape as an exported element: an area, a list of corridor codes and the
 * calculated links that form the shape. It streams these to and from a binary record. Write and
 * Read must keep the same field order, because the record holds no field names. Each nested link
 * is written and read through its own Write and Read.
 */
namespace Autodesk.Civil.CivilView;

using System.Collections.Generic;
using System.IO;
using System.Text;

public class Dex3ExportCalculatedShape : Dex3ExportElement
{
    public override Dex3ExportElementType ElementType
    {
        get { return Dex3ExportElementType.C3DCalculatedShape; }
    }

    public double Area { get; set; }

    public List<Dex3ExportCalculatedLink> CalculatedLinks
    {
        get { return calculatedLinks; }
    }

    public List<string> CorridorCodes
    {
        get { return corridorCodes; }
    }

    /// <summary>
    /// The record is laid out as the element type name, the base element data, Area, a code count
    /// followed by each code, then a link count followed by each link's own record. Read consumes
    /// exactly this order.
    /// </summary>
    public override void Write(BinaryWriter bw)
    {
        WriteBinString(bw, ElementType.ToString());

        WriteElementData(bw);
        bw.Write(Area);

        bw.Write(corridorCodes.Count);

        for (int i = 0; i < corridorCodes.Count; i++)
        {
            WriteBinString(bw, corridorCodes[i]);
        }

        bw.Write(calculatedLinks.Count);

        for (int i = 0; i < calculatedLinks.Count; i++)
        {
            // Each link writes its own type string first, so Read can pass the stream straight to
            // a new link's Read, which skips that string.
            calculatedLinks[i].Write(bw);
        }
    }

    public override void Read(BinaryReader br)
    {
        // Skip this information because the Element Type was already read when
        // creating the element.
        ReadBinString(br);

        ReadElementData(br);
        Area = br.ReadDouble();

        // The counts come from the stream. Read adds to the existing lists and does not replace
        // them.
        int count = br.ReadInt32();

        for (int i = 0; i < count; i++)
        {
            corridorCodes.Add(ReadBinString(br));
        }

        int calcCount = br.ReadInt32();

        for (int i = 0; i < calcCount; i++)
        {
            Dex3ExportCalculatedLink calcLink = new();
            calcLink.Read(br);
            calculatedLinks.Add(calcLink);
        }
    }

    #region Private Methods

    private readonly List<Dex3ExportCalculatedLink> calculatedLinks = new List<Dex3ExportCalculatedLink>();
    private readonly List<string> corridorCodes = new List<string>();

    #endregion

    #region Public Methods

    public override string AsString()
    {
        StringBuilder str = new();

        str.Append(base.AsString());
        // Only the area and the corridor codes appear in this text; the calculated links are not
        // listed.
        str.Append("SubAssemblyBelongedTo   : (present in IAecc not in Export)\n");
        str.AppendFormat("Area                    : {0}\n", Area);
        str.AppendFormat("Corridor Codes Count    : {0}\n", corridorCodes.Count);

        str.Append("\n--- Corridor Codes ---\n");
        for (int i = 0; i < corridorCodes.Count; i++)
        {
            str.AppendFormat("[{0}] : {1}\n", i, corridorCodes[i]);
        }

        return str.ToString();
    }

    #endregion
}
