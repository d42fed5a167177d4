// Stand-in for the installer's custom-action library: the "KEY=value;KEY=value" data handed to a deferred custom action.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Microsoft.Deployment.WindowsInstaller
{
    public sealed class CustomActionData : IEnumerable<KeyValuePair<string, string>>
    {
        private readonly Dictionary<string, string> data = new Dictionary<string, string>();

        public CustomActionData() { }

        /// <summary>Parses "KEY=value" pairs separated by ';'; a ';;' inside a value stands for one ';'.</summary>
        public CustomActionData(string keyValueList)
        {
            if (string.IsNullOrEmpty(keyValueList))
            {
                return;
            }
            var pair = new StringBuilder();
            for (int i = 0; i <= keyValueList.Length; i++)
            {
                if (i < keyValueList.Length && keyValueList[i] == ';' && i + 1 < keyValueList.Length && keyValueList[i + 1] == ';')
                {
                    pair.Append(';');
                    i++;
                }
                else if (i == keyValueList.Length || keyValueList[i] == ';')
                {
                    var text = pair.ToString();
                    var at = text.IndexOf('=');
                    if (at > 0)
                    {
                        data[text.Substring(0, at)] = text.Substring(at + 1);
                    }
                    pair.Clear();
                }
                else
                {
                    pair.Append(keyValueList[i]);
                }
            }
        }

        /// <summary>Null for a key the data does not hold.</summary>
        public string this[string key]
        {
            // A key the data does not hold gives null in this stub. The installer library's
            // indexer reads its dictionary directly and throws KeyNotFoundException.
            get => data.TryGetValue(key, out var value) ? value : null;
            set => data[key] = value;
        }

        public void Add(string key, string value)
        {
            data.Add(key, value);
        }

        public bool ContainsKey(string key) => data.ContainsKey(key);

        public ICollection<string> Keys => data.Keys;

        public int Count => data.Count;

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator() => data.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public override string ToString()
        {
            return string.Join(";", data.Select(p => p.Key + "=" + (p.Value ?? string.Empty).Replace(";", ";;")));
        }
    }
}
