/*
 * Wraps a Civil 3D entity for Dynamo nodes and exposes its description, name, style and reference
 * details. Each setter returns the same wrapper, so calls can be chained. A write opens the entity
 * for write, assigns the value and drops it back to read. Setting a style first tries the style
 * name directly; if that throws, it searches the active document's style collections for one whose
 * runtime class matches the entity's current style.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.Civil.DynamoNodes.Resources;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph.Nodes;
using Entity = Autodesk.Civil.DatabaseServices.Entity;
using Exception = System.Exception;
using Point = Autodesk.DesignScript.Geometry.Point;

namespace Autodesk.Civil.DynamoNodes
{
    public partial class CivilObject : Autodesk.AutoCAD.DynamoNodes.Object
    {
        /// <summary>
        /// The `as` cast yields null when the wrapped object is not a Civil entity, and every
        /// member below reads through this property.
        /// </summary>
        internal Entity AeccEntity => AcObject as Entity;

        protected CivilObject(Entity entity, bool isDynamoOwned) : base(entity, isDynamoOwned) { }

        [IsVisibleInDynamoLibrary(false)]
        [SupressImportIntoVM]
        public static CivilObject InternalMakeCivilObject(Entity ent, bool isDynamoOwned)
        {
            return new CivilObject(ent, isDynamoOwned);
        }

        public virtual string Description => AeccEntity.Description;

        public virtual CivilObject SetDescription(string description)
        {
            // An unchanged description returns early, without entering a document context or
            // opening the entity for write.
            if (description == Description) return this;
            using (new DocumentContext(AeccEntity.Database))
            {
                AeccEntity.UpgradeOpen();
                AeccEntity.Description = description;
                AeccEntity.DowngradeOpen();
            }

            return this;
        }

        public virtual string Name
        {
            get
            {
                // Any failure while reading the name is swallowed and gives null, so ToString and
                // the comparison in SetName still run.
                string name = null;
                try
                {
                    name = AeccEntity.Name;
                }
                catch { }

                return name;
            }
        }

        public virtual CivilObject SetName(string name)
        {
            // Null, empty and whitespace names are rejected before the comparison, so a blank name
            // can never match and be skipped.
            if (string.IsNullOrWhiteSpace(name))
                throw new ArgumentNullException(nameof(name));

            if (name == Name) return this;

            AeccEntity.UpgradeOpen();
            AeccEntity.Name = name;
            AeccEntity.DowngradeOpen();

            return this;
        }

        public virtual CivilObject SetStyle(string styleName)
        {
            ArgumentException.ThrowIfNullOrWhiteSpace(styleName);
            return SetStyleImp(styleName);
        }

        protected virtual CivilObject SetStyleImp(string styleName)
        {
                // Any exception here, including one from an unknown style name, falls through to
                // the class-matched lookup by collection.
                try
                {
                    AeccEntity.UpgradeOpen();
                    AeccEntity.StyleName = styleName;
                    AeccEntity.DowngradeOpen();
                }
                catch (Exception)
                {
                   return SetStyleIdByName(styleName);
                }

            return this;
        }

        private CivilObject SetStyleIdByName(string styleName)
        {
            // The runtime class of the current style picks the collection. For example, an entity
            // holding an alignment style is searched only in the collection whose items share that
            // class.
            ObjectId styleId = AeccEntity.StyleId;
            using DocumentContext dc = new(AcDatabase);
            string aeccEntityRXClassName = dc.Transaction.GetObject(styleId, OpenMode.ForRead).GetRXClass().Name;

            StylesRoot s = CivilApplication.ActiveDocument.Styles;
            foreach (System.Reflection.PropertyInfo pi in s.GetType().GetProperties())
            {
                // Only properties named with the "Styles" suffix that hold a StyleCollectionBase
                // are treated as style collections.
                if (!pi.Name.EndsWith("Styles", StringComparison.Ordinal)) continue;
                if (pi.GetValue(s) is not StyleCollectionBase styleCollectionBase) continue;

                // The class is read from item 0, so empty collections cannot be matched and are
                // skipped.
                if (styleCollectionBase.Count == 0) continue;
                ObjectId styleIdFromCollection = styleCollectionBase[0];
                string styleCollectionItemClassName =
                    dc.Transaction.GetObject(styleIdFromCollection, OpenMode.ForRead).GetRXClass().Name;
                if (styleCollectionItemClassName != aeccEntityRXClassName) continue;

                // If we find a class name match in the type we try to find the style
                ObjectId id = styleCollectionBase[styleName];

                // The first class match decides the result. A failed assignment, such as a name
                // missing from that collection, ends with InvalidDataException, and no other
                // collection is tried.
                try
                {
                    AeccEntity.UpgradeOpen();
                    
                    AeccEntity.StyleId = id;
                    AeccEntity.DowngradeOpen();
                    return this;
                }
                catch (Exception)
                {
                    throw new InvalidDataException(
                        String.Format(
                            Resources.Resources.EXCEPTION_MESSAGE_STYLE_NOT_SET,
                            AeccEntity.GetType()));
                }
            }

            // Reached only when no non-empty collection shares the current style's class.
            throw new InvalidDataException(
                string.Format(Resources.Resources.Style_0_not_found, styleName));
        }


        /// <summary>
        /// True for both whole reference objects and reference sub-objects.
        /// </summary>
        public bool IsReferenceObject => AeccEntity.IsReferenceObject || AeccEntity.IsReferenceSubObject;
        public bool IsUsed => AeccEntity.IsUsed;

        /// <summary>
        /// Each point is disposed, and then the list is cleared so it holds no disposed geometry
        /// afterwards.
        /// </summary>
        internal static void DisposePointList(IList<Point> points)
        {
            foreach (Point p in points)
            {
                p.Dispose();
            }

            points.Clear();
        }

        [MultiReturn(new[] { "Name", "Type", "Is Broken", "Source Drawing" })]
        [NodeCategory("Query")]
        public Dictionary<string, object> ReferenceInfo()
        {
            // Only a whole reference object passes; a reference sub-object alone, though counted
            // by IsReferenceObject above, is refused.
            if (!AeccEntity.IsReferenceObject) 
                throw new InvalidOperationException(Resources.Resources.EXCEPTION_MESSAGE_NOT_REFERENCE_OBJECT);
            var shortcutKey = AeccEntity.GetReferenceInfo();

            // "Is Broken" is true when the reference is invalid or its source drawing no longer
            // exists.
            return new Dictionary<string, object>
            {
                { "Name", shortcutKey.Name},
                { "Type", shortcutKey.Type.ToString() },
                { "Is Broken", !AeccEntity.IsReferenceValid || !AeccEntity.IsReferencedSourceExisting },
                { "Source Drawing", shortcutKey.SourceDrawing },
            };
        }

        public override string ToString()
        {
            // A null name from the Name getter prints as empty inside the text.
            return $"CivilObject(Name = {Name}, Style = {AeccEntity.StyleName})";
        }
    }
}
