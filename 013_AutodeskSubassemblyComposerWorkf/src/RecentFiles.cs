using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;

namespace Autodesk.SubassemblyComposer.WorkflowEditor
{
    /// <summary>
    /// The packages opened or saved last, newest first, kept one path a line in a file in the
    /// application data folder. Every change is saved at once and raises CollectionChanged.
    /// </summary>
    public class RecentFiles : INotifyCollectionChanged
    {
        private const string FileName = "RecentFiles.txt";
        private const int MaxCount = 10;

        private readonly string _filePath;
        private readonly ObservableCollection<string> _files = new ObservableCollection<string>();

        public RecentFiles(string appDataPath)
        {
            _filePath = Path.Combine(appDataPath, FileName);
            FileList = new ReadOnlyCollection<string>(_files);
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public ReadOnlyCollection<string> FileList { get; private set; }

        /// <summary>Reads the list saved last; paths whose files are gone are dropped.</summary>
        public void Load()
        {
            _files.Clear();
            if (File.Exists(_filePath))
            {
                foreach (var line in File.ReadAllLines(_filePath).Where(l => !string.IsNullOrWhiteSpace(l)).Take(MaxCount))
                {
                    if (File.Exists(line) && !_files.Contains(line, StringComparer.OrdinalIgnoreCase))
                        _files.Add(line);
                }
            }
            OnChanged();
        }

        /// <summary>Moves the file to the top of the list (adding it when new) and saves the list.</summary>
        public void Update(string file)
        {
            if (string.IsNullOrEmpty(file))
                return;
            var fullPath = Path.GetFullPath(file);
            var existing = _files.FirstOrDefault(f => string.Equals(f, fullPath, StringComparison.OrdinalIgnoreCase));
            if (existing != null)
                _files.Remove(existing);
            _files.Insert(0, fullPath);
            while (_files.Count > MaxCount)
                _files.RemoveAt(_files.Count - 1);
            Save();
            OnChanged();
        }

        private void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_filePath));
            File.WriteAllLines(_filePath, _files);
        }

        private void OnChanged()
        {
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
