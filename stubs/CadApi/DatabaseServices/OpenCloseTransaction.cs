// Stand-in for the host CAD program's API: a transaction that opens objects one by one (same undo rules here).
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class OpenCloseTransaction : Transaction
    {
        internal OpenCloseTransaction(TransactionManager manager, Transaction outer) : base(manager, outer) { }

        /// <summary>An open-close transaction on the working drawing, on top of its transactions.</summary>
        public OpenCloseTransaction() : this(HostApplicationServices.WorkingDatabase.TransactionManager) { }

        private OpenCloseTransaction(TransactionManager manager) : base(manager, manager.TopTransaction)
        {
            manager.Push(this);
        }
    }
}
