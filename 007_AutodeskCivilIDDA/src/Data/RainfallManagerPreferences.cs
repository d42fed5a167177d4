/*
 * Four small property bags holding strings, an object, a runoff methodology and a channel list.
 * Every property starts non-null: strings empty, others freshly created.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.Civil.IDDA.Data
{
    internal class RainfallManagerPreferences
    {
        public string unitSystem { get; set; } = String.Empty;

        public string theme { get; set; } = String.Empty;

        public string language { get; set; } = String.Empty;

        /// <summary>
        /// Typed as object, so any value may be assigned; it only defaults to a UI instance.
        /// </summary>
        public object ui { get; set; } = new UI();
    }

    internal class ErrorTypeAndPath
    {
        public string errorType { get; set; } = String.Empty;

        public string errorPath { get; set; } = String.Empty;
    }

    internal class HelpLinkDetail
    {
        public string language { get; set; } = String.Empty;

        public string contextId { get; set; } = String.Empty;
    }

    internal class UpdateModelPayload
    {
        public Utils.RunoffMethodology runoffMethodology { get; set; } = new Utils.RunoffMethodology();
        /// <summary>
        /// Declared nullable, yet starts as an empty list.
        /// </summary>
        public List<InvalidChannel>? invalidChannels { get; set; } = new List<InvalidChannel>();
    }
}
