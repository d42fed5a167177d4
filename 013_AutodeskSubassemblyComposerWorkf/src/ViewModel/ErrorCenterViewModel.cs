/*
 * Builds the list of error rows once, in the constructor. It takes each entry of
 * errorCenter.mErrorInfoList whose mShowError flag is true, keeps their order, and wraps each in
 * an ErrorInfoViewModel. Entries added to the error center later do not appear, because the list
 * is never rebuilt.
 */
using System.Collections.ObjectModel;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel
{
    internal class ErrorCenterViewModel : ViewModelBase
    {
        #region Fields
        private Collection<ErrorInfoViewModel> _errorInfoArray;
        #endregion

        #region Constructors

        public ErrorCenterViewModel(SubassemblyErrorCenter errorCenter)
        {
            _errorInfoArray = new Collection<ErrorInfoViewModel>();
            foreach (var errorInfo in errorCenter.mErrorInfoList)
            {
                //show error that added to show.
                if(errorInfo.mShowError)
                {
                    _errorInfoArray.Add(new ErrorInfoViewModel(errorInfo));
                }
            }
        }

        #endregion

        #region Methods
        public override void Initialize()
        {
        }

        public Collection<ErrorInfoViewModel> ErrorInfoArray
        {
            get { return _errorInfoArray; }
        }
        #endregion
    }
}
