/*
 * Converts Civil 3D geometry and GUID strings into APS math and reference types. Every coordinate
 * is passed through ConvertValueToMetres before it is stored.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.Data.Utils;

namespace Autodesk.Civil.IDDA.Data.APSDrainageSystem;

/// <summary>
/// Helper methods for model-specific mapping logic
/// </summary>
    internal static class APSMappingHelpers
    {
        public static readonly double M_TO_MM = 1000.0;

        public static Autodesk_math_point3d_2_0_0 ToAPSPoint3D(Point3d point) => new()
        {
            X = point.X.ConvertValueToMetres(),
            Y = point.Y.ConvertValueToMetres(),
            Z = point.Z.ConvertValueToMetres()
        };

        /// <summary>
        /// The multiplier scales the value after it is converted to metres; for example, 2.0
        /// doubles both coordinates.
        /// </summary>
        public static Autodesk_math_point2d_2_0_0 ToAPSPoint2D(Point2d point, double multiplier = 1.0) => new()
        {
            X = point.X.ConvertValueToMetres() * multiplier,
            Y = point.Y.ConvertValueToMetres() * multiplier
        };

        /// <summary>
        /// Drops Z and keeps only the plan coordinates.
        /// </summary>
        public static Autodesk_math_point2d_2_0_0 ToAPSPoint2D (Point3d point) => new()
        {
            X = point.X.ConvertValueToMetres(),
            Y = point.Y.ConvertValueToMetres()
        };

        /// <summary>
        /// Wraps the GUID string, as given, in an identifier inside a reference.
        /// </summary>
        public static Autodesk_data_reference_2_0_0 CreateReference(string guid) => new()
        {
            ObjectId = new Autodesk_data_identifier_1_0_0()
            {
                Id = guid,
            },
        };
    }
