// Stand-in for the native content catalog API: a list of parts read from a catalog.
using System.Collections.Generic;

public class CaMgdPartSet
{
    public CaMgdPartSet()
    {
        Parts = new List<CaMgdPart>();
    }

    public List<CaMgdPart> Parts { get; private set; }

    public int Count
    {
        get { return Parts.Count; }
    }

    public void Add(CaMgdPart part)
    {
        Parts.Add(part);
    }

    public bool Remove(CaMgdPart part)
    {
        return Parts.Remove(part);
    }
}
