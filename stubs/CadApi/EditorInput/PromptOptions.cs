// Stand-in for the host CAD program's API: what a prompt shows and accepts.
using System;

namespace Autodesk.AutoCAD.EditorInput
{
    public abstract class PromptOptions
    {
        protected PromptOptions(string message)
        {
            Message = message ?? string.Empty;
        }

        protected PromptOptions(string messageAndKeywords, string globalKeywords)
        {
            SetMessageAndKeywords(messageAndKeywords, globalKeywords);
        }

        public string Message { get; set; }
        public KeywordCollection Keywords { get; } = new KeywordCollection();
        public bool AppendKeywordsToMessage { get; set; } = true;
        public bool IsReadOnly => false;

        /// <summary>Message with keywords in brackets, e.g. "Pick [Yes/No]", and the space-separated global names.</summary>
        public void SetMessageAndKeywords(string messageAndKeywords, string globalKeywords)
        {
            Keywords.Clear();
            string message = messageAndKeywords ?? string.Empty;
            int open = message.LastIndexOf('[');
            int close = message.LastIndexOf(']');
            var globals = (globalKeywords ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (open >= 0 && close > open)
            {
                var locals = message.Substring(open + 1, close - open - 1).Split('/');
                for (int i = 0; i < locals.Length; i++)
                    Keywords.Add(i < globals.Length ? globals[i] : locals[i], locals[i], locals[i]);
                message = message.Substring(0, open).TrimEnd() + message.Substring(close + 1);
            }
            else
            {
                foreach (var g in globals)
                    Keywords.Add(g);
            }
            Message = message;
        }

        /// <summary>Default shown in angle brackets, or null.</summary>
        internal virtual string DefaultText => null;

        internal string FullPrompt()
        {
            string text = Message ?? string.Empty;
            text = text.TrimStart('\n', '\r');
            string suffix = string.Empty;
            if (AppendKeywordsToMessage && Keywords.Count > 0 && text.IndexOf('[') < 0)
                suffix += " " + Keywords.GetDisplayString(true);
            var def = DefaultText;
            if (def == null && !string.IsNullOrEmpty(Keywords.Default))
                def = Keywords.Default;
            if (def != null)
                suffix += " <" + def + ">";
            text = text.TrimEnd();
            if (text.EndsWith(":", StringComparison.Ordinal))
                text = text.Substring(0, text.Length - 1).TrimEnd();
            return (text + suffix).TrimStart() + ": ";
        }
    }
}
