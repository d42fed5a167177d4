/*
 * Sends usage events through the ADP desktop SDK. The ADPManager singleton opens one SDK session
 * in Initialize. TrackEvent turns an ADPWaypoint into a feature event and attaches each of its
 * attributes. Initialize must succeed first, or TrackEvent returns -1 without sending. ADPWaypoint
 * gathers name/value attributes and hands itself to the singleton when Reached is called.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace Autodesk.SubassemblyComposer.ADP
{
    public class ADPManager
    {
        private const string ProductName = "CIV3D";
        private const string MasterId = "{PRODUCT-MASTER-ID}";
        private const string IdProvider = "upi1";
        public const string InLocale = "en";

        private static ADPManager _instance;

        private string _sessionId;
        private bool _initialize;

        private ADPManager()
        {

        }

        /// <summary>
        /// Created on first access and reused after that.
        /// </summary>
        public static ADPManager Instance {get { return _instance ?? (_instance = new ADPManager()); } }

        public void Initialize(string releaseId)
        {
            // The build id is the file version read from the executing assembly's file on disk.
            var buildID = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
            var p = new Autodesk.ADPDesktopSDK.Facets.Product
            {
                ProductLineName = ADPManager.ProductName,
                ProductReleaseId = releaseId,
                ProductMasterId = ADPManager.MasterId,
                ProductBuildId = buildID,
                ProductIdProvider = ADPManager.IdProvider
            };

            // Only a zero return from the SDK counts as success, but SetHostProduct runs either
            // way with the returned session id.
            _initialize = Autodesk.ADPDesktopSDK.ADPDesktopSDKAPI.Initialize(p, out _sessionId) == 0;
            Autodesk.ADPDesktopSDK.ADPDesktopSDKAPI.SetHostProduct(_sessionId);
        }

        public void UnInitialize()
        {
            // A session is ended only if Initialize reported success.
            if (_initialize)
                Autodesk.ADPDesktopSDK.ADPDesktopSDKAPI.UnInitialize(_sessionId);
        }

        public int TrackEvent(ADPWaypoint waypoint)
        {
            if (!_initialize)
                return -1;

            var core = new Autodesk.ADPDesktopSDK.Facets.Core((Autodesk.ADPDesktopSDK.JsonValue)null);
            core.Type = Autodesk.ADPDesktopSDK.Facets.Core.TypeEnum.Feature;
            core.Scope = Autodesk.ADPDesktopSDK.Facets.Core.ScopeEnum.AllScopes;

            Autodesk.ADPDesktopSDK.Facets.Component com = core.Facet<Autodesk.ADPDesktopSDK.Facets.Component>();
            // For example, waypoint SubassemblyComposer.Open gives component
            // CIV3D.SubassemblyComposer.Open.
            com.ComponentName = ADPManager.ProductName + "." + waypoint.WaypointName;
            com.ComponentType = "waypoint";

            foreach (var att in waypoint.Attributes)
            {
                // Each key is prefixed with the component name, and each value is sent as its
                // ToString text.
                com.SetComponentAttribute(com.ComponentName + "." + att.Key, att.Value.ToString());
            }

            // Returns the SDK's status code unchanged.
            return Autodesk.ADPDesktopSDK.ADPDesktopSDKAPI.TrackEvent(_sessionId, core, (Autodesk.ADPDesktopSDK.JsonValue)null);
        }
    }

    public class ADPWaypoint
    {
        public ADPWaypoint(string subWaypoint = null)
        {
            // Every name starts with SubassemblyComposer, so a subWaypoint of Export gives
            // SubassemblyComposer.Export.
            WaypointName = "SubassemblyComposer";
            if (!string.IsNullOrEmpty(subWaypoint))
                WaypointName += "." + subWaypoint;
            Attributes = new Dictionary<string, object>();
        }

        public string WaypointName { get; private set; }
        public Dictionary<string, object> Attributes { get; private set; }

        public void AddAttribute(string name, object value)
        {
            // Empty names and null values are silently dropped, and a repeated name overwrites the
            // earlier value.
            if (string.IsNullOrEmpty(name) || value == null)
                return;
            if (Attributes.ContainsKey(name))
                Attributes[name] = value;
            else
                Attributes.Add(name, value);
        }

        public void Reached()
        {
            // The status is discarded, so before Initialize this sends nothing.
            ADPManager.Instance.TrackEvent(this);
        }
    }
}
