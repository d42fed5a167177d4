/*
 * Drives a multi-page wizard: keeps the ordered page view models, the index of the current page,
 * and the title, banner and warning text the window binds to. AddPage links each page back to this
 * form. Navigation happens through the next and previous commands, or through a page assigning
 * CurrentPage. Each route updates the pages' IsCurrentPage and IsNavigatable flags and raises
 * change notices for CurrentPage, IsFirstPage and IsLastPage. A completed move past the last page
 * sets IsCompleted and raises RequestClose with non-null args; Cancel raises it with null args,
 * which lets listeners tell the two apart.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Autodesk.Aec.Content.WizardFramework.Command;


namespace Autodesk.Aec.Content.WizardFramework.ViewModel
{
    public class WizardFormViewModel : ViewModelBase
    {

        private string _title;
        /// <summary>
        /// Starts at 0, so the first added page is current; with no pages, CurrentPage throws.
        /// </summary>
        private int _currentPageIndex;
        private BitmapSource bannerImage;
        private string bannerTitle;
        public event EventHandler RequestClose;

        public string Title
        {
            get => _title;
            set
            {
                // The comparison ignores case, so changing only the casing, for example "Setup" to
                // "SETUP", keeps the old value and raises no notice.
                if (!string.Equals(_title, value, StringComparison.OrdinalIgnoreCase))
                {
                    _title = value;
                    OnPropertyChanged("Title");
                }
            }
        }

        /// <summary>
        /// Set only when moving next from the last page; it raises no change notice, so bindings
        /// will not see it update.
        /// </summary>
        public bool IsCompleted { get; set; }

        public BitmapSource BannerImage
        {
            get => bannerImage;
            set
            {
                if (bannerImage != value)
                {
                    bannerImage = value;
                    OnPropertyChanged("BannerImage");
                }
            }
        }

        /// <summary>
        /// A plain auto-property without notification; the window reads it when closing an
        /// unfinished wizard.
        /// </summary>
        public string WarningMessage { get; set; }

        public string WarningMessageTitle { get; set; }

        public string BannerTitle
        {
            get => this.bannerTitle;
            set
            {
                if (!string.Equals(value, bannerTitle, StringComparison.OrdinalIgnoreCase))
                {
                    bannerTitle = value;
                    OnPropertyChanged("BannerTitle");
                }
            }
        }

        private List<WizardPageViewModelBase> _pages = new List<WizardPageViewModelBase>();

        public WizardPageViewModelBase CurrentPage
        {
            get
            {
                if (_currentPageIndex >= 0 &&
                    _currentPageIndex < this.Pages.Count)
                {
                    return Pages[_currentPageIndex];
                }
                else
                {
                    throw new InvalidOperationException("Invalid current page index!");
                }
            }
            set
            {
                // The casts to object force a reference comparison; a page not in the list yields
                // -1, and the setter then leaves all state unchanged.
                int index =
                    _pages.FindIndex(obj => (object)obj == (object)value);
                if (index >= 0 &&
                    index < _pages.Count)
                {
                    // The old page loses IsCurrentPage but keeps its IsNavigatable flag; then the
                    // target page is activated before it is marked navigatable.
                    this._pages[_currentPageIndex].IsCurrentPage = false;
                    _currentPageIndex = index;
                    this._pages[_currentPageIndex].IsCurrentPage = true;
                    this._pages[_currentPageIndex].OnActivate();
                    this._pages[_currentPageIndex].IsNavigatable = true;
                    OnPropertyChanged("CurrentPage");
                    OnPropertyChanged("IsFirstPage");
                    OnPropertyChanged("IsLastPage");
                }
            }
        }

        /// <summary>
        /// Pages before the current index become navigatable, and the current and later ones do
        /// not. Example: with 4 pages and index 2, pages 0 and 1 become true while 2 and 3 become
        /// false.
        /// </summary>
        public void ResetStateFromCurrentPage()
        {
            for (int i = 0; i < this._currentPageIndex; i++)
            {
                this._pages[i].IsNavigatable = true;
            }
            for (int i = this._currentPageIndex; i < this._pages.Count; i++)
            {
                this._pages[i].IsNavigatable = false;
            }
        }

        public bool IsLastPage
        {
            // With no pages, Count - 1 is -1, so this stays false at index 0.
            get => _currentPageIndex == (this.Pages.Count - 1);
        }

        public bool IsFirstPage
        {
            get => _currentPageIndex == 0;
        }

        public ReadOnlyCollection<WizardPageViewModelBase> Pages
        {
            // Each get wraps the live list in a new read-only view, so later AddPage calls show up
            // while callers cannot edit the list.
            get => new ReadOnlyCollection<WizardPageViewModelBase>(_pages);
        }

        public void AddPage(WizardPageViewModelBase viewModel)
        {
            _pages.Add(viewModel);
            // The back-reference lets the page's OnSelected command set CurrentPage on this form.
            viewModel.FormViewModel = this;
        }

        // Cancel command and handler
        private RelayCommand _cancelCommand;
        public ICommand CancelCommand
        {
            get
            {
                // Created lazily on first get and reused afterwards, so bindings share one command
                // instance.
                if (_cancelCommand == null)
                    _cancelCommand = new RelayCommand(
                    () => Cancel());
                return _cancelCommand;
            }
        }

        protected virtual void Cancel()
        {
            OnRequestClose(true);
        }

        protected virtual void OnRequestClose(bool isCancel)
        {
            if (RequestClose != null)
            {
                // A null EventArgs marks a cancel; WizardForm relies on this to set DialogResult
                // to false.
                if (isCancel)
                    RequestClose(this, null);
                else
                    RequestClose(this, new EventArgs());
            }
        }

        // MoveToNextCommand command and handler
        private RelayCommand  _moveNextCommand;
        public ICommand MoveNextCommand
        {
            get
            {
                if (_moveNextCommand == null)
                    _moveNextCommand = new RelayCommand(() => MoveToNextPage(), () => CanMoveToNextPage());
                return _moveNextCommand;
            }
        }

        private void MoveToNextPage()
        {
            // Validation is repeated here because Execute can run without a prior CanExecute
            // check.
            if (CanMoveToNextPage())
            {
                // The current page can veto the move by returning false from OnMoveNext, which
                // leaves the wizard where it is.
                if (_pages[_currentPageIndex].OnMoveNext())
                {
                    if (!IsLastPage)
                    {
                        this._pages[_currentPageIndex].IsNavigatable = true;
                        // The post-increment clears the flag on the old page and then advances.
                        // Example: from index 1, page 1 becomes non-current, the index becomes 2,
                        // and page 2 becomes current.
                        this._pages[_currentPageIndex++].IsCurrentPage = false;
                        this._pages[_currentPageIndex].IsCurrentPage = true;
                        this._pages[_currentPageIndex].OnActivate();
                        this._pages[_currentPageIndex].IsNavigatable = true;
                        OnPropertyChanged("CurrentPage");
                        OnPropertyChanged("IsFirstPage");
                        OnPropertyChanged("IsLastPage");
                    }
                    else
                    {
                        // IsCompleted is set before the close request, so the window's Closing
                        // handler sees a finished wizard and skips its warning.
                        this.IsCompleted = true;
                        this.OnRequestClose(false);// close and completed
                    }
                }
            }
        }

        private bool CanMoveToNextPage()
        {
            // Indexing Pages throws ArgumentOutOfRangeException when no page has been added.
            return (Pages[_currentPageIndex].ValidatePage());
        }

        // MoveToPreviousCommand command and handlers

        private RelayCommand _movePreviousCommand;
        public ICommand MovePreviousCommand
        {
            get
            {
                if (_movePreviousCommand == null)
                    _movePreviousCommand = new RelayCommand(() => MoveToPreviousPage(), () => CanMoveToPreviousPage());
                return _movePreviousCommand;
            }
        }

        private void MoveToPreviousPage()
        {
            if (CanMoveToPreviousPage())
            {
                // The post-decrement moves back one page; unlike forward moves, OnActivate is not
                // called on the page reached.
                this._pages[_currentPageIndex--].IsCurrentPage = false;
                this._pages[_currentPageIndex].IsCurrentPage = true;
                this._pages[_currentPageIndex].IsNavigatable = true;
                OnPropertyChanged("CurrentPage");
                OnPropertyChanged("IsLastPage");
                OnPropertyChanged("IsFirstPage");
            }
        }

        private bool CanMoveToPreviousPage()
        {
            // Backing up is refused only on the first page.
            if (_currentPageIndex == 0)
                return false;
            else
                return true;
        }
    }
}
