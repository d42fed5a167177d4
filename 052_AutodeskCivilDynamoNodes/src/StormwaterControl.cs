using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.Civil.DatabaseServices;
using DesignScriptPolyCurve = Autodesk.DesignScript.Geometry.PolyCurve;
using DesignScriptPoint = Autodesk.DesignScript.Geometry.Point;
using DesignScriptGeometry = Autodesk.DesignScript.Geometry.Geometry;
using MgPoint3d = Autodesk.AutoCAD.Geometry.Point3d;
using MgPoint3dCollection = Autodesk.AutoCAD.Geometry.Point3dCollection;
using Utilities = Autodesk.AutoCAD.DynamoNodes.Utilities;
using System;

namespace Autodesk.Civil.DynamoNodes
{
    /// <summary>
    /// Base wrapper for stormwater controls. Members a subtype may lack throw
    /// NotImplementedException, and the message names the runtime type.
    /// </summary>
    public class StormwaterControl : CivilObject
    {
        internal StormwaterControl(DatabaseServices.StormWaterControl stormwaterControl, bool isDynamoOwned)
            : base(stormwaterControl, isDynamoOwned)
        {
        }

        /// <summary>
        /// The runtime type name is used in messages, so a call on a Pond reports "Pond" here.
        /// </summary>
        private string TypeName => GetType().Name;
        internal DatabaseServices.StormWaterControl MgdStormwaterControl => AcObject as DatabaseServices.StormWaterControl;

        public override string ToString() => $"StormwaterControl(Name = {Name})";

        /// <summary>
        /// The bottom infiltration rate for this Stormwater Control.
        /// </summary>
        public virtual double BottomInfiltrationRate
            => throw new NotImplementedException(string.Format(Resources.Resources.WARNING_PROPERTY_NOT_SUPPORTED,
                "Bottom infiltration rate", TypeName));

        /// <summary>
        /// The bottom elevation for this Stormwater Control.
        /// </summary>
        public double BottomElevation => MgdStormwaterControl.BottomElevation;

        /// <summary>
        /// The Boundary (also known as the pond's volume inflection contour) for this Stormwater Control.
        /// </summary>
        public virtual DesignScriptPolyCurve Boundary
            => throw new NotImplementedException(string.Format(Resources.Resources.WARNING_PROPERTY_NOT_SUPPORTED,
                "Boundary", TypeName));

        /// <summary>
        /// The depth for this Stormwater Control.
        /// </summary>
        public double Depth => MgdStormwaterControl.Depth;

        /// <summary>
        /// The freeboard for this Stormwater Control.
        /// </summary>
        public virtual double Freeboard
            => throw new NotImplementedException(string.Format(Resources.Resources.WARNING_PROPERTY_NOT_SUPPORTED,
                "Freeboard", TypeName));


        /// <summary>
        /// The safety factor for this Stormwater Control.
        /// </summary>
        public double SafetyFactor => MgdStormwaterControl.SafetyFactor;

        /// <summary>
        /// Set the bottom infiltration rate for this Stormwater Control.
        /// </summary>
        /// <param name="bottomInfiltrationRate">
        /// The bottom infiltration rate for this Stormwater Control.
        /// </param>
        public virtual StormwaterControl SetBottomInfiltrationRate(double bottomInfiltrationRate)
            => throw new NotImplementedException(string.Format(Resources.Resources.WARNING_PROPERTY_NOT_SUPPORTED,
                "Bottom infiltration rate", TypeName));

        /// <summary>
        /// Set the freeboard for this Stormwater Control.
        /// </summary>
        /// <param name="freeboard">
        /// The freeboard for this Stormwater Control.
        /// </param>
        public virtual StormwaterControl SetFreeboard(double freeboard)
            => throw new NotImplementedException(string.Format(Resources.Resources.WARNING_PROPERTY_NOT_SUPPORTED,
                "Freeboard", TypeName));

        /// <summary>
        /// Set the safety factor for this Stormwater Control.
        /// </summary>
        /// <param name="safetyFactor">
        /// The Storm Sewer Network design settings tell you how much design flow will be allocated downstream and how
        /// that flow will be allocated when flow will be split. The safety factor is a value you can use to artificially
        /// inflate the design flow for a pipe. A standard safety factor is 1.25, equivalent to adding an additional
        /// 25% to the design flow.
        /// </param>
        public StormwaterControl SetSafetyFactor(double safetyFactor)
        {
            // The value is passed through unchecked; 1.25 adds 25% to the design flow.
            return DoWriteOperation(swc => swc.SafetyFactor = safetyFactor);
        }

        /// <summary>
        /// Set the side infiltration rate for this Stormwater Control.
        /// </summary>
        /// <param name="sideInfiltrationRate">
        /// The infiltration rate along the pond's sides.
        /// </param>
        public StormwaterControl SetSideInfiltrationRate(double sideInfiltrationRate)
        {
            return DoWriteOperation(swc => swc.SideInfiltrationRate = sideInfiltrationRate);
        }

        /// <summary>
        /// The side infiltration rate for this Stormwater Control.
        /// </summary>
        public double SideInfiltrationRate => MgdStormwaterControl.SideInfiltrationRate;

        /// <summary>
        /// The Stage Storage Curve for this Stormwater Control.
        /// </summary>
        public StorageCurve StorageCurve => new StorageCurve(MgdStormwaterControl);

        /// <summary>
        /// The top elevation for this Stormwater Control.
        /// </summary>
        public double TopElevation => MgdStormwaterControl.TopElevation;

        /// <summary>
        /// Private to this class; Pond has its own copy typed for ponds. Write access is held only
        /// while the change runs and is not restored if the operation throws.
        /// </summary>
        private StormwaterControl DoWriteOperation(Action<DatabaseServices.StormWaterControl> operation)
        {
            MgdStormwaterControl.UpgradeOpen();
            operation(MgdStormwaterControl);
            MgdStormwaterControl.DowngradeOpen();
            return this;
        }
    }
}
