/*
 * Models one station along a corridor as an exported element that holds the applied subassemblies
 * (sections) found there, and answers searches over their calculated links. Each search walks the
 * sections in list order and, within each section, its links in list order. It skips links flagged
 * NoFace and returns the first link that passes, so when several links qualify the result depends
 * on list order. The Find family runs from strict to loose matching: subassembly name, side,
 * identical corridor codes and OriginalIndex, then bare class or macro name, then side alone, with
 * or without codes. Next and Previous variants differ only in which strip neighbour must still be
 * null, so results depend on how far the strip links have already been assigned.
 */
namespace Autodesk.Civil.CivilView;

using System.Collections.Generic;
using System.IO;
using System.Text;

public class Dex3ExportCorridorStation : Dex3ExportElement
{
    public override Dex3ExportElementType ElementType
    {
        get { return Dex3ExportElementType.CorridorStation; }
    }

    public double Station { get; set; }

    public List<Dex3ExportAppliedSubAssembly> Sections
    {
        get { return sections; }
    }

    #region Private Methods

    /// <summary>
    /// The list is filled only through the Sections property. Write and Read do not carry it.
    /// </summary>
    private readonly List<Dex3ExportAppliedSubAssembly> sections = new List<Dex3ExportAppliedSubAssembly>();

    #endregion

    #region Public Constructors

    /// <summary>
    /// Leaves Station at zero.
    /// </summary>
    public Dex3ExportCorridorStation()
    {
    }

    public Dex3ExportCorridorStation(double station)
    {
        Station = station;
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Scans sections and then their links in order, and returns the first link that does not have
    /// NoFace set. Returns null when no such link exists, including when there are no sections.
    /// </summary>
    public Dex3ExportCalculatedLink GetFirstFaceGeneratingLink()
    {
        for (int i = 0; i < sections.Count; i++)
        {
            for (int j = 0; j < sections[i].CalculatedLinks.Count; j++)
            {
                if (!sections[i].CalculatedLinks[j].NoFace)
                {
                    return sections[i].CalculatedLinks[j];
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Finds the counterpart of link at this station. The candidate needs the same subassembly name
    /// ignoring case, the same side, a null PreviousLinkInStrip, identical corridor codes and the
    /// same OriginalIndex. It applies the same tests as FindNoPreviousMatchingRegionLink.
    /// </summary>
    public Dex3ExportCalculatedLink FindMatchingLink(Dex3ExportAppliedSubAssembly subAsm, Dex3ExportCalculatedLink link)
    {
        for (int i = 0; i < sections.Count; i++)
        {
            Dex3ExportAppliedSubAssembly tempSubAsm = sections[i];

            // match the subassembly by its name and side
            if (string.Compare(subAsm.SubAssemblyDbEntity.Name, tempSubAsm.SubAssemblyDbEntity.Name,
                    System.StringComparison.InvariantCultureIgnoreCase) != 0 ||
                subAsm.IsLeft != tempSubAsm.IsLeft)
            {
                continue;
            }

            for (int j = 0; j < tempSubAsm.CalculatedLinks.Count; j++)
            {
                Dex3ExportCalculatedLink currLink = tempSubAsm.CalculatedLinks[j];
                // NOTE: use original index rather than index
                if (currLink.NoFace || currLink.PreviousLinkInStrip != null ||
                    !currLink.HasIdenticalCorridorCodes(link.CorridorCodes) ||
                    link.OriginalIndex != currLink.OriginalIndex)
                {
                    continue;
                }

                return currLink;
            }
        }

        return null;
    }

    /// <summary>
    /// Strict search for a link whose next end is still open. The candidate needs the same name,
    /// side, codes and OriginalIndex, and NextLinkInStrip must still be null.
    /// </summary>
    public Dex3ExportCalculatedLink FindNoNextMatchingRegionLink(Dex3ExportAppliedSubAssembly subAsm,
        Dex3ExportCalculatedLink link)
    {
        for (int i = 0; i < sections.Count; i++)
        {
            Dex3ExportAppliedSubAssembly tempSubAsm = sections[i];

            if (tempSubAsm.IsLeft != subAsm.IsLeft ||
                string.Compare(subAsm.SubAssemblyDbEntity.Name, tempSubAsm.SubAssemblyDbEntity.Name,
                    System.StringComparison.InvariantCultureIgnoreCase) != 0)
            {
                continue;
            }

            for (int j = 0; j < tempSubAsm.CalculatedLinks.Count; j++)
            {
                Dex3ExportCalculatedLink currLink = tempSubAsm.CalculatedLinks[j];

                if (currLink.NoFace || currLink.NextLinkInStrip != null ||
                    !currLink.HasIdenticalCorridorCodes(link.CorridorCodes) ||
                    link.OriginalIndex != currLink.OriginalIndex)
                {
                    continue;
                }

                return currLink;
            }
        }

        return null;
    }

    /// <summary>
    /// Same tests as FindNoNextMatchingRegionLink, except that PreviousLinkInStrip must be null
    /// instead of NextLinkInStrip.
    /// </summary>
    public Dex3ExportCalculatedLink FindNoPreviousMatchingRegionLink(Dex3ExportAppliedSubAssembly subAsm,
        Dex3ExportCalculatedLink link)
    {
        for (int i = 0; i < sections.Count; i++)
        {
            Dex3ExportAppliedSubAssembly tempSubAsm = sections[i];

            if (tempSubAsm.IsLeft != subAsm.IsLeft ||
                string.Compare(subAsm.SubAssemblyDbEntity.Name, tempSubAsm.SubAssemblyDbEntity.Name,
                    System.StringComparison.InvariantCultureIgnoreCase) != 0)
            {
                continue;
            }

            for (int j = 0; j < tempSubAsm.CalculatedLinks.Count; j++)
            {
                Dex3ExportCalculatedLink currLink = tempSubAsm.CalculatedLinks[j];

                if (currLink.NoFace || currLink.PreviousLinkInStrip != null ||
                    !currLink.HasIdenticalCorridorCodes(link.CorridorCodes) ||
                    link.OriginalIndex != currLink.OriginalIndex)
                {
                    continue;
                }

                return currLink;
            }
        }
        return null;
    }

    /// <summary>
    /// Looser than the name-based search. Sections are matched by EitherBareClassOrMacroName
    /// ignoring case, and OriginalIndex is not compared, so the first open link with identical
    /// codes in any matching section is returned.
    /// </summary>
    public Dex3ExportCalculatedLink FindNoNextMatchingRegionLinkByBareClass(Dex3ExportAppliedSubAssembly subAsm,
        Dex3ExportCalculatedLink link)
    {
        for (int i = 0; i < sections.Count; i++)
        {
            Dex3ExportAppliedSubAssembly tempSubAsm = sections[i];

            if (tempSubAsm.IsLeft != subAsm.IsLeft ||
                string.Compare(subAsm.SubAssemblyDbEntity.EitherBareClassOrMacroName,
                    tempSubAsm.SubAssemblyDbEntity.EitherBareClassOrMacroName,
                    System.StringComparison.InvariantCultureIgnoreCase) != 0)
            {
                continue;
            }

            for (int j = 0; j < tempSubAsm.CalculatedLinks.Count; j++)
            {
                Dex3ExportCalculatedLink currLink = tempSubAsm.CalculatedLinks[j];

                if (currLink.NoFace || currLink.NextLinkInStrip != null ||
                    !currLink.HasIdenticalCorridorCodes(link.CorridorCodes))
                {
                    continue;
                }

                return currLink;
            }
        }

        return null;
    }

    /// <summary>
    /// Same tests as FindNoNextMatchingRegionLinkByBareClass, except that PreviousLinkInStrip must
    /// be null.
    /// </summary>
    public Dex3ExportCalculatedLink FindNoPreviousMatchingRegionLinkByBareClass(Dex3ExportAppliedSubAssembly subAsm,
        Dex3ExportCalculatedLink link)
    {
        for (int i = 0; i < sections.Count; i++)
        {
            Dex3ExportAppliedSubAssembly tempSubAsm = sections[i];

            if (tempSubAsm.IsLeft != subAsm.IsLeft ||
                string.Compare(subAsm.SubAssemblyDbEntity.EitherBareClassOrMacroName,
                    tempSubAsm.SubAssemblyDbEntity.EitherBareClassOrMacroName,
                    System.StringComparison.InvariantCultureIgnoreCase) != 0)
            {
                continue;
            }

            for (int j = 0; j < tempSubAsm.CalculatedLinks.Count; j++)
            {
                Dex3ExportCalculatedLink currLink = tempSubAsm.CalculatedLinks[j];

                if (currLink.NoFace || currLink.PreviousLinkInStrip != null ||
                    !currLink.HasIdenticalCorridorCodes(link.CorridorCodes))
                {
                    continue;
                }

                return currLink;
            }
        }

        return null;
    }

    /// <summary>
    /// Tests only side, bare class or macro name, NoFace and the open next end. It returns the
    /// first open face-generating link of the first matching section whatever its codes, and null
    /// if no matching section has one.
    /// </summary>
    public Dex3ExportCalculatedLink FindNoNextMatchingRegionLinkByBareClassNoCodes(Dex3ExportAppliedSubAssembly subAsm,
        Dex3ExportCalculatedLink link)
    {
        for (int i = 0; i < sections.Count; i++)
        {
            Dex3ExportAppliedSubAssembly tempSubAsm = sections[i];

            if (tempSubAsm.IsLeft != subAsm.IsLeft ||
                string.Compare(subAsm.SubAssemblyDbEntity.EitherBareClassOrMacroName,
                    tempSubAsm.SubAssemblyDbEntity.EitherBareClassOrMacroName,
                    System.StringComparison.InvariantCultureIgnoreCase) != 0)
            {
                continue;
            }

            for (int j = 0; j < tempSubAsm.CalculatedLinks.Count; j++)
            {
                Dex3ExportCalculatedLink currLink = tempSubAsm.CalculatedLinks[j];

                if (currLink.NoFace || currLink.NextLinkInStrip != null)
                {
                    continue;
                }

                return currLink;
            }
        }

        return null;
    }

    /// <summary>
    /// Same tests as FindNoNextMatchingRegionLinkByBareClassNoCodes, except that
    /// PreviousLinkInStrip must be null.
    /// </summary>
    public Dex3ExportCalculatedLink FindNoPreviousMatchingRegionLinkByBareClassNoCodes(
        Dex3ExportAppliedSubAssembly subAsm, Dex3ExportCalculatedLink link)
    {
        for (int i = 0; i < sections.Count; i++)
        {
            Dex3ExportAppliedSubAssembly tempSubAsm = sections[i];

            if (tempSubAsm.IsLeft != subAsm.IsLeft ||
                string.Compare(subAsm.SubAssemblyDbEntity.EitherBareClassOrMacroName,
                    tempSubAsm.SubAssemblyDbEntity.EitherBareClassOrMacroName,
                    System.StringComparison.InvariantCultureIgnoreCase) != 0)
            {
                continue;
            }

            for (int j = 0; j < tempSubAsm.CalculatedLinks.Count; j++)
            {
                Dex3ExportCalculatedLink currLink = tempSubAsm.CalculatedLinks[j];

                if (currLink.NoFace || currLink.PreviousLinkInStrip != null)
                {
                    continue;
                }

                return currLink;
            }
        }

        return null;
    }

    /// <summary>
    /// Ignores subassembly identity. Any section on the same side can supply the match, as long as
    /// the candidate has identical codes to link and a null NextLinkInStrip.
    /// </summary>
    public Dex3ExportCalculatedLink FindNoNextMatchingRegionLinkByCodes(Dex3ExportAppliedSubAssembly subAsm,
        Dex3ExportCalculatedLink link)
    {
        for (int i = 0; i < sections.Count; i++)
        {
            Dex3ExportAppliedSubAssembly tempSubAsm = sections[i];

            if (tempSubAsm.IsLeft != subAsm.IsLeft)
            {
                continue;
            }

            for (int j = 0; j < tempSubAsm.CalculatedLinks.Count; j++)
            {
                Dex3ExportCalculatedLink currLink = tempSubAsm.CalculatedLinks[j];

                if (currLink.NoFace || currLink.NextLinkInStrip != null ||
                    !currLink.HasIdenticalCorridorCodes(link.CorridorCodes))
                {
                    continue;
                }

                return currLink;
            }
        }

        return null;
    }

    /// <summary>
    /// Same tests as FindNoNextMatchingRegionLinkByCodes, except that PreviousLinkInStrip must be
    /// null.
    /// </summary>
    public Dex3ExportCalculatedLink FindNoPreviousMatchingRegionLinkByCodes(Dex3ExportAppliedSubAssembly subAsm,
        Dex3ExportCalculatedLink link)
    {
        for (int i = 0; i < sections.Count; i++)
        {
            Dex3ExportAppliedSubAssembly tempSubAsm = sections[i];

            if (tempSubAsm.IsLeft != subAsm.IsLeft)
            {
                continue;
            }

            for (int j = 0; j < tempSubAsm.CalculatedLinks.Count; j++)
            {
                Dex3ExportCalculatedLink currLink = tempSubAsm.CalculatedLinks[j];

                if (currLink.NoFace || currLink.PreviousLinkInStrip != null ||
                    !currLink.HasIdenticalCorridorCodes(link.CorridorCodes))
                {
                    continue;
                }

                return currLink;
            }
        }

        return null;
    }

    /// <summary>
    /// The loosest next-end search. It returns the first face-generating link on the same side
    /// whose NextLinkInStrip is null, regardless of name, class, codes or index.
    /// </summary>
    public Dex3ExportCalculatedLink FindNoNextMatchingRegionLinkNoClassNoCodes(Dex3ExportAppliedSubAssembly subAsm,
        Dex3ExportCalculatedLink link)
    {
        for (int i = 0; i < sections.Count; i++)
        {
            Dex3ExportAppliedSubAssembly tempSubAsm = sections[i];

            if (tempSubAsm.IsLeft != subAsm.IsLeft)
            {
                continue;
            }

            for (int j = 0; j < tempSubAsm.CalculatedLinks.Count; j++)
            {
                Dex3ExportCalculatedLink currLink = tempSubAsm.CalculatedLinks[j];

                if (currLink.NoFace || currLink.NextLinkInStrip != null)
                {
                    continue;
                }

                return currLink;
            }
        }

        return null;
    }

    /// <summary>
    /// The loosest previous-end search. It returns the first face-generating link on the same side
    /// whose PreviousLinkInStrip is null.
    /// </summary>
    public Dex3ExportCalculatedLink FindNoPreviousMatchingRegionLinkNoClassNoCodes(Dex3ExportAppliedSubAssembly subAsm,
        Dex3ExportCalculatedLink link)
    {
        for (int i = 0; i < sections.Count; i++)
        {
            Dex3ExportAppliedSubAssembly tempSubAsm = sections[i];

            if (tempSubAsm.IsLeft != subAsm.IsLeft)
            {
                continue;
            }

            for (int j = 0; j < tempSubAsm.CalculatedLinks.Count; j++)
            {
                Dex3ExportCalculatedLink currLink = tempSubAsm.CalculatedLinks[j];

                if (currLink.NoFace || currLink.PreviousLinkInStrip != null)
                {
                    continue;
                }

                return currLink;
            }
        }

        return null;
    }

    /// <summary>
    /// Collects every face-generating link on the given side whose NextLinkInStrip is null, in
    /// section order and then link order. Returns an empty list when none qualify.
    /// </summary>
    public IList<Dex3ExportCalculatedLink> GetLinksUnconnectNext(bool isLeft)
    {
        List<Dex3ExportCalculatedLink> unconnectedLinks = new();

        for (int i = 0; i < sections.Count; i++)
        {
            Dex3ExportAppliedSubAssembly subAsm = sections[i];

            if (subAsm.IsLeft != isLeft)
            {
                continue;
            }

            for (int j = 0; j < subAsm.CalculatedLinks.Count; j++)
            {
                Dex3ExportCalculatedLink link = subAsm.CalculatedLinks[j];

                if (!link.NoFace && link.NextLinkInStrip == null)
                {
                    unconnectedLinks.Add(link);
                }
            }
        }

        return unconnectedLinks;
    }

    /// <summary>
    /// Collects every face-generating link on the given side whose PreviousLinkInStrip is null, in
    /// the same order as GetLinksUnconnectNext.
    /// </summary>
    public IList<Dex3ExportCalculatedLink> GetLinksUnconnectPrevious(bool isLeft)
    {
        List<Dex3ExportCalculatedLink> unconnectedLinks = new();

        for (int i = 0; i < sections.Count; i++)
        {
            Dex3ExportAppliedSubAssembly subAsm = sections[i];

            if (subAsm.IsLeft != isLeft)
            {
                continue;
            }

            for (int j = 0; j < subAsm.CalculatedLinks.Count; j++)
            {
                Dex3ExportCalculatedLink link = subAsm.CalculatedLinks[j];

                if (!link.NoFace && link.PreviousLinkInStrip == null)
                {
                    unconnectedLinks.Add(link);
                }
            }
        }

        return unconnectedLinks;
    }

    /// <summary>
    /// Returns all links on the given side without NoFace, whatever their strip connections.
    /// </summary>
    public IList<Dex3ExportCalculatedLink> GetFaceGeneratingLinks(bool isLeft)
    {
        List<Dex3ExportCalculatedLink> list = new();

        for (int i = 0; i < sections.Count; i++)
        {
            Dex3ExportAppliedSubAssembly subAsm = sections[i];

            if (subAsm.IsLeft != isLeft)
            {
                continue;
            }

            for (int j = 0; j < subAsm.CalculatedLinks.Count; j++)
            {
                Dex3ExportCalculatedLink link = subAsm.CalculatedLinks[j];

                if (!link.NoFace)
                {
                    list.Add(link);
                }
            }
        }

        return list;
    }

    /// <summary>
    /// Sorts links by direction, not by section side, so sections on both sides are scanned. The
    /// comparison uses the value at index 1 of each point's StationOffsetElevationToSubassembly, so
    /// each link needs at least two calculated points.
    /// </summary>
    public IList<Dex3ExportCalculatedLink> GetFaceGeneratingLinksByDirection(bool isLeft)
    {
        List<Dex3ExportCalculatedLink> list = new();

        for (int i = 0; i < sections.Count; i++)
        {
            Dex3ExportAppliedSubAssembly subAsm = sections[i];

            for (int j = 0; j < subAsm.CalculatedLinks.Count; j++)
            {
                Dex3ExportCalculatedLink link = subAsm.CalculatedLinks[j];

                if (link.NoFace)
                {
                    continue;
                }

                // A link goes in the left list when its second point's value is smaller than its
                // first, and in the right list when it is larger. For example, 2.0 then 1.5 counts
                // as left, 1.5 then 2.0 counts as right, and equal values fall in neither list.
                if (isLeft)
                {
                    if (link.CalculatedPoints[1].StationOffsetElevationToSubassembly[1] <
                        link.CalculatedPoints[0].StationOffsetElevationToSubassembly[1])
                    {
                        list.Add(link);
                    }
                }
                else if (link.CalculatedPoints[1].StationOffsetElevationToSubassembly[1] >
                         link.CalculatedPoints[0].StationOffsetElevationToSubassembly[1])
                {
                    list.Add(link);
                }
            }
        }

        return list;
    }

    /// <summary>
    /// Prints only the base element text; Station and the sections are not shown.
    /// </summary>
    public override string AsString()
    {
        StringBuilder str = new();
        str.Append(base.AsString());

        return str.ToString();
    }

    #endregion

    #region I/O Methods

    /// <summary>
    /// Writes only the type name and the base element data; Station and Sections are not part of
    /// the record.
    /// </summary>
    public override void Write(BinaryWriter bw)
    {
        WriteBinString(bw, ElementType.ToString());
        WriteElementData(bw);
    }

    /// <summary>
    /// Restores only the base element data; Station and Sections keep the values they had when the
    /// object was constructed.
    /// </summary>
    public override void Read(BinaryReader br)
    {
        ReadElementData(br);
    }

    #endregion
}
