/*
 * Loads every code item from CodeManager into an observable list and wraps it in a
 * ListCollectionView for a grid, then sends the edited list back through CodeManager. Grid edits
 * follow a snapshot pattern: a begin-edit handler copies the row into _oldItem, and the end or
 * cancel handler either accepts the change or copies the snapshot back. Any accepted edit,
 * addition or removal sets isEdited. Initialize runs from the ViewModelBase constructor, after the
 * field initializers but before this class's constructor body, so the list already exists when it
 * is filled.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Autodesk.SubassemblyComposer.WorkflowEngine.Code;
using System.Windows.Data;
using System.Windows;

namespace Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel
{
    internal class CodeViewModel : ViewModelBase
    {
        #region Fields

        private readonly ObservableCollection<CodeItem> _codeItems = new ObservableCollection<CodeItem>();
        /// <summary>
        /// There is one snapshot for the whole grid, so BeginningEdit must run for a row before
        /// CellEditEnding or CancelCellEdit for that row; otherwise the restore copies another
        /// row's values.
        /// </summary>
        private readonly CodeItem _oldItem = new CodeItem();
        #endregion

        #region Properties

        public ObservableCollection<CodeItem> CodeItems
        {
            get { return _codeItems; }
        }

        private ListCollectionView _codeView;

        public ListCollectionView CodeView
        {
            get { return _codeView; }
        }

        public bool isEdited { get; set; }

        #endregion

        #region Constructors

        public CodeViewModel()
        {

        }

        #endregion

        #region Methods

        public override void Initialize()
        {
            // The items are loaded before the view wraps the list. isEdited is reset afterwards
            // because loading is not a user change.
            LoadCodeItems();
            _codeView = new ListCollectionView(_codeItems);
            isEdited = false;
        }

        public void codeTypeGrid_BeginningEdit(object item)
        {
            var m = item as CodeItem;
            if (m == null) return;
            _oldItem.CopyFrom(m);
        }

        public void codeTypeGrid_CellEditEnding(string propertyName, object item)
        {
            var m = item as CodeItem;
            if (m == null) return;
            // A rejected name puts back every field captured at BeginningEdit, not just the edited
            // cell. CheckName has already shown its warning by this point.
            if (!CheckName(m))
            {
                m.CopyFrom(_oldItem);
            }
            else
            {
                isEdited = true;
            }
        }

        public void codeTypeGrid_CancelCellEdit(object item)
        {
            var m = item as CodeItem;
            if (m == null) return;
            m.CopyFrom(_oldItem);
        }

        /// <summary>
        /// Return true if the code is not empty and its name is not used by another code; otherwise, return false
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        protected bool CheckName(ICode item)
        {
            // not allow empty code value
            bool nameAcceptable = !string.IsNullOrEmpty(item.Name);

            if (!nameAcceptable)
            {
                // The check returns at the first problem, so the user sees at most one warning per
                // call.
                MessageBox.Show(Resource.Message_CodeEmpty, Resource.Message_WarningCaption, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            foreach (var code in _codeItems)
            {
                // Items are compared by reference so the edited row never clashes with itself.
                // Names are compared case-insensitively, so "Top" is rejected when "TOP" already
                // exists.
                if (code != item && string.Compare(code.Name, item.Name, true) == 0)
                {
                    MessageBox.Show(Resource.Message_CodeUsedName, Resource.Message_WarningCaption, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
            }
            return true;
        }

        public void AddCodeItem()
        {
            // The search starts at the current count and steps up until the name is free,
            // comparing case-insensitively. For example, with the items code0, code3 and x, the
            // count is 3, "code3" is taken, and the new item becomes "code4".
            int s = _codeItems.Count;
            string codeName = string.Empty;

            while (true)
            {
                codeName = "code" + s;
                bool sameName = false;
                foreach (var item in _codeItems)
                {
                    if (string.Compare(codeName, item.Name, true) == 0)
                    {
                        sameName = true;
                        break;
                    }
                }
                if (!sameName) break;
                s++;
            }
            _codeItems.Add(CodeManager.CreateCodeItem(codeName));
            isEdited = true;
        }

        public void RemoveCodeItem(object item)
        {
            var m = item as CodeItem;
            if (m == null) return;
            // Only items that carry an OldName are also passed to
            // CodeManager.DynamicLinkRemoveCode. Other items are only dropped from the list.
            _codeItems.Remove(m);
            isEdited = true;

            // model owns assembly codes, but doesn't need to handle code change
            if (m.OldName != null)
            {
                CodeManager.DynamicLinkRemoveCode(m);
            }
        }

        public void MarkUpdatedCodes()
        {
            CodeManager.MarkUpdatedCodes(_codeItems);
        }

        /// <summary>
        /// Copy back editable code items from view model to model
        /// </summary>
        public void CopyBackCodeItems()
        {
            CodeManager.UpdateCodeItems(_codeItems);
        }

        /// <summary>
        /// Copy code items from model code property to view model
        /// </summary>
        public void LoadCodeItems()
        {
            // The list is cleared first, so calling this again replaces the contents instead of
            // appending. Each item logs its current values before it is added.
            _codeItems.Clear();
            foreach (var codeItem in CodeManager.GetAllCodeItems())
            {
                codeItem.logOldValues();
                _codeItems.Add(codeItem);
            }
        }

        internal void ExportCodes(string filename, IList<CodeItem> codes)
        {
            // The method writes whatever list it is given, which need not be CodeItems, to the
            // named file through CsvCodeWriter.
            var writer = new CsvCodeWriter { Filename = filename };
            writer.Write(codes);
        }


        #endregion
    }
}
