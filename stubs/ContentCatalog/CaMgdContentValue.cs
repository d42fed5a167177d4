// Stand-in for the native content catalog API: one cell value, typed or as entered text.
using System;
using System.Globalization;

public class CaMgdContentValue
{
    private object value;

    public CaMgdContentValue() { }
    public CaMgdContentValue(string value) { this.value = value; }
    public CaMgdContentValue(int value) { this.value = (long)value; }
    public CaMgdContentValue(long value) { this.value = value; }
    public CaMgdContentValue(double value) { this.value = value; }
    public CaMgdContentValue(bool value) { this.value = value; }

    /// <summary>The stored value: null, string, long, double or bool.</summary>
    public object Value { get { return value; } }

    public bool IsNull()
    {
        return value == null;
    }

    /// <summary>
    /// Numbers come out in the current culture, the form in which edited text is put back.
    /// </summary>
    public string AsString()
    {
        return value == null ? null : Convert.ToString(value, CultureInfo.CurrentCulture);
    }

    public double AsReal()
    {
        return value is string s ? double.Parse(s, NumberStyles.Any, CultureInfo.CurrentCulture) : Convert.ToDouble(value, CultureInfo.InvariantCulture);
    }

    public long AsInt64()
    {
        return value is string s ? long.Parse(s, NumberStyles.Any, CultureInfo.CurrentCulture) : Convert.ToInt64(value, CultureInfo.InvariantCulture);
    }

    public int AsInt()
    {
        return checked((int)AsInt64());
    }

    public bool AsBool()
    {
        return value is string s ? bool.Parse(s) : Convert.ToBoolean(value, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Replaces the value with entered text; with emptyIsNull an empty text clears it.
    /// </summary>
    public void Reset(string text, bool emptyIsNull)
    {
        value = emptyIsNull && string.IsNullOrEmpty(text) ? null : text;
    }

    /// <summary>
    /// The value converted to the column's type, as it is stored in the catalog file.
    /// </summary>
    public object ToStored(CaMgdContentAttributeType type)
    {
        if (value == null)
            return null;
        if (value is string s && s.Length == 0 && type != CaMgdContentAttributeType.String)
            return null;
        switch (type)
        {
            case CaMgdContentAttributeType.Real: return AsReal();
            case CaMgdContentAttributeType.Integer: return AsInt64();
            case CaMgdContentAttributeType.Boolean: return AsBool() ? 1L : 0L;
            default: return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// A value read from the catalog file, typed by its column.
    /// </summary>
    public static CaMgdContentValue FromStored(object stored, CaMgdContentAttributeType type)
    {
        if (stored == null || stored is DBNull)
            return new CaMgdContentValue();
        switch (type)
        {
            case CaMgdContentAttributeType.Real: return new CaMgdContentValue(Convert.ToDouble(stored, CultureInfo.InvariantCulture));
            case CaMgdContentAttributeType.Integer: return new CaMgdContentValue(Convert.ToInt64(stored, CultureInfo.InvariantCulture));
            case CaMgdContentAttributeType.Boolean: return new CaMgdContentValue(Convert.ToInt64(stored, CultureInfo.InvariantCulture) != 0);
            default: return new CaMgdContentValue(Convert.ToString(stored, CultureInfo.InvariantCulture));
        }
    }

    public override bool Equals(object obj)
    {
        CaMgdContentValue other = obj as CaMgdContentValue;
        if (other == null)
            return false;
        if (value == null || other.value == null)
            return value == other.value;
        return string.Equals(Convert.ToString(value, CultureInfo.InvariantCulture), Convert.ToString(other.value, CultureInfo.InvariantCulture), StringComparison.Ordinal);
    }

    public override int GetHashCode()
    {
        return value == null ? 0 : Convert.ToString(value, CultureInfo.InvariantCulture).GetHashCode();
    }
}
