using System;
using System.Collections.Generic;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// Lists, names and parses the superelevation cross segments.
    /// </summary>
    public static class CrossSegmentTypeExtension
    {
        private static readonly CrossSegmentType[] Segments =
        {
            CrossSegmentType.LeftInsideLane,
            CrossSegmentType.LeftInsideShoulder,
            CrossSegmentType.LeftOutsideLane,
            CrossSegmentType.LeftOutsideShoulder,
            CrossSegmentType.RightInsideLane,
            CrossSegmentType.RightInsideShoulder,
            CrossSegmentType.RightOutsideLane,
            CrossSegmentType.RightOutsideShoulder,
        };

        /// <summary>
        /// The eight real segments, without None and All.
        /// </summary>
        public static IEnumerable<CrossSegmentType> GetAvailableSegmentTypes(this CrossSegmentType segmentType)
        {
            return Segments;
        }

        public static IEnumerable<CrossSegmentType> GetAvailableSegmentTypesPlusNone(this CrossSegmentType segmentType)
        {
            var result = new List<CrossSegmentType> { CrossSegmentType.None };
            result.AddRange(Segments);
            return result;
        }

        public static IEnumerable<CrossSegmentType> GetAvailableSegmentTypesPlusAll(this CrossSegmentType segmentType)
        {
            var result = new List<CrossSegmentType> { CrossSegmentType.All };
            result.AddRange(Segments);
            return result;
        }

        /// <summary>
        /// The segment's display text, e.g. "Left Inside Lane".
        /// </summary>
        public static string GetDisplayName(this CrossSegmentType segmentType)
        {
            var text = Resources.ResourceManager.GetString("Superelevation_" + segmentType, Resources.Culture);
            return text ?? segmentType.ToString();
        }

        /// <summary>
        /// The segment named by its display text or its enum name; None for anything else.
        /// </summary>
        public static CrossSegmentType GetCrossSegmentType(this string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                foreach (CrossSegmentType segmentType in Enum.GetValues(typeof(CrossSegmentType)))
                {
                    if (segmentType.GetDisplayName() == name || segmentType.ToString() == name)
                        return segmentType;
                }
            }
            return CrossSegmentType.None;
        }
    }
}
