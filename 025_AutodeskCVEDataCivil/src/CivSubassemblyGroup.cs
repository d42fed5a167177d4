/*
 * Collects a subassembly and everything hooked from it into one list, depth-first, and points each
 * member's Group back at this group.
 */
namespace Autodesk.CVE.Data.Civil
{
  public class CivSubassemblyGroup
  {
    private readonly List<CivSubassembly> _subassemblies = [];

    public IList<CivSubassembly> Subassemblies => _subassemblies;

    public CivSubassemblyGroup(CivSubassembly subAssembly)
    {
      AddRecursive(subAssembly);
    }

    public void Clear()
    {
      _subassemblies.Clear();
    }

    /// <summary>
    /// Pre-order: each item is added before its hooks. If A hooks from B and C, and B hooks from D,
    /// the list is A, B, D, C.
    /// </summary>
    private void AddRecursive(CivSubassembly subAssembly)
    {
      Add(subAssembly);
      if (subAssembly.SubassemblyHooksFrom.Count != 0)
      {
        AddRecursive(subAssembly.SubassemblyHooksFrom);
      }
    }

    private void AddRecursive(IEnumerable<CivSubassembly> subAssemblies)
    {
      foreach (CivSubassembly child in subAssemblies)
      {
        AddRecursive(child);
      }
    }

    private void Add(CivSubassembly subAssembly)
    {
      _subassemblies.Add(subAssembly);
      subAssembly.Group = this;
    }
  }
}
