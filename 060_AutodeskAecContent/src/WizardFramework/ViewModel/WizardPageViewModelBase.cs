/*
 * Base class for one wizard page: holds its display text, two flags that WizardFormViewModel sets
 * during navigation, and virtual hooks that subclasses override. By default ValidatePage and
 * OnMoveNext accept and OnActivate does nothing. The form consults ValidatePage and OnMoveNext
 * before moving forward and calls OnActivate when the page becomes current.
 */
using System.Windows.Input;
using Autodesk.Aec.Content.WizardFramework.Command;

namespace Autodesk.Aec.Content.WizardFramework.ViewModel
{
    public class WizardPageViewModelBase : ViewModelBase
    {
        private string _displayName;
        private bool _isCurrentPage;
        private bool _isNavigatable;
        private string _description;

        /// <summary>
        /// Null until WizardFormViewModel.AddPage assigns it; OnNavigating does nothing while it is
        /// null.
        /// </summary>
        public WizardFormViewModel FormViewModel;

        public string DisplayName
        {
            get => _displayName;
            set
            {
                if (!string.Equals(_displayName, value, System.StringComparison.OrdinalIgnoreCase))
                {
                    _displayName = value;
                    OnPropertyChanged("DisplayName");
                }
            }
        }

        public string Description
        {
            get => _description;
            set
            {
                if (!string.Equals(_description, value, System.StringComparison.OrdinalIgnoreCase))
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Indicates if this page is current page
        /// </summary>
        public bool IsCurrentPage
        {
            get => _isCurrentPage;
            set
            {
                // The guard skips only a true-to-true assignment; setting false always assigns and
                // raises a change notice, even when the flag is already false.
                if (!(_isCurrentPage && value))
                {
                    _isCurrentPage = value;
                     OnPropertyChanged("IsCurrentPage");
                }
            }
        }

        /// <summary>
        /// Indicates if this page is navigatable
        /// </summary>
        public bool IsNavigatable
        {
            get => _isNavigatable;
            set
            {
                // Same guard as IsCurrentPage: only a repeated true is ignored.
                if (!(_isNavigatable && value))
                {
                    _isNavigatable = value;
                    OnPropertyChanged("IsNavigatable");
                }
            }
        }

        public ICommand OnSelected
        {
            // A new command is built on every get; it can execute only while IsNavigatable is
            // true, and executing it makes this page current through FormViewModel.
            get => new RelayCommand(() => OnNavigating(), () => IsNavigatable);
        }

        protected virtual void OnNavigating()
        {
            if (FormViewModel != null)
                FormViewModel.CurrentPage = this;
        }

        /// <summary>
        /// Gates both the next command's CanExecute and the forward move itself.
        /// </summary>
        public virtual bool ValidatePage()
        {
            return true;
        }

        /// <summary>
        /// Returning false keeps the wizard on this page even though validation passed.
        /// </summary>
        public virtual bool OnMoveNext()
        {
            return true;
        }

        /// <summary>
        /// Called when the page becomes current through a forward move or a CurrentPage assignment,
        /// but not on a backward move.
        /// </summary>
        public virtual void OnActivate()
        {

        }
    }

}
