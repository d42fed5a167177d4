/*
 * Holds the category strings that the dropdown nodes pass to NodeCategory, grouping them under
 * pond, underground storage and channel.
 */
namespace Autodesk.Civil.DynamoNodes
{
    internal static class Constants
    {
        /// <summary>
        /// Shared by the pond name and storage calculation method dropdowns.
        /// </summary>
        public const string CATEGORY_DRAINAGE_DESIGN_POND = "DrainageDesignNodes.Autodesk.Civil.DynamoNodes.Pond";
        public const string CATEGORY_DRAINAGE_DESIGN_UNDERGROUND_STORAGE = "DrainageDesignNodes.Autodesk.Civil.DynamoNodes.UndergroundStorage";
        public const string CATEGORY_DRAINAGE_DESIGN_CHANNEL = "DrainageDesignNodes.Autodesk.Civil.DynamoNodes.Channel";
    }
}
