using System;
using System.IO;
using System.Reflection;
using Autodesk.Civil.DynamoCmd;
using Autodesk.AutoCAD.DynamoApp;

namespace Autodesk.Civil.AeccDrainageDesignDynamo
{
    public static class AeccDrainageDesignDynamoRuntime
    {
        #region private fields

        private static bool _initialized;
        /// <summary>
        /// Kept in one static field so that Terminate removes the same delegate instance that
        /// Initialize added. The resource name is resolved relative to ExtensionApplication's
        /// namespace.
        /// </summary>
        private static readonly Func<Stream> DrainageDesignLayoutSpecLoader = delegate {
            return Assembly.GetExecutingAssembly().GetManifestResourceStream(
                typeof(ExtensionApplication), "Resources.LayoutSpecs.json");
        };

        #endregion

        #region public functions

        // Initializes the shared runtime, then registers the layout spec loader and
        // the object descriptor registrar for the drainage design nodes.
        // Safe to call multiple times.
        public static void Initialize()
        {
            if (_initialized)
                return;
            // The flag is set before the registration calls, so if one of them throws, later calls
            // return early and do not retry.
            _initialized = true;
            AeccDynamoRuntime.Initialize();
            // Register layout specs and object descriptor registrar
            AcDynamoRuntime.AddLayoutSpecLoader(DrainageDesignLayoutSpecLoader);
            AcDynamoRuntime.AddObjectDescriptorsRegister(
                "Autodesk.Civil.DynamoNodes.DrainageDesignObjectDescriptors, DrainageDesignNodes");
        }

        // Removes the layout spec loader registered by Initialize.
        public static void Terminate()
        {
            if (!_initialized) return;
            AcDynamoRuntime.RemoveLayoutSpecLoader(DrainageDesignLayoutSpecLoader);
            // Clearing the flag lets a later Initialize register again.
            _initialized = false;
        }

        #endregion
    }
}
