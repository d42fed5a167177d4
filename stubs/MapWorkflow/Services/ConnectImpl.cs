// Stand-in for the host GIS layer's workflow framework: opens a data store connection for a connect activity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Workflow.ComponentModel;
using Autodesk.Gis.Map.Workflow.ComponentModel;
using Autodesk.Gis.Map.Workflow.Resource;

namespace Autodesk.Gis.Map.Workflow.Services
{
    /// <summary>
    /// File providers (SDF, SHP) connect to the activity's FileName; the others to its
    /// ConnectionParameters. Open connections are kept by id for the activities that follow; a
    /// shapefile connected is the feature service's source of that id.
    /// </summary>
    public class ConnectImpl
    {
        private static readonly Dictionary<string, Hashtable> connections = new Dictionary<string, Hashtable>();
        private static int lastId;

        private readonly string providerName;
        private readonly Activity activity;
        private Hashtable context;

        public ConnectImpl(string providerName, Activity activity)
        {
            this.providerName = providerName;
            this.activity = activity;
        }

        /// <summary>The id of the open connection; null before Execute.</summary>
        public string Id { get; private set; }

        public bool IsFileProvider
        {
            get
            {
                string name = providerName.ToUpperInvariant();
                return name.Contains("SDF") || name.Contains("SHP");
            }
        }

        /// <summary>The parameters of an open connection, by its id.</summary>
        public static Hashtable GetConnection(string id)
        {
            Hashtable parameters;
            return connections.TryGetValue(id, out parameters) ? parameters : null;
        }

        /// <summary>Takes the connection parameters from the activity as they are now.</summary>
        public void InitializeContext()
        {
            context = new Hashtable();
            context["Provider"] = providerName;
            if (IsFileProvider)
                context["File"] = activity.GetType().GetProperty("FileName").GetValue(activity, null);
            else
            {
                Hashtable parameters = (Hashtable)activity.GetType().GetProperty("ConnectionParameters").GetValue(activity, null);
                foreach (DictionaryEntry entry in parameters)
                    context[entry.Key] = entry.Value;
            }
        }

        /// <summary>Opens the connection; a file provider's file must exist.</summary>
        public void Execute()
        {
            if (context == null)
                throw new InvalidOperationException("InitializeContext must run before Execute.");
            if (IsFileProvider)
            {
                string file = context["File"] as string;
                if (string.IsNullOrEmpty(file) || !File.Exists(Environment.ExpandEnvironmentVariables(file)))
                    throw new ApplicationException(LocalizedStrings.GetString("FileDoesNotExist"));
            }
            lock (connections)
            {
                lastId++;
                Id = providerName + "_" + lastId;
                connections[Id] = context;
            }
            if (providerName.ToUpperInvariant().Contains("SHP"))
                OSGeo.MapGuide.MgFeatureService.AddFeatureSource(Id, Environment.ExpandEnvironmentVariables((string)context["File"]));
        }

        /// <summary>A file provider requires its FileName.</summary>
        public void InitializeValidation(ActivityValidationInfo validationInfo)
        {
            if (!IsFileProvider)
                return;
            ActivityValidationItems items = new ActivityValidationItems();
            items.Items.Add(new ActivityValidationItem("FileName", typeof(string), LocalizedStrings.GetString("FileNameNotSet")));
            validationInfo.RequiredProperties.Add(items);
        }

        /// <summary>A verb's text with the provider's short name, e.g. "CreateLayer (SDF)".</summary>
        public string GenerateDisplayNameForVerbs(string text)
        {
            int dot = providerName.IndexOf('.');
            return text + " (" + (dot >= 0 ? providerName.Substring(dot + 1) : providerName) + ")";
        }
    }
}
