/*
 * Wraps a Civil cogo point database object as a Dynamo node type, exposing its coordinates,
 * styles, labels, user-defined properties and flags as read properties and chainable setter
 * methods. New points come from ByGeometry or ByBlockReference: each fills in a default document
 * and layer, then hands plain coordinates to CreateTracedCogoPoint. That method passes a create
 * delegate and an update delegate to the shared CommonConstruct helper. Instance members reach the
 * wrapped object through TheCogoPoint, and most setters upgrade it to write mode, assign,
 * downgrade it again and return the same wrapper so calls can be chained. Style, group and
 * user-defined property lookups open a DocumentContext and read related objects through its
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.Civil.DynamoNodes.Resources;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using DynamoServices;
using ACG = Autodesk.AutoCAD.Geometry;
using ADS = Autodesk.DesignScript.Geometry;

namespace Autodesk.Civil.DynamoNodes
{
    /// <summary>
    /// A cogo point.
    /// Most actions will perform a "DB-Upgrade" and so can only be invoked
    /// from a command – not directly from the dynamo file. For example,
    /// setting the SetEasting input to the value 225.0.
    /// </summary>
    [RegisterForTrace]
    public class CogoPoint : AutoCAD.DynamoNodes.Object
    {
        /// <summary>
        /// Typed view of the wrapped database object; the as cast gives null rather than throwing
        /// if the base object is of another type.
        /// </summary>
        internal Civil.DatabaseServices.CogoPoint TheCogoPoint
        {
            // Every property and setter below goes through this getter, so they all act on the
            // same open object.
            get { return this.AcObject as Civil.DatabaseServices.CogoPoint; }
        }

        /// <summary>COGO points creation.</summary>
        internal CogoPoint( Civil.DatabaseServices.CogoPoint cogoPoint, bool isDynamoOwned ) :
            base( cogoPoint, isDynamoOwned )
        {
        }

        /// <summary>
        /// Creates a cogo point.
        /// </summary>
        /// <param name="point">Geometry of type DesignScript.Point</param>
        /// <param name="layerName">Name of the layer (Optional, default = current layer)</param>
        /// <param name="document">Document (optional, default = current document)</param>
        /// <param name="name">Name of the point (optional)</param>
        /// <param name="rawDescription">Raw Description (optional)</param>
        /// <returns>CogoPoint</returns>
        public static CogoPoint ByGeometry( ADS.Point point, string layerName = "",
           [DefaultArgument( "null" )] AutoCAD.DynamoNodes.Document document = null,
           string name = "", string rawDescription = "" )
        {
            // A null document falls back to the current document, so the node works without an
            // explicit document input.
            if (document == null)
                document = AutoCAD.DynamoNodes.Document.Current;

            // If no layer specified use default current layer.
            if (string.IsNullOrWhiteSpace( layerName ))
                layerName = Autodesk.AutoCAD.DynamoNodes.AutoCADUtility.GetCtxCurrentLayer();

            // Any Z at or below -999999 is replaced by -1e+20 before creation. For example, Z =
            // 12.5 passes through unchanged, while Z = -1000000 becomes -1e+20.
            double z = point.Z > -999999 ? point.Z : -1e+20;

            // Only plain X, Y, Z doubles cross into the shared creation path, so ByGeometry and
            // ByBlockReference build points the same way.
            return CreateTracedCogoPoint( point.X, point.Y, z, document, layerName, name, rawDescription );
        }

        /// <summary>
        /// Rebuilds a DesignScript point from the stored location each time Dynamo asks for
        /// geometry, so later moves of the point are reflected.
        /// </summary>
        protected override ADS.Geometry DoExportGeometry()
        {
            // Copies X, Y and Z one by one into a new DesignScript point rather than converting
            // the database point object directly.
            return Autodesk.DesignScript.Geometry.Point.ByCoordinates(
                this.TheCogoPoint.Location.X, this.TheCogoPoint.Location.Y, this.TheCogoPoint.Location.Z );
        }
        // traced point
        public static CogoPoint ByBlockReference(
          Autodesk.AutoCAD.DynamoNodes.BlockReference blockReference, string layerName = "",
         [DefaultArgument( "null" )] AutoCAD.DynamoNodes.Document document = null,
         string name = "", string rawDescription = "" )
        {
            // A missing block reference is rejected up front with a localized message, before any
            // document or layer defaults are resolved.
            if (blockReference == null)
                throw new ArgumentNullException( Civil.DynamoNodes.Resources.Resources.EXCEPTION_MESSAGE_NULL_BLOCK );

            // Same document and layer defaults as ByGeometry.
            if (document == null)
                document = Autodesk.AutoCAD.DynamoNodes.Document.Current;

            // If no layer specified use default current layer.
            if (string.IsNullOrWhiteSpace( layerName ))
                layerName = Autodesk.AutoCAD.DynamoNodes.AutoCADUtility.GetCtxCurrentLayer();

            // The wrapper's inner object may not be a block reference; the as cast yields null in
            // that case instead of throwing.
            var blkref = blockReference.InternalDBObject as AutoCAD.DatabaseServices.BlockReference;

            // The block's insertion position is used as is, without the low-Z replacement applied
            // in ByGeometry.
            if (blkref != null)
                return CreateTracedCogoPoint(
                    blkref.Position.X, blkref.Position.Y, blkref.Position.Z,
                    document, layerName, name, rawDescription );

            // When the inner object is not a block reference, no point is created and the node
            // outputs null.
            return null;
        }


        /// <summary>
        /// Shared creator for both factories; returns the wrapper built by CommonConstruct from the
        /// two delegates passed below.
        /// </summary>
        static CogoPoint CreateTracedCogoPoint(
          double x, double y, double z, AutoCAD.DynamoNodes.Document document, string layer, string name, string rawDescription )
        {
            // The first delegate creates a new point; the second receives the point and an
            // existing flag and updates it in place.
            var cogoPoint = CommonConstruct<CogoPoint, Civil.DatabaseServices.CogoPoint>(
                layer, document,
                (ctx) =>
                {
                    // Adds the point to the drawing's cogo point collection and returns its
                    // ObjectId.
                    ObjectId cogopoint = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument( document.AcDocument.Database ).CogoPoints.Add
                    ( new ACG.Point3d( x, y, z ), true );

                    // An invalid id means the add produced nothing, and the delegate returns null
                    // instead of opening an object.
                    if (cogopoint.IsValid)
                    {
                        // Opened for write inside the context's transaction so the name and
                        // description can be assigned at once.
                        var aeccCogoPoint = ctx.Transaction.GetObject( cogopoint, OpenMode.ForWrite )
                            as Civil.DatabaseServices.CogoPoint;

                        // Only null skips the assignment; the empty-string defaults of the
                        // factories are still written.
                        if (name != null)
                            aeccCogoPoint.PointName = name;

                        if (rawDescription != null)
                            aeccCogoPoint.RawDescription = rawDescription;

                        // The opened point is handed back to CommonConstruct for wrapping.
                        return aeccCogoPoint;
                    }
                    else
                        return null;
                },
                (ctx, aeccCogoPoint, existing) =>
                {
                    // Only when the flag is true are coordinates pushed onto the point; otherwise
                    // the delegate changes nothing.
                    if (existing)
                    {
                        // X maps to Easting, Y to Northing and Z to Elevation, matching the
                        // Point3d built in the create delegate.
                        aeccCogoPoint.Easting = x;
                        aeccCogoPoint.Northing = y;
                        aeccCogoPoint.Elevation = z;

                        // Name and description are reapplied with the same null rule as at
                        // creation.
                        if (name != null)
                            aeccCogoPoint.PointName = name;

                        if (rawDescription != null)
                            aeccCogoPoint.RawDescription = rawDescription;
                    }

                    // The update delegate returns true on every path.
                    return true;
                } );

            return cogoPoint;
        }

        /// <summary>
        /// Builds a T through reflection by calling its non-public instance constructor with args.
        /// Used where a wrapper type has only an internal constructor, as with the point group
        /// wrapper below.
        /// </summary>
        private static T CreateInstance<T>(params object[] args)
        {
            var type = typeof( T );
            // BindingFlags.NonPublic together with Instance lets internal constructors match; the
            // false argument makes the type-name lookup case-sensitive.
            var instance = type.Assembly.CreateInstance(
                type.FullName, false,
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                null, args, null, null );
            return (T) instance;
        }

        #region Public Properties

        public string Style
        {
            get
            {
                // Result when the point has no style id, or when the id does not resolve to a
                // PointStyle.
                string value = "<default>";
                using (DocumentContext ctx = new DocumentContext( this.TheCogoPoint.Database ))
                {
                    if (TheCogoPoint.StyleId == ObjectId.Null)
                        return value;

                    // The pattern match covers both a null object and one of another type; either
                    // case logs a warning and keeps "<default>".
                    if (ctx.Transaction.GetObject( TheCogoPoint.StyleId, OpenMode.ForRead ) is PointStyle pointStyle)
                        value = pointStyle.Name;
                    else
                        LogWarningMessageEvents.OnLogWarningMessage( Resources.Resources.WARNING_MESSAGE_NULL_STYLE );
                }
                return value;
            }
        }

        public string LabelStyle
        {
            get
            {
                // Same fallback as Style: a null label style id gives "<default>".
                string value = "<default>";
                using (DocumentContext ctx = new DocumentContext( this.TheCogoPoint.Database ))
                {
                    if (TheCogoPoint.LabelStyleId == ObjectId.Null)
                        return value;

                    // The label style is read inside its own using block within the outer context.
                    using (var labelStyle = (LabelStyle) ctx.Transaction.GetObject( TheCogoPoint.LabelStyleId, OpenMode.ForRead ))
                    {
                        if (labelStyle != null)
                            value = labelStyle.Name;
                        else
                            LogWarningMessageEvents.OnLogWarningMessage( Resources.Resources.WARNING_MESSAGE_NULL_STYLE );
                    }
                }
                return value;
            }
        }

        /// <summary>
        /// Accepts empty or "&lt;default&gt;" (any case) to clear the style, or the name of an
        /// existing point style; any other name throws.
        /// </summary>
        public CogoPoint SetStyle(string styleName)
        {
            // The point is upgraded before the name is checked, so the StyleId assignment below
            // happens in write mode.
            this.TheCogoPoint.UpgradeOpen();
            var styles = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument( TheCogoPoint.Database ).Styles;
            if ((string.IsNullOrEmpty( styleName ) || styleName.Equals( "<default>", StringComparison.OrdinalIgnoreCase )))
            {
                // A null style id is what the Style getter reports as "<default>".
                this.TheCogoPoint.StyleId = ObjectId.Null;
            }
            else if (styles.PointStyles.Contains( styleName ))
            {
                // Point styles are looked up by name in the drawing's style collection and their
                // id is stored on the point.
                this.TheCogoPoint.StyleId = styles.PointStyles[styleName];
            }
            else
            {
                throw new InvalidOperationException( string.Format( Resources.Resources.Style_0_not_found, styleName ) );
            }
            this.TheCogoPoint.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Same rules as SetStyle, but for point label styles, and the name lookup runs inside a
        /// DocumentContext.
        /// </summary>
        public CogoPoint SetLabelStyle(string labelStyleName)
        {
            using (DocumentContext ctx = new DocumentContext( this.TheCogoPoint.Database ))
            {
                var styles = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument( TheCogoPoint.Database ).Styles;
                // Clearing skips the name lookup and returns right after downgrading.
                if (string.IsNullOrEmpty( labelStyleName ) || labelStyleName.Equals( "<default>", StringComparison.OrdinalIgnoreCase ))
                {
                    this.TheCogoPoint.UpgradeOpen();
                    this.TheCogoPoint.LabelStyleId = ObjectId.Null;
                    this.TheCogoPoint.DowngradeOpen();
                    return this;
                }

                var headLabelCollection = styles.LabelStyles.PointLabelStyles.LabelStyles;
                // The helper resolves the name against the point label style collection and
                // returns ObjectId.Null when no match is found.
                ObjectId id = Civil3DUtility.GetLabelStyleByName
                    ( ctx, headLabelCollection, labelStyleName );
                if (id == ObjectId.Null)
                {
                    throw new InvalidOperationException( string.Format( Resources.Resources.Style_0_not_found, labelStyleName ) );
                }

                // Write mode is taken only after the lookup succeeds, so a missing name throws
                // while the point is still in read mode.
                this.TheCogoPoint.UpgradeOpen();
                this.TheCogoPoint.LabelStyleId = id;
                this.TheCogoPoint.DowngradeOpen();
                return this;
            }
        }

        /// <summary>
        /// Returns null whenever the group cannot be opened or wrapped, because every exception on
        /// this path is caught and discarded.
        /// </summary>
        public CogoPointGroup PrimaryPointGroup
        {
            get
            {
                CogoPointGroup primaryGroup = null;
                try
                {
                    using (DocumentContext ctx = new DocumentContext( this.TheCogoPoint.Database ))
                    {
                        TheCogoPoint.UpgradeOpen();
                        // The as cast leaves primaryWrapper null if the id resolves to something
                        // other than a PointGroup.
                        var primaryWrapper = ctx.Transaction.GetObject( TheCogoPoint.PrimaryPointGroupId, OpenMode.ForRead ) as PointGroup;

                        // Creates a proxy based on the wrapper type creation.  Any
                        // errors that might occur during the creation are ignored.
                        try
                        {
                            // CogoPointGroup is built with its non-public constructor, passing the
                            // group and false as the two constructor arguments.
                            primaryGroup = CreateInstance<CogoPointGroup>( primaryWrapper, false );
                        }
                        catch
                        {
                        }
                        // Reached only when no exception was thrown above.
                        TheCogoPoint.DowngradeOpen();
                    }
                }
                catch
                {
                }
                return primaryGroup;
            }
        }

        /// <summary>
        /// The two output port names must match the dictionary keys added below.
        /// </summary>
        [MultiReturn( new[] { "COGO Point", "New Number" } )]
        public Dictionary<string, object> Renumber(uint number)
        {
            // Returns the point itself and the number the database assigned, both under the names
            // declared in MultiReturn.
            Dictionary<string, object> dict = new Dictionary<string, object>();

            this.TheCogoPoint.UpgradeOpen();
            // The returned number comes from the database call, and the uint argument is widened
            // to long.
            long newNumber = this.TheCogoPoint.Renumber( number );
            this.TheCogoPoint.DowngradeOpen();
            dict.Add( "COGO Point", this );
            dict.Add( "New Number", newNumber );

            return dict;
        }

        /// <summary>
        /// Maps each point user-defined property classification name to a dictionary of property
        /// name and current value for this point. For example, a classification "Survey" with
        /// properties "Crew" and "Checked" gives {"Survey": {"Crew": value, "Checked": value}}.
        /// </summary>
        public Dictionary<string, Dictionary<string, object>> UserDefinedProperties
        {
            get
            {
                var classes = new Dictionary<string, Dictionary<string, object>>();
                using (DocumentContext ctx = new DocumentContext( base.AcDatabase ))
                {
                    var civilDocument = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument( ctx.Document.Database );
                    // Every classification in the drawing is listed, including ones whose
                    // properties return null for this point.
                    foreach (UDPClassification classification in civilDocument.PointUDPClassifications)
                    {
                        var dict = new Dictionary<string, object>();
                        foreach (UDP property in classification.UDPs)
                        {
                            // Null entries in a classification's property list are skipped.
                            if (property != null)
                            {
                                // Each value is fetched by name, which opens its own
                                // DocumentContext per property.
                                object val = GetUserDefinedPropertyValueByName
                                    ( this.TheCogoPoint, classification.Name, property.Name );
                                dict.Add( property.Name, val );
                            }
                        }
                        classes.Add( classification.Name, dict );
                    }
                    return classes;
                }
            }
        }

        /// <summary>
        /// Returns null when the classification or property is not found, or when the property is
        /// of a type not handled below; otherwise returns the value converted by its type.
        /// </summary>
        static object GetUserDefinedPropertyValueByName(Civil.DatabaseServices.CogoPoint pt, string classification, string property)
        {
            using (DocumentContext ctx = new DocumentContext( pt.Database ))
            {
                Autodesk.Civil.ApplicationServices.CivilDocument civilDocument = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument( ctx.Document.Database );
                // The classification must exist before the property list is searched.
                if (civilDocument.PointUDPClassifications.Contains( classification ) == false)
                    return null;

                // Finds the property that matches both classification and name, so equal property
                // names in different classifications stay separate.
                var udp = civilDocument.PointUDPs.FirstOrDefault(
                    x => x.ClassificationName == classification && x.Name == property );
                if (udp == null)
                    return null;

                // The type checks run in a fixed order: boolean, double, enumeration, integer,
                // string.
                var udpBool = udp as UDPBoolean;
                if (udpBool != null)
                {
                    return pt.GetUDPValue( udpBool );
                }
                var udpAngle = udp as UDPDouble;
                if (udpAngle != null)
                {
                    switch (udpAngle.DataType)
                    {
                    case AttributeTypeInfoDoubleDataType.Angle:
                    case AttributeTypeInfoDoubleDataType.MtoE_Direction:
                    case AttributeTypeInfoDoubleDataType.GeodeticAzimuth:
                    case AttributeTypeInfoDoubleDataType.Bearing:
                    case AttributeTypeInfoDoubleDataType.Azimuth:
                        // These double kinds are stored in radians and returned in degrees.
                        return pt.GetUDPValue( udpAngle ).ToDeg();
                    // Slopes and decimal grades are scaled to percent; for example, a stored 0.025
                    // is returned as 2.5.
                    case AttributeTypeInfoDoubleDataType.Slope:
                    case AttributeTypeInfoDoubleDataType.GradeDecimal:
                        return pt.GetUDPValue( udpAngle ) * 100.0;
                    // Other double kinds, such as distances, are returned unchanged.
                    default:
                        return pt.GetUDPValue( udpAngle );
                    }
                }
                var udpEnum = udp as UDPEnumeration;
                if (udpEnum != null)
                {
                    return pt.GetUDPValue( udpEnum );
                }
                var udpInteger = udp as UDPInteger;
                if (udpInteger != null)
                {
                    return pt.GetUDPValue( udpInteger );
                }
                var udpString = udp as UDPString;
                if (udpString != null)
                {
                    return pt.GetUDPValue( udpString );
                }

                return null;
            }
        }

        /// <summary>
        /// Applies the drawing's description key rules to this point while it is open for write.
        /// </summary>
        public CogoPoint ApplyDescriptionKeys()
        {
            this.TheCogoPoint.UpgradeOpen();
            this.TheCogoPoint.ApplyDescriptionKeys();
            this.TheCogoPoint.DowngradeOpen();
            return this;
        }

        public double Convergence
        {
            get
            {
                return this.TheCogoPoint.Convergence;
            }
        }

        public double Easting
        {
            get
            {
                return this.TheCogoPoint.Easting;
            }
        }

        public CogoPoint SetEasting(double easting)
        {
            this.TheCogoPoint.UpgradeOpen();
            this.TheCogoPoint.Easting = easting;
            this.TheCogoPoint.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// A NaN elevation is reported as null, so Dynamo sees a missing value rather than NaN.
        /// </summary>
        public double? Elevation
        {
            get
            {
                if (double.IsNaN( this.TheCogoPoint.Elevation ))
                    return null;
                return this.TheCogoPoint.Elevation;
            }
        }

        /// <summary>
        /// Reverse of the getter: a null elevation is stored as NaN, so a round trip through
        /// Elevation keeps the point without elevation.
        /// </summary>
        public CogoPoint SetElevation(double? elevation)
        {
            this.TheCogoPoint.UpgradeOpen();
            this.TheCogoPoint.Elevation = elevation ?? Double.NaN;
            this.TheCogoPoint.DowngradeOpen();
            return this;
        }

        public string FullDescription
        {
            get
            {
                return TheCogoPoint.FullDescription;
            }
        }

        public double GridEasting
        {
            get
            {
                return this.TheCogoPoint.GridEasting;
            }
        }
        public CogoPoint SetGridEasting(double gridEasting)
        {
            this.TheCogoPoint.UpgradeOpen();
            this.TheCogoPoint.GridEasting = gridEasting;
            this.TheCogoPoint.DowngradeOpen();
            return this;
        }

        public double GridNorthing
        {
            get
            {
                return this.TheCogoPoint.GridNorthing;
            }
        }
        public CogoPoint SetGridNorthing(double gridNorthing)
        {
            this.TheCogoPoint.UpgradeOpen();
            this.TheCogoPoint.GridNorthing = gridNorthing;
            this.TheCogoPoint.DowngradeOpen();
            return this;
        }

        public bool IsSurveyPoint
        {
            get
            {
                return this.TheCogoPoint.IsSurveyPoint;
            }
        }

        /// <summary>
        /// ToDyn turns the stored label point into a DesignScript point.
        /// </summary>
        public Autodesk.DesignScript.Geometry.Point LabelLocation
        {
            get
            {
                return this.TheCogoPoint.LabelLocation.ToDyn();
            }
        }

        /// <summary>
        /// The label location is reset first, then the new position is assigned.
        /// RecordGraphicsModified(true) marks the object's graphics as changed so the display is
        /// regenerated.
        /// </summary>
        public CogoPoint SetLabelLocation(Autodesk.DesignScript.Geometry.Point labelLocation)
        {
            this.TheCogoPoint.UpgradeOpen();
            this.TheCogoPoint.ResetLabelLocation();
            this.TheCogoPoint.LabelLocation = labelLocation.ToAc();
            this.TheCogoPoint.RecordGraphicsModified( true );
            this.TheCogoPoint.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Angles are stored in radians but shown in degrees; for example, a stored 1.5708 is read
        /// as about 90.
        /// </summary>
        public double LabelRotation
        {
            get
            {
                return this.TheCogoPoint.LabelRotation.ToDeg();
            }
        }
        /// <summary>
        /// The input is in degrees and is converted to radians for storage; for example, 90 is
        /// stored as about 1.5708.
        /// </summary>
        public CogoPoint SetLabelRotation(double labelRotation)
        {
            this.TheCogoPoint.UpgradeOpen();
            this.TheCogoPoint.LabelRotation = labelRotation.ToRad();
            this.TheCogoPoint.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Latitude, longitude and marker rotation below use the same degree and radian conversion
        /// as LabelRotation.
        /// </summary>
        public double Latitude
        {
            get
            {
                return this.TheCogoPoint.Latitude.ToDeg();
            }
        }
        public CogoPoint SetLatitude(double latitude)
        {
            this.TheCogoPoint.UpgradeOpen();
            this.TheCogoPoint.Latitude = latitude.ToRad();
            this.TheCogoPoint.DowngradeOpen();
            return this;
        }

        public double Longitude
        {
            get
            {
                return this.TheCogoPoint.Longitude.ToDeg();
            }
        }
        public CogoPoint SetLongitude(double longitude)
        {
            this.TheCogoPoint.UpgradeOpen();
            this.TheCogoPoint.Longitude = longitude.ToRad();
            this.TheCogoPoint.DowngradeOpen();
            return this;
        }

        public double MarkerRotation
        {
            get
            {
                return this.TheCogoPoint.MarkerRotation.ToDeg();
            }
        }

        public CogoPoint SetMarkerRotation(double markerRotation)
        {
            this.TheCogoPoint.UpgradeOpen();
            this.TheCogoPoint.MarkerRotation = markerRotation.ToRad();
            this.TheCogoPoint.DowngradeOpen();
            return this;
        }

        public double Northing
        {
            get
            {
                return this.TheCogoPoint.Northing;
            }
        }

        public CogoPoint SetNorthing(double northing)
        {
            this.TheCogoPoint.UpgradeOpen();
            this.TheCogoPoint.Northing = northing;
            this.TheCogoPoint.DowngradeOpen();
            return this;
        }

        public string Name
        {
            get
            {
                return this.TheCogoPoint.PointName;
            }
        }
        /// <summary>
        /// Names are compared without regard to case, so "PT1" and "pt1" count as the same. An
        /// unchanged name returns at once, and a name already held by another point throws.
        /// </summary>
        public CogoPoint SetName(string name)
        {
            // This early return also keeps the point from finding itself as a duplicate in the
            // scan below.
            if (string.Equals( this.TheCogoPoint.PointName, name, StringComparison.InvariantCultureIgnoreCase ))
                return this;

            using (DocumentContext ctx = new DocumentContext( this.TheCogoPoint.Database ))
            {
                // Make sure the name is unique.
                foreach (ObjectId id in Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument( this.TheCogoPoint.Database ).CogoPoints)
                {
                    // The scan opens every cogo point in the drawing for read, so its cost grows
                    // with the number of points.
                    var otherPoint = ctx.Transaction.GetObject( id, OpenMode.ForRead ) as Civil.DatabaseServices.CogoPoint;
                    if (otherPoint != null)
                    {
                        if (string.Equals( otherPoint.PointName, name, StringComparison.InvariantCultureIgnoreCase ))
                        {
                            throw new InvalidOperationException
                                ("The name '" + name + "' is used.");
                        }
                    }
                }

                // Write mode is taken only after the whole scan has passed.
                this.TheCogoPoint.UpgradeOpen();
                this.TheCogoPoint.PointName = name;
                this.TheCogoPoint.DowngradeOpen();
                return this;
            }
        }

        /// <summary>
        /// Read-only here; renumbering goes through Renumber.
        /// </summary>
        public uint Number
        {
            get
            {
                return this.TheCogoPoint.PointNumber;
            }
        }

        public string RawDescription
        {
            get
            {
                return this.TheCogoPoint.RawDescription;
            }
        }
        public CogoPoint SetRawDescription(string rawDescription)
        {
            this.TheCogoPoint.UpgradeOpen();
            this.TheCogoPoint.RawDescription = rawDescription;
            this.TheCogoPoint.DowngradeOpen();
            return this;
        }

        public CogoPoint ResetLabel()
        {
            this.TheCogoPoint.UpgradeOpen();
            this.TheCogoPoint.ResetLabel();
            this.TheCogoPoint.DowngradeOpen();
            return this;
        }

        public double ScaleXY
        {
            get
            {
                return this.TheCogoPoint.ScaleXY;
            }
        }

        public CogoPoint SetScaleXY(double scaleXY)
        {
            this.TheCogoPoint.UpgradeOpen();
            this.TheCogoPoint.ScaleXY = scaleXY;
            this.TheCogoPoint.DowngradeOpen();
            return this;
        }

        public double ScaleZ
        {
            get
            {
                return this.TheCogoPoint.ScaleZ;
            }
        }

        public CogoPoint SetScaleZ(double scaleZ)
        {
            this.TheCogoPoint.UpgradeOpen();
            this.TheCogoPoint.ScaleZ = scaleZ;
            this.TheCogoPoint.DowngradeOpen();
            return this;
        }

        public string DescriptionFormat
        {
            get
            {
                return this.TheCogoPoint.DescriptionFormat;
            }
        }

        public bool IsCheckedOut
        {
            get
            {
                return this.TheCogoPoint.IsCheckedOut;
            }
        }

        public bool IsLocked
        {
            get
            {
                return this.TheCogoPoint.IsLocked;
            }
        }

        public bool IsMovable
        {
            get
            {
                return this.TheCogoPoint.IsMovable;
            }
        }

        public bool IsProjectPoint
        {
            get
            {
                return this.TheCogoPoint.IsProjectPoint;
            }
        }

        /// <summary>
        /// Any exception from reading the version is swallowed, and 0 is returned instead.
        /// </summary>
        public int ProjectVersion
        {
            get
            {
                try
                {
                    return this.TheCogoPoint.ProjectVersion;
                }
                catch
                {
                }
                return 0;
            }
        }

        public CogoPoint SetDescriptionFormat(string descriptionFormat)
        {
            this.TheCogoPoint.UpgradeOpen();
            this.TheCogoPoint.DescriptionFormat = descriptionFormat;
            this.TheCogoPoint.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Writes the lock flag directly; the matching getter is IsLocked.
        /// </summary>
        public CogoPoint SetLocked(bool locked)
        {
            this.TheCogoPoint.UpgradeOpen();
            this.TheCogoPoint.IsLocked = locked;
            this.TheCogoPoint.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Shows the name when one is set and the number otherwise; for example, "CogoPoint(Raw
        /// Description = MH, Number = 12)".
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrEmpty( this.TheCogoPoint.PointName ))
                return "CogoPoint(Raw Description = " + this.TheCogoPoint.RawDescription +
                  ", Number = " + this.TheCogoPoint.PointNumber + ")";
            else
                return "CogoPoint(Raw Description = " + this.TheCogoPoint.RawDescription +
                  ", Name = " + this.TheCogoPoint.PointName + ")";
        }
        #endregion
    }
}
