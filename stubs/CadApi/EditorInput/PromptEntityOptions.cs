// Stand-in for the host CAD program's API: options of an entity pick (typed as the entity's handle).
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.EditorInput
{
    public sealed class PromptEntityOptions : PromptEditorOptions
    {
        private readonly List<KeyValuePair<Type, bool>> allowed = new List<KeyValuePair<Type, bool>>();

        public PromptEntityOptions(string message) : base(message) { }

        public PromptEntityOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords) { }

        public bool AllowObjectOnLockedLayer { get; set; }
        public string RejectMessage { get; private set; } = string.Empty;

        public void SetRejectMessage(string message) => RejectMessage = message ?? string.Empty;

        /// <summary>
        /// This stub accepts allowed classes before any reject message is set, while AutoCAD throws
        /// unless SetRejectMessage was called first.
        /// </summary>
        public void AddAllowedClass(Type type, bool exactMatch) => allowed.Add(new KeyValuePair<Type, bool>(type, exactMatch));

        public void RemoveAllowedClass(Type type) => allowed.RemoveAll(a => a.Key == type);

        internal bool Allows(Type type)
        {
            if (allowed.Count == 0)
                return true;
            foreach (var a in allowed)
                if (a.Value ? a.Key == type : a.Key.IsAssignableFrom(type))
                    return true;
            return false;
        }
    }
}
