// Stand-in for the host program's ribbon library: a ribbon item that runs a command.
using System.Windows.Input;

namespace Autodesk.Windows
{
    public class RibbonCommandItem : RibbonItem
    {
        public ICommand CommandHandler { get; set; }
        public object CommandParameter { get; set; }

        /// <summary>Runs the item's command handler with the item, as a click does.</summary>
        public void Execute()
        {
            if (CommandHandler != null && CommandHandler.CanExecute(this))
                CommandHandler.Execute(this);
        }
    }
}
