/*
 * Keeps a linear history of commands and a cursor into it. nextUndo points at the last applied
 * command, or -1 when none. Undo reverts that command and steps back; Redo reapplies the next one
 * and steps forward. Adding a command first drops everything after the cursor, and every change
 * raises StateChanged.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.Aec.Content.CatalogEditor.Command
{
    public class UndoRedoManager
    {
        #region Private Fields
        List<ICommandBase> historyCommands = new List<ICommandBase>();
        /// <summary>
        /// Example: with three commands and nextUndo 2, Undo reverts index 2 and leaves 1; Redo
        /// then reapplies index 2 and returns the cursor to 2.
        /// </summary>
        int nextUndo = -1;
        #endregion

        #region Public Properties
        public bool CanRedo
        {
            get
            {
                // True while commands exist after the cursor, including the case of nextUndo -1
                // with a non-empty history.
                return historyCommands.Count > 0 && nextUndo != historyCommands.Count - 1;
            }
        }

        public bool CanUndo
        {
            get
            {
                return 
                    historyCommands.Count > 0 && 
                    nextUndo >= 0 && nextUndo < historyCommands.Count;
            }
        }
        #endregion

        #region Public Methods
        public void Redo()
        {
            if (CanRedo)
            {
                int redoIndex = nextUndo + 1;
                ICommandBase cmd = historyCommands[redoIndex];
                cmd.Redo();
                nextUndo++;

                NotifyStateChanged();
            }
        }

        public void Undo()
        {
            if (CanUndo)
            {
                ICommandBase cmd = historyCommands[nextUndo];
                cmd.Undo();
                nextUndo--;

                NotifyStateChanged();
            }
        }

        /// <summary>
        /// The command is only recorded here; the caller runs it. Example: three commands with
        /// nextUndo 0 lose indexes 1 and 2, then the new one lands at index 1 and nextUndo becomes
        /// 1.
        /// </summary>
        public void AddCommandToHistory(ICommandBase command)
        {
            PurgeUndoneCommands();
            historyCommands.Add(command);
            nextUndo++;
            NotifyStateChanged();
        }

        public event EventHandler StateChanged;

        public void PurgeAllCommands()
        {
            historyCommands.Clear();
            nextUndo = -1;

            NotifyStateChanged();
        }
        #endregion

        #region Private Methods
        void PurgeUndoneCommands()
        {
            // With an empty history nothing is removed; when the cursor is at the end, the range
            // has length zero.
            if (historyCommands.Count > 0 ||
                nextUndo < historyCommands.Count - 1)
            {
                historyCommands.RemoveRange(nextUndo + 1,
                                            historyCommands.Count - nextUndo - 1);
            }
        }
        void NotifyStateChanged()
        {
            if (StateChanged != null)
            { StateChanged(this, EventArgs.Empty); }
        }
        #endregion
    }
}
