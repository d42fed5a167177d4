/*
 * Defers a Dynamo model start or restart. Raise only stores the showUI flag and sets Raised. A
 * later Execute, run under a lock, passes the flag to the host's PrepareDynamoModelForExecution
 * and then clears both flags.
 */
namespace Autodesk.AutoCAD.DynamoApp
{
    internal class DynamoStartOrRestartEvent
    {
        private readonly PlayerHostAcad _host;
        private bool _showUI;
        readonly object _opLock = new object();

        public DynamoStartOrRestartEvent(PlayerHostAcad host)
        {
            _host = host;
        }

        public bool Raised { get; private set; }

        public void Raise(bool showUI)
        {
            _showUI = showUI;
            Raised = true;
        }

        public void Execute()
        {
            lock (_opLock)
            {
                if(_host != null)
                {
                    _host.PrepareDynamoModelForExecution(_showUI);
                }
                
                //Reset flags
                _showUI = false;
                Raised = false;
            }
        }
    }
}
