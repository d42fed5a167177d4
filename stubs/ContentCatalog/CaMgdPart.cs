// Stand-in for the native content catalog API: one part size row with its connection points.
using System.Collections.Generic;

public class CaMgdPart : CaMgdValueRow
{
    public CaMgdPart(string industry, string partType)
    {
        Industry = industry;
        PartType = partType;
        ConnectionPoints = new List<CaMgdConnectionPoint>();
    }

    public string Industry { get; private set; }

    public string PartType { get; private set; }

    public List<CaMgdConnectionPoint> ConnectionPoints { get; private set; }

    public string PartSize
    {
        get { return this[CaMgdSchemaConstants.PId].AsString(); }
    }

    public string PartFamilyName
    {
        get { return this[CaMgdSchemaConstants.PartFamilyName].AsString(); }
    }

    public string PartFamilyId
    {
        get { return this[CaMgdSchemaConstants.PartFamilyId].AsString(); }
    }
}
