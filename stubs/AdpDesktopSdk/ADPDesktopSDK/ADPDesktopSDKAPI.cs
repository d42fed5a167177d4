// Stand-in for the desktop telemetry SDK: the session API; sessions and their events are kept in memory, nothing is sent.
using System;
using System.Collections.Generic;
using Autodesk.ADPDesktopSDK.Facets;

namespace Autodesk.ADPDesktopSDK
{
    public static class ADPDesktopSDKAPI
    {
        private const int Success = 0;
        private const int InvalidArgument = 1;
        private const int UnknownSession = 2;

        private static readonly object SyncRoot = new object();
        private static readonly Dictionary<string, List<Core>> Sessions = new Dictionary<string, List<Core>>();
        private static string _hostSessionId;

        public static int Initialize(Product product, out string sessionId)
        {
            sessionId = null;
            if (product == null)
                return InvalidArgument;

            sessionId = Guid.NewGuid().ToString("D");
            lock (SyncRoot)
                Sessions.Add(sessionId, new List<Core>());
            return Success;
        }

        public static int SetHostProduct(string sessionId)
        {
            lock (SyncRoot)
            {
                if (sessionId == null || !Sessions.ContainsKey(sessionId))
                    return UnknownSession;
                _hostSessionId = sessionId;
                return Success;
            }
        }

        public static int UnInitialize(string sessionId)
        {
            lock (SyncRoot)
            {
                if (sessionId == null || !Sessions.Remove(sessionId))
                    return UnknownSession;
                if (_hostSessionId == sessionId)
                    _hostSessionId = null;
                return Success;
            }
        }

        /// <summary>
        /// The data-collection consent dialog: nothing is collected here, so there is nothing to ask.
        /// </summary>
        public static void DisplayDADialog(string locale, bool modal, IntPtr owner)
        {
        }

        public static int TrackEvent(string sessionId, Core core, JsonValue extra)
        {
            if (core == null)
                return InvalidArgument;

            lock (SyncRoot)
            {
                if (sessionId == null || !Sessions.TryGetValue(sessionId, out List<Core> events))
                    return UnknownSession;
                events.Add(core);
                return Success;
            }
        }
    }
}
