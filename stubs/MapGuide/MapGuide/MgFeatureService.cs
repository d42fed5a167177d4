// Stand-in for the MapGuide platform library: the feature service, reading the classes and features of the sources layers draw from.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO.Esri;
using NetTopologySuite.IO.Esri.Dbf.Fields;
using NetTopologySuite.IO.Esri.Shapefiles.Readers;

namespace OSGeo.MapGuide
{
    /// <summary>
    /// A source is a shapefile (one class, named after the file) or the features an overlay made (one class);
    /// the geometry work hands on to NetTopologySuite.
    /// </summary>
    public static class MgFeatureService
    {
        private static readonly Dictionary<string, string> shapefiles = new Dictionary<string, string>();
        private static readonly Dictionary<string, KeyValuePair<MgClassDefinition, List<IFeature>>> made = new Dictionary<string, KeyValuePair<MgClassDefinition, List<IFeature>>>();
        private static int lastId;

        /// <summary>Makes a shapefile the source of the given id.</summary>
        public static void AddFeatureSource(string featureSourceId, string shapefile)
        {
            lock (shapefiles)
                shapefiles[featureSourceId] = shapefile;
        }

        /// <summary>The classes of a source, each with its properties.</summary>
        public static List<MgClassDefinition> DescribeSchema(string featureSourceId)
        {
            MgClassDefinition definition;
            Read(featureSourceId, out definition);
            return new List<MgClassDefinition> { definition };
        }

        /// <summary>The rectangle bounding the features of a class; null where it has none.</summary>
        public static MgEnvelope GetExtent(string featureSourceId, string className)
        {
            var extent = new Envelope();
            foreach (IFeature feature in Read(featureSourceId, className))
                extent.ExpandToInclude(feature.Geometry.EnvelopeInternal);
            return extent.IsNull ? null : new MgEnvelope(extent.MinX, extent.MinY, extent.MaxX, extent.MaxY);
        }

        /// <summary>
        /// Overlays two classes into a new source, whose class (named resultClassName) holds the intersection of each
        /// pair of features that meet, with the attributes of both (the overlay's prefixed with its class name where
        /// a name is taken); gives the new source's id.
        /// </summary>
        public static string Overlay(string featureSourceId, string className, string overlaySourceId, string overlayClassName, string resultClassName)
        {
            MgClassDefinition first, second;
            List<IFeature> features = Read(featureSourceId, out first);
            List<IFeature> overlays = Read(overlaySourceId, out second);
            Check(first, className);
            Check(second, overlayClassName);

            var result = new MgClassDefinition(resultClassName);
            var names = new Dictionary<string, string>();
            foreach (MgPropertyDefinition property in first.Properties.Take(first.Properties.Count - 1))
                result.Properties.Add(property);
            foreach (MgPropertyDefinition property in second.Properties.Take(second.Properties.Count - 1))
            {
                names[property.Name] = result.Properties.Exists(p => p.Name == property.Name) ? second.Name + "_" + property.Name : property.Name;
                result.Properties.Add(new MgPropertyDefinition(names[property.Name], property.Type));
            }
            result.Properties.Add(first.Properties.Last());

            var intersections = new List<IFeature>();
            foreach (IFeature feature in features)
            {
                foreach (IFeature overlay in overlays.Where(o => o.Geometry.Intersects(feature.Geometry)))
                {
                    Geometry intersection = feature.Geometry.Intersection(overlay.Geometry);
                    if (intersection.IsEmpty)
                        continue;
                    var attributes = new AttributesTable();
                    foreach (string name in feature.Attributes.GetNames())
                        attributes.Add(name, feature.Attributes[name]);
                    foreach (string name in overlay.Attributes.GetNames())
                        attributes.Add(names.ContainsKey(name) ? names[name] : name, overlay.Attributes[name]);
                    intersections.Add(new Feature(intersection, attributes));
                }
            }

            lock (made)
            {
                string id = "Overlay_" + ++lastId;
                made[id] = new KeyValuePair<MgClassDefinition, List<IFeature>>(result, intersections);
                return id;
            }
        }

        private static List<IFeature> Read(string featureSourceId, string className)
        {
            MgClassDefinition definition;
            List<IFeature> features = Read(featureSourceId, out definition);
            Check(definition, className);
            return features;
        }

        private static List<IFeature> Read(string featureSourceId, out MgClassDefinition definition)
        {
            KeyValuePair<MgClassDefinition, List<IFeature>> source;
            string file;
            lock (made)
            {
                if (made.TryGetValue(featureSourceId ?? string.Empty, out source))
                {
                    definition = source.Key;
                    return source.Value;
                }
            }
            lock (shapefiles)
            {
                if (!shapefiles.TryGetValue(featureSourceId ?? string.Empty, out file))
                    throw new ArgumentException("No feature source the service can read has the id " + featureSourceId + ".");
            }
            using (ShapefileReader reader = Shapefile.OpenRead(file))
            {
                definition = new MgClassDefinition(Path.GetFileNameWithoutExtension(file));
                foreach (DbfField field in reader.Fields)
                    definition.Properties.Add(new MgPropertyDefinition(field.Name, field.FieldType.ToString()));
                definition.Properties.Add(new MgPropertyDefinition("Geometry", reader.ShapeType.ToString()));
                return reader.Cast<IFeature>().ToList();
            }
        }

        private static void Check(MgClassDefinition definition, string className)
        {
            if (!string.Equals(definition.Name, className, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("The feature source has no class " + className + "; its class is " + definition.Name + ".");
        }
    }
}
