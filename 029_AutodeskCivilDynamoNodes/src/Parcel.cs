/*
 * Wraps a Civil 3D parcel so it can be used as a Dynamo node, and reads its user-defined property
 * values. Getters read straight from the wrapped parcel. Each setter opens the parcel for write,
 * assigns the value, returns it to read mode, and then returns the same wrapper so calls can be
 * chained. UserDefinedProperties walks every parcel classification in the drawing's Civil document
 * and asks GetUserDefinedPropertyValueByName for each property. That method finds the property
 * definition and reads the value according to its subtype, rescaling some double types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DynamoApp.Services;
using AcParcel = Autodesk.Civil.DatabaseServices.Parcel;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using Point = Autodesk.DesignScript.Geometry.Point;

#nullable enable
namespace Autodesk.Civil.DynamoNodes
{
    public class Parcel : CivilObject
    {
        /// <summary>
        /// The `as` cast gives null when the wrapped object is not a Civil parcel, so every member
        /// below assumes a parcel was passed to the constructor.
        /// </summary>
        internal AcParcel TheParcel => AcObject as AcParcel;

        internal Parcel(AcParcel Parcel, bool isDynamoOwned) : base(Parcel, isDynamoOwned)
        {
        }

        public int Number => TheParcel.Number;

        /// <summary>
        /// UpgradeOpen lets the assignment write to the object, and DowngradeOpen returns it to
        /// read mode afterwards; the other setters in this class follow the same order.
        /// </summary>
        public Parcel SetNumber(int number)
        {
            TheParcel.UpgradeOpen();
            TheParcel.Number = number;
            TheParcel.DowngradeOpen();
            return this;
        }

        public string Address => TheParcel.Address;

        public Parcel SetAddress(string address)
        {
            TheParcel.UpgradeOpen();
            TheParcel.Address = address;
            TheParcel.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Converts the Civil point into a Dynamo point with ToDyn; SetAreaLocation converts back
        /// with ToAc.
        /// </summary>
        public Point AreaLocation => TheParcel.AreaLocation.ToDyn();

        public Parcel SetAreaLocation(Point areaLocation)
        {
            TheParcel.UpgradeOpen();
            TheParcel.AreaLocation = areaLocation.ToAc();
            TheParcel.DowngradeOpen();
            return this;
        }

        public Point AreaSelectionLabelLocation => TheParcel.AreaSelectionLabelLocation.ToDyn();

        public bool IsAreaSelectionLabelPinned => TheParcel.IsAreaSelectionLabelPinned;

        public int TaxID => TheParcel.TaxId;

        public Parcel SetTaxID(int taxId)
        {
            TheParcel.UpgradeOpen();
            TheParcel.TaxId = taxId;
            TheParcel.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Resets the area selection label through the same upgrade, call and downgrade sequence as
        /// the setters.
        /// </summary>
        public Parcel ResetAreaSelectionLabel()
        {
            TheParcel.UpgradeOpen();
            TheParcel.ResetAreaSelectionLabel();
            TheParcel.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Builds a map from classification name to a map of property name to value, covering every
        /// classification listed on the Civil document, including ones whose value lookups return
        /// null. Dictionary.Add throws if two classifications, or two properties in one
        /// classification, share a name.
        /// </summary>
        public Dictionary<string, Dictionary<string, object>> UserDefinedProperties
        {
            get
            {
                var classifications = new Dictionary<string, Dictionary<string, object>>();
                using (var ctx = new DocumentContext(AcDatabase))
                {
                    var civilDoc = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(ctx.Document.Database);
            
                    foreach (UDPClassification parcelUdpClassification in civilDoc.ParcelUDPClassifications)
                    {
                        var classificationProperties = new Dictionary<string, object>();
                        foreach (UDP udp in parcelUdpClassification.UDPs)
                        {
                            // Null entries in a classification's property collection are skipped,
                            // so they never become keys.
                            if (udp is null) continue;
                            object value = GetUserDefinedPropertyValueByName(TheParcel,
                                parcelUdpClassification.Name, udp.Name);
                            // Each lookup opens its own DocumentContext inside the one held by
                            // this getter.
                            classificationProperties.Add(udp.Name, value);
                        }
                        classifications.Add(parcelUdpClassification.Name,classificationProperties);
                    }
                    return classifications;
                }
            }
        }

        /// <summary>
        /// Hidden from the Dynamo library. Returns null when the classification name is not on the
        /// Civil document, when no property matches both names, or when the property is not one of
        /// the handled subtypes.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public static object GetUserDefinedPropertyValueByName(AcParcel parcel,
            string classification, string property)
        {
            object val;
            using (var ctx = new DocumentContext(parcel.Database))
            {
                var civilDoc = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(ctx.Document.Database);
                if (!civilDoc.ParcelUDPClassifications.Contains(classification))
                {
                    return null;
                }

                // Matching on the classification as well as the name picks the property from the
                // requested classification when several classifications use the same property
                // name.
                UDP parcelUDP =
                    civilDoc.ParcelUDPs.FirstOrDefault(x =>
                        x.ClassificationName == classification && x.Name == property);
                if (parcelUDP is null) return null;

                // Type patterns pick the typed GetUDPValue overload for each property subtype; the
                // result is boxed into `val`.
                switch (parcelUDP)
                {
                    case UDPBoolean u:
                        val = parcel.GetUDPValue((UDPBoolean)parcelUDP);
                        break;
                    case UDPDouble u:
                        switch (u.DataType)
                        {
                            // Angular double types are passed through ToDeg before they are
                            // returned.
                            case AttributeTypeInfoDoubleDataType.Angle:
                            case AttributeTypeInfoDoubleDataType.Azimuth:
                            case AttributeTypeInfoDoubleDataType.Bearing:
                            case AttributeTypeInfoDoubleDataType.DirectionAngle:
                            case AttributeTypeInfoDoubleDataType.RightOfWayAngle:
                            case AttributeTypeInfoDoubleDataType.Rotation:
                                val = parcel.GetUDPValue(u).ToDeg();
                                break;
                            // Grade types are multiplied by 100, so a stored 0.025 comes back as
                            // 2.5.
                            case AttributeTypeInfoDoubleDataType.GradeAngle:
                            case AttributeTypeInfoDoubleDataType.GradeSlope:
                                val = parcel.GetUDPValue(u) * 100;
                                break;
                            // All other double types are returned exactly as read.
                            default:
                                val = parcel.GetUDPValue((UDPDouble)parcelUDP);
                                break;
                        }

                        break;
                    case UDPEnumeration u:
                        val = parcel.GetUDPValue((UDPEnumeration)parcelUDP);
                        break;
                    case UDPInteger u:
                        val = parcel.GetUDPValue((UDPInteger)parcelUDP);
                        break;
                    case UDPString u:
                        val = parcel.GetUDPValue((UDPString)parcelUDP);
                        break;
                    // An unhandled property subtype yields null, the same result as a missing
                    // property.
                    default: 
                        val=null;
                        break;
                }
            }
            return val;
        }


        /// <summary>
        /// Set the area selection label location for this parcel to the supplied value. 
        /// </summary>
        public Parcel SetAreaSelectionLabelLocation(Point areaSelectionLabelLocation)
        {
            // Uses the same write, assign and downgrade order as the other setters, converting the
            // Dynamo point with ToAc.
            TheParcel.UpgradeOpen();
            TheParcel.AreaSelectionLabelLocation = areaSelectionLabelLocation.ToAc();
            TheParcel.DowngradeOpen();
            return this;
        }
        
        /// <summary>
        /// Set whether this parcel's area selection label is pinned
        /// </summary>
        public Parcel SetAreaSelectionLabelPinned(bool areaSelectionLabelPinned)
        {
            TheParcel.UpgradeOpen();
            TheParcel.IsAreaSelectionLabelPinned = areaSelectionLabelPinned;
            TheParcel.DowngradeOpen();
            return this;
        }

        public override string ToString()
        {
            // Name comes from the base class; Number is read from the parcel each time the string
            // is built.
            return $"Parcel(Name = {Name}, Number = {Number})";
        }
    }
}
