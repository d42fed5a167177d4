/*
 * Reads and writes the cross-section data of the channel database object behind a Channel node.
 * The query methods (base offset, points, shape parameters, section type) read the channel on each
 * call. When the channel or its cross-section data is missing, they return empty collections or
 * "Undefined" values. Each setter builds a new cross-section object of the requested shape through
 * ChannelDesignCrossSectionFactory and fills it in. It then assigns that object inside
 * Channel.DoWriteOperation, which opens the channel for write only around the assignment, and
 * returns this so calls can be chained. Section points are 2D: their X maps to DesignScript X,
 * their Y maps to DesignScript Z, and DesignScript Y is fixed at 0.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DynamoNodes.Resources;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph.Nodes;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using AcMgd = Autodesk.AutoCAD;
using System.Linq;
using ChannelSectionUI = Autodesk.Civil.DatabaseServices.CrossSectionType;
using Point = Autodesk.DesignScript.Geometry.Point;
using PGeom = Autodesk.DesignScript.Geometry;
using AcDbChannel = Autodesk.Civil.DatabaseServices.Channel;
using Object = System.Object;

namespace Autodesk.Civil.DynamoNodes
{
    /// <summary>
    /// Represents the cross section properties of a Civil 3D stormwater channel.
    /// </summary>
    /// <remarks>
    /// The ChannelSection class encapsulates the geometric properties and behavior of
    /// a channel's cross-section including shape, base offset and custom points.
    /// </remarks>
    public class ChannelSection
    {
        /// <summary>
        /// Maps each CrossSectionType to its localized description. The keys are boxed enum values,
        /// so a lookup must pass a boxed CrossSectionType; a nullable that holds a value boxes to
        /// the plain enum and matches.
        /// </summary>
        public static readonly ImmutableDictionary<Object, String> ChannelSectionTypeDictionary = ImmutableDictionary.CreateRange(
            new KeyValuePair<Object, String>[] {
            new KeyValuePair<Object, String>(ChannelSectionUI.Trapezoidal, Resources.Resources.CHANNEL_SECTION_TYPE_TRAPEZOIDAL),
            new KeyValuePair<Object, String>(ChannelSectionUI.Triangular, Resources.Resources.CHANNEL_SECTION_TYPE_TRIANGULAR),
            new KeyValuePair<Object, String>(ChannelSectionUI.Rectangular, Resources.Resources.CHANNEL_SECTION_TYPE_RECTANGULAR),
            new KeyValuePair<Object, String>(ChannelSectionUI.Custom, Resources.Resources.CHANNEL_SECTION_TYPE_CUSTOM),
            });

        /// <summary>
        /// These keys are also the MultiReturn output names of SectionType, and ToString indexes by
        /// SectionTypeKey, so renaming them changes the node's output ports as well.
        /// </summary>
        private const String SectionTypeKey = "Section Type";
        private const String SectionTypeDescriptionKey = "Description";

        /// <summary>
        /// Evaluated on every access. The "as" cast yields null when the wrapped object is not a
        /// channel, which is why the query methods check for null.
        /// </summary>
        private AcDbChannel MgdChannel => Channel.InternalDBObject as AcDbChannel;

        /// <summary>
        /// Gets the channel that owns this cross section data.
        /// </summary>
        public Channel Channel { get; }

        /// <summary>
        /// Channel.CrossSection creates a new ChannelSection on every read, so this object holds no
        /// state beyond its owning channel.
        /// </summary>
        internal ChannelSection(Channel channel)
        {
            Channel = channel;
        }

        public override string ToString()
        {
            // SectionType always fills this key, so the indexer cannot throw; the text is
            // "Undefined" when no section data exists.
            return "ChannelSection(Type = " + SectionType()[SectionTypeKey] + ")";
        }

        /// <summary>
        /// Returns the base offset of the cross section geometry.
        /// </summary>
        [NodeCategory("Query")]
        [MultiReturn(new[] { "X Offset", "Z Offset" })]
        public Dictionary<string, double> BaseOffset()
        {
            var offset = new Dictionary<string, double>();
            // Without a channel the dictionary stays empty, so neither "X Offset" nor "Z Offset"
            // is present in the result.
            if (MgdChannel != null)
            {
                offset["X Offset"] = MgdChannel.CrossSectionBaseOffset.X;
                // The base offset is 2D, and its Y is the vertical value in the section plane, so
                // it is reported as the Z offset, matching how Points places Y on the Z axis.
                offset["Z Offset"] = MgdChannel.CrossSectionBaseOffset.Y;
            }
            return offset;
        }

        /// <summary>
        /// Retrieves the geometric points defining the channel's cross section.
        /// </summary>
        [NodeCategory("Query")]
        public List<Point> Points([DefaultArgument("Autodesk.DesignScript.Geometry.CoordinateSystem.ByOrigin(0, 0, 0)")] PGeom.CoordinateSystem coordinateSystem, bool useBaseOffset = true)
        {
            ChannelDesignCrossSection channelDesignCrossSection = MgdChannel?.CrossSectionData;
            // Covers both a missing channel and a channel without cross-section data.
            if (channelDesignCrossSection == null)
            {
                return new List<Point>();
            }
            var pointList = new List<Point>();

            Point2dCollection mgdPointList = channelDesignCrossSection.Points;

            var xOffset = 0.0;
            var yOffset = 0.0;
            // Subtracting the base offset moves the reference point to the origin. For example,
            // section point (5, 2) with offset (1, 0.5) becomes (4, 0, 1.5) in the given
            // coordinate system.
            if (useBaseOffset)
            {
                xOffset = MgdChannel.CrossSectionBaseOffset.X;
                yOffset = MgdChannel.CrossSectionBaseOffset.Y;
            }
            foreach (Point2d point in mgdPointList)
            {
                // The section is laid out in the XZ plane of the supplied coordinate system.
                PGeom.Point adjustedP = Point.ByCartesianCoordinates(coordinateSystem, point.X - xOffset, 0, point.Y - yOffset);
                pointList.Add(adjustedP);
            }
            return pointList;
        }

        /// <summary>
        /// Returns the section parameters dynamically based on the current Section Type.
        /// </summary>
        [NodeCategory("Query")]
        public Dictionary<string, object> SectionParameters()
        {
            ChannelDesignCrossSection channelDesignCrossSection = MgdChannel?.CrossSectionData;
            // Only the trapezoidal, triangular and rectangular shapes expose parameters. Custom
            // sections and any other type fall through to an empty dictionary. Side is returned as
            // its enum name so it can be shown as text.
            return channelDesignCrossSection switch
            {
                null => new Dictionary<string, object>(),
                ChannelDesignCrossSectionTrapezoidal trapSection => new Dictionary<string, object>
                {
                    { "Bottom width", trapSection.BottomWidth },
                    { "Side slope", trapSection.SideSlope },
                    { "Depth", trapSection.Depth }
                },
                ChannelDesignCrossSectionTriangular triSection => new Dictionary<string, object>
                {
                    { "Height", triSection.Height },
                    { "Side slope", triSection.SideSlope },
                    { "Side", triSection.Side.ToString() }
                },
                ChannelDesignCrossSectionRectangular rectSection => new Dictionary<string, object>
                {
                    { "Width", rectSection.Width },
                    { "Height", rectSection.Height }
                },
                _ => new Dictionary<string, object>()
            };
        }

        /// <summary>
        /// The shape of the channel cross section.
        /// </summary>
        [NodeCategory("Query")]
        [MultiReturn(new[] { SectionTypeKey, SectionTypeDescriptionKey })]
        public Dictionary<String, String> SectionType()
        {
            // These defaults are returned unchanged when there is no channel, no section data, or
            // a type missing from the dictionary.
            Dictionary<String, String> ret = new()
            {
                { SectionTypeKey, "Undefined" },
                { SectionTypeDescriptionKey, "Undefined" }
            };
            CrossSectionType? crossSectionType = MgdChannel?.CrossSectionData?.CrossSectionType;

            // Example: a triangular section gives "Triangular" under Section Type and the
            // localized triangular text under Description.
            if (crossSectionType.HasValue && ChannelSectionTypeDictionary.TryGetValue(crossSectionType, out String value))
            {
                ret[SectionTypeKey] = crossSectionType.ToString();
                ret[SectionTypeDescriptionKey] = value;
            }

            return ret;
        }


        /// <summary>
        /// Sets the base offset (reference point) of the cross section geometry.
        /// The offset doesn't modify the cross section points. It adjust them.
        /// </summary>
        public ChannelSection SetBaseOffset(double offsetX, double offsetZ)
        {
            // The vertical offset is stored in the Point2d's Y, the same slot that BaseOffset
            // reads back as "Z Offset".
            var baseOffset = new Point2d(offsetX, offsetZ);
            Channel.DoWriteOperation(c => c.CrossSectionBaseOffset = baseOffset);
            return this;
        }

        /// <summary>
        /// Sets the geometric points defining the channel's cross section from the provided list of DesignScript points.
        /// </summary>
        public ChannelSection SetPoints(List<Point> points)
        {

            // Setting points always turns the section into a Custom one and discards any previous
            // shape parameters.
            ChannelDesignCrossSection channelDesignCrossSection = ChannelDesignCrossSectionFactory.CreateCrossSectionData(CrossSectionType.Custom);
            ChannelDesignCrossSectionCustom customSection = (ChannelDesignCrossSectionCustom)channelDesignCrossSection;

            if (points == null)
            {
                // A null list is passed to the section as null points rather than as an empty
                // collection.
                customSection.Points = null;
            }
            else
            {
                Point2dCollection point2dCollection = new Point2dCollection();
                foreach (Point point in points)
                {
                    // Each point's Y is ignored. With the default origin coordinate system and
                    // useBaseOffset false, Points returns the same X and Z values that were stored
                    // here.
                    point2dCollection.Add(new Point2d(point.X, point.Z));
                }
                customSection.Points = point2dCollection;
            }
            Channel.DoWriteOperation(c => c.CrossSectionData = customSection);
            return this;
        }
        /// <summary>
        /// Sets the cross-section geometry by importing points from an existing subassembly.
        /// </summary>
        public ChannelSection SetPointsFromSubassembly(Subassembly subassembly, string linkCode)
        {
            ChannelDesignCrossSection channelDesignCrossSection = ChannelDesignCrossSectionFactory.CreateCrossSectionData(CrossSectionType.Custom);
            ChannelDesignCrossSectionCustom customSection = (ChannelDesignCrossSectionCustom)channelDesignCrossSection;
            // The points are imported before the section is assigned, so the channel receives a
            // fully populated custom section.
            customSection.ImportPointsFromSubassembly(subassembly.InternalObjectId, linkCode);

            Channel.DoWriteOperation(c => c.CrossSectionData = customSection);
            return this;
        }

        /// <summary>
        /// Sets the cross section to a defined rectangular shape.
        /// </summary>
        public ChannelSection SetRectangular(double width, double height)
        {
            // A new section object is built rather than editing the existing one, so the previous
            // shape is replaced entirely.
            ChannelDesignCrossSection channelDesignCrossSection = ChannelDesignCrossSectionFactory.CreateCrossSectionData(CrossSectionType.Rectangular);
            ChannelDesignCrossSectionRectangular rectSection = (ChannelDesignCrossSectionRectangular)channelDesignCrossSection;

            rectSection.Width = width;
            rectSection.Height = height;
            Channel.DoWriteOperation(c => c.CrossSectionData = rectSection);
            return this;
        }

        /// <summary>
        /// Sets the cross section to a defined trapezoidal shape.
        /// </summary>
        /// <param name="bottomWidth">The width of the channel bottom ("B").</param>
        /// <param name="sideSlope">The side slope ("Z").</param>
        /// <param name="depth">The main cross section depth ("D").</param>
        public ChannelSection SetTrapezoidal(double bottomWidth, double sideSlope, double depth)
        {
            ChannelDesignCrossSection channelDesignCrossSection = ChannelDesignCrossSectionFactory.CreateCrossSectionData(CrossSectionType.Trapezoidal);
            ChannelDesignCrossSectionTrapezoidal trapSection = (ChannelDesignCrossSectionTrapezoidal)channelDesignCrossSection;

            trapSection.BottomWidth = bottomWidth;
            trapSection.SideSlope = sideSlope;
            trapSection.Depth = depth;
            // The assignment runs inside DoWriteOperation, which upgrades the channel to write
            // mode only for this call.
            Channel.DoWriteOperation(c => c.CrossSectionData = trapSection);
            return this;
        }

        /// <summary>
        /// Sets the cross section to a defined triangular shape.
        /// </summary>
        public ChannelSection SetTriangular(double height, double sideSlope, String side)
        {
            ChannelDesignCrossSection channelDesignCrossSection = ChannelDesignCrossSectionFactory.CreateCrossSectionData(CrossSectionType.Triangular);
            ChannelDesignCrossSectionTriangular triSection = (ChannelDesignCrossSectionTriangular)channelDesignCrossSection;

            triSection.Height = height;
            triSection.SideSlope = sideSlope;
            // The parse ignores case and also accepts a numeric string. An unknown name throws
            // before the channel is written, so a failed call leaves the channel's section
            // unchanged.
            triSection.Side = (CrossSectionTriangularSide)Enum.Parse(typeof(CrossSectionTriangularSide), side, true);
            Channel.DoWriteOperation(c => c.CrossSectionData = triSection);
            return this;
        }

    }
}
