// Stand-in for the native content catalog API: a catalog term with its display caption.
public class CaMgdTermCaption
{
    public CaMgdTermCaption(string name)
        : this(name, name)
    {
    }

    public CaMgdTermCaption(string name, string displayName)
    {
        Name = name;
        DisplayName = string.IsNullOrEmpty(displayName) ? name : displayName;
    }

    public string Name { get; private set; }

    public string DisplayName { get; private set; }

    public override string ToString()
    {
        return DisplayName;
    }
}
