/*
 * Resolves Civil 3D drawing settings and objects for the Dynamo nodes. It reads the default layer
 * name for an object type from the current document's object layer settings, and can apply that
 * type's prefix or suffix modifier. It then makes sure that layer exists and returns its id. It
 * also finds a label style by name and wraps a database object id in a Dynamo Civil object.
 */
using System;

using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.ApplicationServices;
using CivilDB = Autodesk.Civil.DatabaseServices;
using Autodesk.DesignScript.Runtime;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.Civil.Settings;

namespace Autodesk.Civil.DynamoNodes
{
    [SupressImportIntoVM]
    public static class Civil3DUtility
    {
        /// <summary>The civil application, for its active document.</summary>
        internal static readonly CivilApplicationAccess civilApp = new CivilApplicationAccess();

        /// <summary>
        /// Reads only the base layer name from the current document's settings; any modifier
        /// configured for the type is ignored here.
        /// </summary>
        public static string GetDefaultLayerName(SettingsObjectLayerType type)
        {
            return Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(Document.Current.AcDocument.Database)
                .Settings.DrawingSettings.ObjectLayerSettings.GetObjectLayerSetting(type).LayerName;
        }

        internal static string GetDefaultLayerName(Autodesk.Civil.Settings.SettingsObjectLayerType type, string objectName)
        {
            SettingsObjectLayer setting = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(Document.Current.AcDocument.Database)
                .Settings.DrawingSettings.ObjectLayerSettings.GetObjectLayerSetting(type);

            string layerName = setting.LayerName;
            // Every '*' in the modifier value is replaced by the object name. For example, layer
            // C-TOPO with modifier value -* and object name EG gives -EG, so a suffix yields
            // C-TOPO-EG and a prefix yields -EGC-TOPO.
            string modifierName = setting.ModifierValue.Replace("*", objectName);

            switch (setting.Modifier)
            {
                case ObjectLayerModifierType.Prefix:
                    layerName = modifierName + layerName;
                    break;
                case ObjectLayerModifierType.Suffix:
                    layerName += modifierName;
                    break;
                // Any other modifier type leaves the base layer name unchanged.
                default:
                    break;
            }
            return layerName;
        }

        /// <summary>
        /// Make sure the default layer for the specified object type exists in the drawing.
        /// </summary>
        public static ObjectId EnsureDefaultLayer(DocumentContext ctx, SettingsObjectLayerType type)
        {
            string layerName = GetDefaultLayerName(type);
            AutoCADUtility.EnsureLayer(ctx, layerName);
            // After EnsureLayer runs, the layer table is opened read-only in the caller's
            // transaction and indexed by the same name; if the opened object is not a LayerTable,
            // ObjectId.Null is returned.
            var layerTable = ctx.Transaction.GetObject(ctx.Document.Database.LayerTableId, OpenMode.ForRead) as LayerTable;
            return layerTable?[layerName] ?? ObjectId.Null;
        }

        /// <summary>
        /// Same flow as the public overload but with the modified name, so the returned id belongs
        /// to the prefixed or suffixed layer.
        /// </summary>
        internal static ObjectId EnsureDefaultLayer(DocumentContext ctx, SettingsObjectLayerType type, string objectName)
        {
            string layerName = GetDefaultLayerName(type, objectName);
            AutoCADUtility.EnsureLayer(ctx, layerName);
            var layerTable = ctx.Transaction.GetObject(ctx.Document.Database.LayerTableId, OpenMode.ForRead) as LayerTable;
            return layerTable?[layerName] ?? ObjectId.Null;
        }

        internal static ObjectId GetLabelStyleByName(DocumentContext ctx, LabelStyleCollection labelStyleCollection, string labelStyleName)
        {
            var styleId = ObjectId.Null;
            // The loop does not stop at a match, so when several descendant styles share the name
            // the last one visited is returned; no match leaves ObjectId.Null.
            foreach (var id in labelStyleCollection.GetDescendantIds())
            {
                var labelStyle = (LabelStyle)ctx.Transaction.GetObject(id, OpenMode.ForRead);
                if (labelStyle == null)
                {
                    continue;
                }
                if (labelStyle.Name != labelStyleName)
                {
                    continue;
                }
                styleId = id;
            }
            return styleId;
        }

        /// <summary>
        /// Given a ObjectId of a Civil object, wrap it in a CivilObject and return it.
        /// </summary>
        public static CivilObject GetCivilObjectById(ObjectId objectId)
        {
            // A null id, an id that yields no object, or an object that is not an Entity all end
            // in null; the explicit cast throws if the created wrapper is not a CivilObject.
            if (!objectId.IsNull)
            {
                DBObject acObj = AutoCADUtility.GetAutoCADObjectById(objectId);
                if (acObj != null)
                {
                    Entity? entity = acObj as Entity;
                    if (entity != null)
                    {
                        return (CivilObject)AutoCADUtility.CreateDynamoObject(entity, false);
                    }
                }
            }
            return null;
        }

        public static T GetCivilObjectById<T>(ObjectId objectId) where T : CivilObject
        {
            // The as cast turns a wrapper of another type into null, so callers get null both for
            // missing objects and for type mismatches.
            T result = GetCivilObjectById(objectId) as T;
            if (result != null)
            {
                return result;
            }
            return default(T);
        }
    }
}
