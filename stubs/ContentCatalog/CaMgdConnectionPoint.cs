// Stand-in for the native content catalog API: one connection point of a part.
public class CaMgdConnectionPoint : CaMgdValueRow
{
}
