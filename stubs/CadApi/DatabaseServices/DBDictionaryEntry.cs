// Stand-in for the host CAD program's API: a key and object id of a dictionary.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public struct DBDictionaryEntry
    {
        public DBDictionaryEntry(string key, ObjectId value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; }
        public ObjectId Value { get; }
        public ObjectId m_value => Value;
        public string m_key => Key;
    }
}
