/*
 * Holds one row of closure-summary text for display. The constructor converts a
 * CogoClosureSummary's numbers into formatted strings once, and the row exposes them as bindable
 * properties along with a name and a background brush. Later setters replace the text directly and
 * raise PropertyChanged; nothing is recomputed from the summary afterwards. Rotation and Scale
 * start empty, and AdjustType is fixed at 1.
 */
using Autodesk.Civil.UiCogo.View;
using Autodesk.Civil.Cogo.Traverse;
using Autodesk.Civil.Cogo;

using AeccUiCogoNet=Autodesk.Civil.UiCogo;

namespace Autodesk.Civil.UiCogo.ViewModel
{
    public class ClosureSummaryViewModel : UiCogo.ViewModel.CogoViewModelBase
    {
        private string _Name;
        private System.Windows.Media.Brush _BackgroundBrush;
        private string _Precision = null;
        private string _ErrorDistance = null;
        private string _ErrorDirection = null;
        private string _Area = null;
        private string _AngularMisclosure = null;
        private string _Perimeter = null;
        private string _Rotation = null;
        private string _Scale = null;

        public ClosureSummaryViewModel(string name, CogoClosureSummary summary)
        {
            _Name = name;

            // Infinite precision shows the STR_INFINITY resource; any other value is shown as "1 :
            // " followed by the number with group separators and no decimals, so 12345.6 becomes
            // "1 : 12,346".
            _Precision = double.IsInfinity(summary.Precision) ? 
                Properties.Resources.STR_INFINITY : string.Format(@"1 : {0:n0}", summary.Precision);
            // The error direction angle is shown as a bearing through ToACADBearing.
            _ErrorDirection =  DoubleExtensionClass.ToACADBearing (summary.ErrorDirection);
            _ErrorDistance = summary.ErrorDistance.FormatDistance();
            // A NaN area shows the STR_REPORT_NA resource instead of a formatted number.
            _Area = double.IsNaN(summary.Area) ?
                Properties.Resources.STR_REPORT_NA : summary.Area.FormatArea();
            _AngularMisclosure = summary.AngularMisclosure.FormatAngle();
            _Perimeter = summary.Perimeter.FormatDistance();;
            _Rotation = "";
            _Scale = "";
        }

        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
                NotifyPropertyChanged("Name");
            }
        }
        public string Precision
        {
            get
            {
                return _Precision;
            }
            set
            {
                _Precision = value;
                NotifyPropertyChanged("Precision");
            }
        }
        public string ErrorDistance
        {
            get
            {
                return _ErrorDistance;
            }
            set
            {
                _ErrorDistance = value;
                NotifyPropertyChanged("ErrorDistance");
            }
        }

        public string ErrorDirection
        {
            get
            {
                return _ErrorDirection;
            }
            set
            {
                _ErrorDirection = value;
                NotifyPropertyChanged("ErrorDirection");
            }
        }
        public string Area
        {
            get
            {
                return _Area;
            }
            set
            {
                _Area = value;
                NotifyPropertyChanged("Area");
            }
        }
        /// <summary>
        /// The property is named AngleMisclosure while the field is _AngularMisclosure; the
        /// notification uses the property name, which is the one bindings must use.
        /// </summary>
        public string AngleMisclosure
        {
            get
            {
                return _AngularMisclosure;
            }
            set
            {
                _AngularMisclosure = value;
                NotifyPropertyChanged("AngleMisclosure");
            }
        }
        public string Perimeter
        {
            get
            {
                return _Perimeter;
            }
            set
            {
                _Perimeter = value;
                NotifyPropertyChanged("Perimeter");
            }
        }
        public string Rotation
        {
            get
            {
                return _Rotation;
            }
            set
            {
                _Rotation = value;
                NotifyPropertyChanged("Rotation");
            }
        }
        public string Scale
        {
            get
            {
                return _Scale;
            }
            set
            {
                _Scale = value;
                NotifyPropertyChanged("Scale");
            }
        }
        public System.Windows.Media.Brush BackgroundBrush
        {
            get
            {
                return _BackgroundBrush;
            }
            set
            {
                // Assigning the same brush instance raises no notification.
                if (_BackgroundBrush != value)
                {
                    _BackgroundBrush = value;
                    NotifyPropertyChanged("BackgroundBrush");
                }
            }
        }

        /// <summary>
        /// Always returns 1.
        /// </summary>
        public int AdjustType
        {
            get
            {
                // currently only support linear one
                return 1;
            }
        }

    }
}
