/*
 * Links the web UI and .NET code through two static maps keyed by channel name: one for request
 * handlers that return a value, one for multicast event handlers that do not. The page calls
 * JsCallback with a JSON payload naming a channel, a view and a message. The request handler is
 * tried first, then the event handlers. Results go back as JSON with retCode 0 or 1.
 * EmitJavaScriptEvent sends the other way, packaging a channel and message for the page's
 * IDDA.emitEvent.
 */
#pragma warning disable CS3016
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;

namespace Autodesk.Civil.IDDA
{
    public class WebInterop
    {
        /// <summary>
        /// Request handlers keep one entry per channel. Event handlers are combined delegates, so
        /// several subscribers can share a channel.
        /// </summary>
        private static readonly Dictionary<string, JsCallbackHandler> m_handlers = new Dictionary<string, JsCallbackHandler>();
        private static readonly Dictionary<string, JsEventHandler> m_eventHandlers = new Dictionary<string, JsEventHandler>();

        public delegate object JsCallbackHandler(string viewName, JToken message);
        public delegate void JsEventHandler(string viewName, JToken message);

        // The host's native web-view bridge is not here; its stand-in delivers to the page.
        public static int acjsInvokeAsync(string name, string jsonArgs) => Autodesk.Civil.IDDA.Mgd.WebPage.InvokeAsync(name, jsonArgs);

        /// <summary>
        /// Register callback from WebUI to .netcore.
        /// </summary>
        public static void RegisterCallback(string channel, JsCallbackHandler handler)
        {
            // Dictionary.Add throws when the channel already has a handler, so it must be
            // unregistered before a replacement is registered.
            m_handlers.Add(channel, handler);
        }

        public static void UnregisterCallback(string channel, JsCallbackHandler handler)
        {
            // The channel is removed only when the stored handler equals the one passed in. Any
            // other handler leaves the entry in place.
            if (m_handlers.TryGetValue(channel, out var handlerIn))
            {
                if (handlerIn == handler)
                {
                    m_handlers.Remove(channel);
                }
            }
        }

        /// <summary>
        /// Register custom event subscribed to by WebUI.
        /// </summary>
        public static void RegisterEvent(string channel, JsEventHandler handler)
        {
            var eventHandler = handler;

            if (m_eventHandlers.TryGetValue(channel, out var eventHandlerIn))
            {
                // The new handler is placed ahead of the existing ones. After registering A and
                // then B, the channel invokes B first, then A.
                eventHandler += eventHandlerIn;
            }

            m_eventHandlers[channel] = eventHandler;
        }

        /// <summary>
        /// Remove custom event handler subscribed to by WebUI.
        /// </summary>
        public static void UnregisterEvent(string channel, JsEventHandler handler)
        {
            if (m_eventHandlers.TryGetValue(channel, out var eventHandler))
            {
                // Delegate.Remove takes off the last matching occurrence. A null result means no
                // subscribers are left, so the channel key is dropped.
                var eventHandlerRemoved = (JsEventHandler)Delegate.Remove(eventHandler, handler);
                if (eventHandlerRemoved != null)
                {
                    m_eventHandlers[channel] = eventHandlerRemoved;
                }
                else
                {
                    m_eventHandlers.Remove(channel);
                }
            }
        }

        /// <summary>
        /// The attribute exposes this method to page scripts under the name IDDA_JsCallback.
        /// </summary>
        [JavaScriptCallback("IDDA_JsCallback")]
        public static string JsCallback(string payload)
        {
            // JObject.Parse throws on malformed JSON or a non-object root, so such payloads end in
            // an exception, not retCode 1.
            var jsonPayload = JObject.Parse(payload);

            if (jsonPayload == null || !jsonPayload.ContainsKey("channel") || !jsonPayload.ContainsKey("viewName") || !jsonPayload.ContainsKey("message"))
            {
                return "{\"retCode\":1}";
            }

            var channel = jsonPayload["channel"].ToString();
            var viewName = jsonPayload["viewName"].ToString();
            var message = jsonPayload["message"];

            if (m_handlers.TryGetValue(channel, out var handler))
            {
                var value = handler?.Invoke(viewName, message);
                // A handler that returns null falls through to any event handlers on the same
                // channel, and gives retCode 1 when there are none.
                if (value != null)
                {
                    return ObjectToJson(new Dictionary<string, object>
                    {
                        {"retCode", 0},
                        {"retValue", value}
                    });
                }
            }

            if (m_eventHandlers.TryGetValue(channel, out var eventHandler))
            {
                eventHandler?.Invoke(viewName, message);
                return "{\"retCode\":0}";
            }

            return "{\"retCode\":1}";
        }

        /// <summary>
        /// Call custom event from .netcore to WebUI asynchronously
        /// </summary>
        public static bool EmitJavaScriptEvent(string channel, object message)
        {
            var response = new Dictionary<string, object>
            {
                {"channel", channel},
                {"message", message}
            };
            // Returns true only when the invoke call reports 0.
            return acjsInvokeAsync("IDDA.emitEvent", ObjectToJson(response)) == 0;
        }

        public static string ObjectToJson(object obj)
        {
            // DefaultValue writes NaN and Infinity as the type's default value, 0 for double,
            // because JSON has no literal for them.
            JsonSerializerSettings settings = new JsonSerializerSettings
            {
                FloatFormatHandling = FloatFormatHandling.DefaultValue
            };
            return JsonConvert.SerializeObject(obj, settings);
        }
    }
}
