/*
 * Indexes civil items by Key and by the head's UniqueHandle in two dictionaries, so an item can be
 * found by either string. Items are registered one at a time through Add.
 */
namespace Autodesk.CVE.Data.Civil
{
  public class CivItemLookupTable
  {
    private readonly Dictionary<string, CivItem> _handleCache = [];
    private readonly Dictionary<string, CivItem> _keyCache = [];

    #region Properties

    public int NumCachedKeys => _keyCache.Count;

    public int NumCachedHandles => _handleCache.Count;

    #endregion

    #region Clear

    public void Clear()
    {
      _handleCache.Clear();
      _keyCache.Clear();
    }

    #endregion

    #region Add

    /// <summary>
    /// Null or empty keys and handles are skipped. The first item registered under a string wins,
    /// and later items with the same key or handle are ignored without error.
    /// </summary>
    public void Add(CivItem item)
    {
      if (!string.IsNullOrEmpty(item.Key))
      {
        if (!_keyCache.ContainsKey(item.Key))
        {
          _keyCache.Add(item.Key, item);
        }
      }

      if (!string.IsNullOrEmpty(item.Head.UniqueHandle))
      {
        if (!_handleCache.ContainsKey(item.Head.UniqueHandle))
        {
          _handleCache.Add(item.Head.UniqueHandle, item);
        }
      }
    }

    #endregion

    #region Get

    /// <summary>
    /// Handles are checked before keys, so a string that is one item's handle and another item's
    /// key returns the handle match. A null argument makes the dictionary throw
    /// ArgumentNullException, here and in the two methods below.
    /// </summary>
    public CivItem Get(string keyOrHandle)
    {
      if (_handleCache.TryGetValue (keyOrHandle, out CivItem value))
      {
        return value;
      }
      if (_keyCache.TryGetValue (keyOrHandle, out CivItem item))
      {
        return item;
      }

      return null;
    }

    public CivItem GetByKey(string key)
    {
      if (!_keyCache.ContainsKey(key))
      {
        return null;
      }

      return _keyCache[key];
    }

    public CivItem GetByHandle(string handle)
    {
      if (!_handleCache.ContainsKey(handle))
      {
        return null;
      }

      return _handleCache[handle];
    }

    #endregion
  }
}
