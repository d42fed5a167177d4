// Stand-in for the host CAD program's API: the context manager each drawing database has.
using System.Runtime.CompilerServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public static class DatabaseObjectContexts
    {
        private static readonly ConditionalWeakTable<Database, ObjectContextManager> managers = new ConditionalWeakTable<Database, ObjectContextManager>();

        extension(Database database)
        {
            public ObjectContextManager ObjectContextManager => managers.GetValue(database, _ => new ObjectContextManager());
        }
    }
}
