/*
 * String constants for the rehab code: marker words such as Overlay, Crown and EOV, the stock
 * subassembly library file name, the full type names of six overlay subassemblies, and the
 * parameter keys read from them. Many parameter keys come in a base form plus Left and Right
 * forms.
 */
using System;

namespace Autodesk.Civil.BrileTra
{
    public class SAConstStrings
    {
        /// <summary>
        /// C3D的显示LaneSlopeLayout为Overlay,对应参数也带Overlay,故只能重定义
        /// </summary>
        public const string OVERLAY = "Overlay";

        /// <summary>
        /// 因为Overlay 对应参数也有带Datum的,故需重定义此处
        /// </summary>
        public const string DATUM = "Datum";

        /// <summary>
        /// Lowercase spellings of the level, mill and overlay codes.
        /// </summary>
        public const string CODELevelToLower = "level";
        public const string CODEMillToLower = "mill";
        public const string CODEOverlayToLower = "overlay";

        /// <summary>
        /// 因ActionShowByCodeName有用到，需保留此字符串
        /// </summary>
        public const string EOV_Overlay = "EOV_Overlay";

        /// <summary>
        /// 因ActionShowByCodeName有用到，需保留此字符串
        /// </summary>
        public const string Crown_Overlay = "Crown_Overlay";

        /// <summary>
        /// Library file name only, without a folder.
        /// </summary>
        public const string c3dstocksubassemblies_newrehabdll = "c3dstocksubassemblies.dll";
        /// <summary>
        /// Each value is the Subassembly namespace plus a class name. The six differ in their Mill
        /// and Level combination and in whether they cover one lane on one side or a crown.
        /// </summary>
        public const string Overlay_Level_1Lane_1Side = "Subassembly.Overlay_Level_1Lane_1Side";
        public const string Overlay_Mill_Level_1Lane_1Side = "Subassembly.Overlay_Mill_Level_1Lane_1Side";
        public const string Overlay_Mill_1Lane_1Side = "Subassembly.Overlay_Mill_1Lane_1Side";
        public const string Overlay_Mill_Crown = "Subassembly.Overlay_Mill_Crown";
        public const string Overlay_Mill_Level_Crown = "Subassembly.Overlay_Mill_Level_Crown";
        public const string Overlay_Level_Crown = "Subassembly.Overlay_Level_Crown";

        public const string CROWN = "Crown";
        public const string EOV = "EOV";

        public const string ParamKeyCrownOffset = "CrownOffset";
        public const string ParamKeyDefaultSlope = "DefaultSlope";

        /// <summary>
        /// The value order differs from the constant names: the key text is LeftDefaultSlope and
        /// RightDefaultSlope, and only the value counts when matching.
        /// </summary>
        public const string ParamKeyDefaultLeftSlope = "LeftDefaultSlope";
        public const string ParamKeyDefaultRightSlope = "RightDefaultSlope";

        /// <summary>
        /// These keys contain spaces, such as Left EG Slope, and must be written exactly so, spaces
        /// included.
        /// </summary>
        public const string ParamKeyEGSlope = "EG Slope";
        public const string ParamKeyEGLeftSlope = "Left EG Slope";
        public const string ParamKeyEGRightSlope = "Right EG Slope";

        public const string ParamKeyCorrectedSlope = "Corrected Cross Slope";
        public const string ParamKeyCorrectedLeftSlope = "Left Corrected Cross Slope";
        public const string ParamKeyCorrectedRightSlope = "Right Corrected Cross Slope";
        public const string ParamKeyUseProfileOptions = "UseProfileOptions";
        public const string ParamKeyLeftLaneWidth = "LeftLaneWidth";
        public const string ParamKeyRightLaneWidth = "RightLaneWidth";
        public const string ParamKeySide = "Side";
        public const string ParamKeyIEOLOffset = "IEOLOffset";
        public const string ParamKeyLaneWidth = "LaneWidth";
        public const string ParamKeySlopeTolerance = "SlopeTolerance";
        public const string ParamKeyLeftSlopeTolerance = "LeftSlopeTolerance";
        public const string ParamKeyRightSlopeTolerance = "RightSlopeTolerance";
        public const string ParamKeyOverlaySlopeOptions = "OverlaySlopeOptions";
        public const string ParamKeyLeftOverlaySlopeOptions = "LeftOverlaySlopeOptions";
        public const string ParamKeyRightOverlaySlopeOptions = "RightOverlaySlopeOptions";

        /// <summary>
        /// Base, left and right forms of the control point index key, also spelled with spaces.
        /// </summary>
        public const string ParamKeyControlPointIndex = "Control Point Index";
        public const string ParamKeyLeftControlPointIndex = "Left Control Point Index";
        public const string ParamKeyRightControlPointIndex = "Right Control Point Index";
        public const string ParamKeyOverlayDepth = "OverlayDepth";
    }

}
