/*
 * Caches AutoCAD entities by ObjectId and keeps a two-way map between each loaded ObjectId and a
 * string key taken from its handle. Get returns a live cached entity, drops a stale entry, or
 * opens the object from the database and records it. AddToCache and RemoveFromCache keep the three
 * dictionaries in step.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using System;
using System.Collections.Concurrent;
using Entity = Autodesk.AutoCAD.DatabaseServices.Entity;

namespace Autodesk.Civil.IDDA.Data.Utils;

public class OidCache : IObjectIdReadonlyLookup
{

    private readonly ConcurrentDictionary<ObjectId, Entity> _cache = new();
    private readonly ConcurrentDictionary<string, ObjectId> _guidToObjectId = new();
    private readonly ConcurrentDictionary<ObjectId, string> _objectIdToGuid = new();

    public ObjectId? GetObjectIdFromGuid(string guid)
    {
        if (!_guidToObjectId.TryGetValue(guid, out ObjectId objectId))
            return null;
        return objectId;
    }

    public string? GetGuidFromObjectId(ObjectId oid)
    {
        if (!_objectIdToGuid.TryGetValue(oid, out string? guid))
            return null;
        return guid;
    }
    public T? Get<T>(ObjectId oid, OpenMode mode = OpenMode.ForRead) where T : Entity
    {
        if (_cache.TryGetValue(oid, out Entity? entity))
        {
            // Check if cached object is disposed or erased
            if (entity != null && !entity.IsErased && !entity.IsDisposed)
            {
                // A read-opened cached entity is upgraded in place when write access is requested.
                if (mode == OpenMode.ForWrite && !entity.IsWriteEnabled)
                    entity.UpgradeOpen();
                return entity as T;
            }

            // A null, erased or disposed entry is removed with its key mappings, and null is
            // returned without reloading. The next call loads it again.
            RemoveFromCache(oid);
            return null;
        }

        // Entity not in cache, try loading from database
        try
        {
            T? result = oid.GetObject(mode) as T;
            AddToCache(oid, result!);
            return result;
        }
        catch
        {
            // The null entry makes the next Get remove it and return null; only the call after
            // that retries the load.
            _cache[oid] = null!;
            return null;
        }
    }

    private void AddToCache(ObjectId oid, Entity entity)
    {
        _cache[oid] = entity;
        string guid = oid.Handle.ToString() ?? Guid.NewGuid().ToString();
        _guidToObjectId[guid] = oid;
        _objectIdToGuid[oid] = guid;
    }

    private void RemoveFromCache(ObjectId oid)
    {
        _cache.TryRemove(oid, out _);
        if (_objectIdToGuid.TryRemove(oid, out string? guid))
        {
            _guidToObjectId.TryRemove(guid, out _);
        }
    }

    public void Clear()
    {
        _cache.Clear();
        _guidToObjectId.Clear();
        _objectIdToGuid.Clear();
    }

    public void ClearEntities()
    {
        // Key mappings survive, so GetObjectIdFromGuid still resolves ids loaded earlier.
        _cache.Clear();
    }
}
