using System;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// Specify what version this is
    /// </summary>
    public enum Version
    {
        /// <summary>
        /// TechPreview1
        /// </summary>
        TechPreview1 = 1,
        /// <summary>
        /// TechPreview2
        /// </summary>
        TechPreview2 = 2,
        /// <summary>
        /// Yabuli
        /// </summary>
        YabuliRTW = 3,
        /// <summary>
        /// YabuliHotFix
        /// </summary>
        YabuliHotFix = 4,
        /// <summary>
        /// ForJaypeak
        /// </summary>
        ForJaypeak = 5,
        /// <summary>
        /// ForKayJay
        /// </summary>
        ForKayJay = 6,
        /// <summary>
        /// ForKayLu
        /// </summary>
        ForKayLu = 7,
        /// <summary>
        /// ForLushan
        /// </summary>
        ForLushan = 8,
        /// <summary>
        /// ForMatterhorn
        /// </summary>
        ForMatterhorn = 9,
        /// <summary>
        /// ForVail
        /// </summary>
        ForVail = 10,
        /// <summary>
        /// LatestVersion
        /// </summary>
        LatestVersion = ForVail,
    }
}
