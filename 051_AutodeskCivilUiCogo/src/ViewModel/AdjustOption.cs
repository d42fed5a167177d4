/*
 * Represents one traverse adjustment choice in a list owned by an AdjustOptionViewModel, carrying
 * a rule, a display color, and Included and IsDefault flags. The Included and IsDefault setters
 * walk the owner's AdjustOptions so that at most one option is the default. They also keep the
 * default on an included option whenever one exists. Changes are reported through
 * NotifyPropertyChanged for binding.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Civil.Cogo.Traverse;


namespace Autodesk.Civil.UiCogo.ViewModel
{
    public class AdjustOption : CogoViewModelBase
    {

        public AdjustOption( bool included, bool isDefault, CogoAdjustmentRuleBase rule,
                                System.Windows.Media.Color color, AdjustOptionViewModel viewModel)
        {
            _included = included;
            _isDefault = isDefault;
            _rule = rule;
            _color = color;
            _adjustOptionViewModel = viewModel;
        }

        /// <summary>
        /// This is the owner whose AdjustOptions list the flag setters scan. It must already hold
        /// this option's siblings before Included or IsDefault changes.
        /// </summary>
        private AdjustOptionViewModel _adjustOptionViewModel;

        private bool _included = true;
        public bool Included
        {
            get
            {
                return _included;
            }
            set
            {
                if (_included != value)
                {
                    _included = value;
                    NotifyPropertyChanged("Included");

                    //if we are not including the item then uncheck isDefault as well
                    if (_included == true)
                    {
                        // A newly included option becomes the default only if no other included
                        // option already is one.
                        bool setDefault = false;
                        foreach (AdjustOption option in _adjustOptionViewModel.AdjustOptions)
                        {
                            if (option != this && option.IsDefault && option.Included)
                            {
                                setDefault = true;
                                break;
                            }
                        }
                        if (!setDefault)
                        {
                            IsDefault = true;
                        }
                    }
                    else
                    {
                        // Excluding the default hands the default to the first other included
                        // option in list order. If no other option is included, no option stays
                        // default.
                        if (IsDefault == true)
                        {
                            // Clearing this flag first means the promoted option's IsDefault
                            // setter does not find this option still marked as default.
                            IsDefault = false;
                           
                            foreach (AdjustOption option in _adjustOptionViewModel.AdjustOptions)
                            {
                                if (option != this && option.Included)
                                {
                                    option.IsDefault = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

        }

        private bool _isDefault = true;
        public bool IsDefault
        {
            get
            {
                return _isDefault;
            }
            set
            {
                if (_isDefault != value)
                {
                    _isDefault = value;
                    NotifyPropertyChanged("IsDefault");

                    //if we are making this the default then remove default from all the other options
                    if (_isDefault == true)
                    {
                        // The loop stops at the first other default it finds, so it relies on at
                        // most one existing default. Clearing that one re-enters its setter with
                        // false, which does nothing further.
                        foreach (AdjustOption option in _adjustOptionViewModel.AdjustOptions)
                        {
                            if (option != this && option.IsDefault)
                            {
                                option.IsDefault = false;
                                break;
                            }
                        }
                    }
                }
            }
        }

        private CogoAdjustmentRuleBase _rule = null;
        public CogoAdjustmentRuleBase Rule
        {
            get
            {
                return _rule;
            }
            set
            {
                // Rule and Color notify on every set, even when the value is unchanged.
                _rule = value;
                NotifyPropertyChanged("Rule");
            }
        }

        private Color _color = Colors.White;
        public Color Color
        {
            get
            {
                return _color;
            }
            set
            {
                _color = value;
                NotifyPropertyChanged("Color");
            }
        }



    }//end AdjustOptions

}//end namespace
