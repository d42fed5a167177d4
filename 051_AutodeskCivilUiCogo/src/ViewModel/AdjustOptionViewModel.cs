/*
 * Builds the list of traverse adjustment options from the saved user settings, with one option per
 * rule in CogoAdjustmentRuleManager.Rules. Each option carries an included flag, a default flag
 * and a color, and the view model also holds an angular color and three curve flags. The
 * constructor runs LoadAdjustOptionSettings to fill everything, and SaveAdjustOptionSettings
 * writes the same values back and persists them. GetDefaultAdjustOption and GetNewSelectedRuleName
 * let a caller keep a selected rule when the included set changes, falling back to the option
 * marked default. Setters raise PropertyChanged so bound views refresh, and the three bool setters
 * raise it only when the value really changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Civil.Cogo.Traverse;
using System.Collections.ObjectModel;
using System.Windows.Media;

using AeccUiCogoNet = Autodesk.Civil.UiCogo;


namespace Autodesk.Civil.UiCogo.ViewModel
{
    public class AdjustOptionViewModel : CogoViewModelBase
    {
        /// <summary>
        /// BalanceViewModel indexes this collection by position and uses the same position in its
        /// AdjustedResultsCollection, so the order here must stay the order of the rules.
        /// </summary>
        private ObservableCollection<AdjustOption> _adjustOptions = new ObservableCollection<AdjustOption>();
        /// <summary>
        /// These starting values last only until the constructor runs LoadAdjustOptionSettings,
        /// which replaces all four from settings.
        /// </summary>
        private Color _angularColor = Colors.White;
        private bool _isAcrossChordSet = true;
        private bool _isAtPISet = false;
        private bool _isExtendToPI = true;

        public AdjustOptionViewModel()
        {
            // Loading here means the collection already holds one option per rule once the object
            // exists.
            LoadAdjustOptionSettings();
        }

        public ObservableCollection<AdjustOption> AdjustOptions
        {
            get
            {
                return _adjustOptions;
            }
            set
            {
                // Replacing the whole collection needs this notification; adds and removes inside
                // it are reported by ObservableCollection itself.
                _adjustOptions = value;
                NotifyPropertyChanged("AdjustOptions");
            }
        }

        public Color GetColorByRuleName(string ruleName)
        {
            // Single throws InvalidOperationException when no option, or more than one, has that
            // rule name, so the name must belong to exactly one loaded rule.
            return AdjustOptions.Single(i => i.Rule.Name == ruleName).Color;
        }

        public Color AngularColor
        {
            get
            {
                return _angularColor;
            }
            set
            {
                // There is no equality check here, so assigning the same color still raises
                // PropertyChanged.
                _angularColor = value;
                NotifyPropertyChanged("AngularColor");
            }
        }

        public bool IsAcrossChordSet
        {
            get
            {
                return _isAcrossChordSet;
            }
            set
            {
                if (_isAcrossChordSet != value)
                {
                    _isAcrossChordSet = value;
                    NotifyPropertyChanged("IsAcrossChordSet");
                }
            }
        }

        public bool IsAtPISet
        {
            get
            {
                return _isAtPISet;
            }
            set
            {
                if (_isAtPISet != value)
                {
                    _isAtPISet = value;
                    NotifyPropertyChanged("IsAtPISet");
                }
            }
        }
        public bool IsExtendToPI
        {
            get
            {
                return _isExtendToPI;
            }
            set
            {
                if (_isExtendToPI != value)
                {
                    _isExtendToPI = value;
                    NotifyPropertyChanged("IsExtendToPI");
                }
            }
        }

        /// <summary>
        /// Returns the first option whose IsDefault is set, or null when none is marked, for
        /// example when the saved default names a rule that Rules does not contain.
        /// </summary>
        public AdjustOption GetDefaultAdjustOption()
        {
            foreach (AdjustOption nextAdjustOption in _adjustOptions)
            {
                if (nextAdjustOption.IsDefault)
                {
                    return nextAdjustOption;
                }
            }
            return null;
        }

        /// <summary>
        /// Keeps the old name only while its option is still included; if "Transit" was selected
        /// and then excluded, the default rule's name is returned instead, whether or not that
        /// default is itself included, or null when there is no default.
        /// </summary>
        public string GetNewSelectedRuleName(string oldSelectedRuleName)
        {
            // if oldSelectedRuleName is included return it 
            foreach (AdjustOption nextAdjustOption in _adjustOptions)
            {
                if (nextAdjustOption.Included && oldSelectedRuleName == nextAdjustOption.Rule.Name)
                {
                    return oldSelectedRuleName;
                }
            }
            // otherwise return the adjustment type which is set as default
            AdjustOption defaultOption = GetDefaultAdjustOption();
            return defaultOption==null?null:defaultOption.Rule.Name;
        }

        internal void LoadAdjustOptionSettings()
        {
            // Set "Adjustment Options" based on saved settings
            _adjustOptions.Clear();
            // Rules decides which options exist and in what order; a rule whose name is not one of
            // the four known names still gets an option, included, white and never default.
            List<CogoAdjustmentRuleBase> adjustmentRules = CogoAdjustmentRuleManager.Rules;
            var settings = AeccUiCogoNet.Properties.Settings.Default;
            string defaultAdjustment = settings.DefaultAdjustment;
            // An empty saved value, or one that matches none of the four known names, falls back
            // to Compass; the empty string that SaveAdjustOptionSettings writes when no rule is
            // included therefore loads back as Compass.
            if (defaultAdjustment.isNullOrEmpty()
                || ((defaultAdjustment != CogoAdjustmentRuleManager.AdjustmentCompassName)
                    && (defaultAdjustment != CogoAdjustmentRuleManager.AdjustmentTransitName)
                    && (defaultAdjustment != CogoAdjustmentRuleManager.AdjustmenCrandallName)
                    && (defaultAdjustment != CogoAdjustmentRuleManager.AdjustmentGrantLineName)))
            {
                // make "Compass" by default if there is no default saved, or it is "none"
                defaultAdjustment = CogoAdjustmentRuleManager.AdjustmentCompassName;
            }

            for (int i = 0; i < adjustmentRules.Count; i++)
            {
                // if it is first use, make all included by default
                bool included = true;
                bool def = false;
                Color color = Colors.White;
                // Each known name reads its own included flag and color from settings; only R, G
                // and B are copied, and Color.FromRgb makes the result fully opaque.
                if (adjustmentRules[i].Name == CogoAdjustmentRuleManager.AdjustmentCompassName)
                {
                    included = settings.CompassIncluded;
                    def = defaultAdjustment == CogoAdjustmentRuleManager.AdjustmentCompassName;
                    color = Color.FromRgb(settings.CompassColor.R, settings.CompassColor.G, settings.CompassColor.B);
                }
                if (adjustmentRules[i].Name == CogoAdjustmentRuleManager.AdjustmentTransitName)
                {
                    included = settings.TransitIncluded;
                    def = defaultAdjustment == CogoAdjustmentRuleManager.AdjustmentTransitName;
                    color = Color.FromRgb(settings.TransitColor.R, settings.TransitColor.G, settings.TransitColor.B);
                }
                if (adjustmentRules[i].Name == CogoAdjustmentRuleManager.AdjustmenCrandallName)
                {
                    included = settings.CrandallIncluded;
                    def = defaultAdjustment == CogoAdjustmentRuleManager.AdjustmenCrandallName;
                    color = Color.FromRgb(settings.CrandallColor.R, settings.CrandallColor.G, settings.CrandallColor.B);
                }
                if (adjustmentRules[i].Name == CogoAdjustmentRuleManager.AdjustmentGrantLineName)
                {
                    included = settings.GrantLineIncluded;
                    def = defaultAdjustment == CogoAdjustmentRuleManager.AdjustmentGrantLineName;
                    color = Color.FromRgb(settings.GrantLineColor.R, settings.GrantLineColor.G, settings.GrantLineColor.B);
                }

                // Each option is given this view model as well as its rule, flags and color.
                _adjustOptions.Add(new AdjustOption(included, def, adjustmentRules[i], color, this));
            }
            // The remaining values go through the properties rather than the fields, so bound
            // views are notified of the loaded settings.
            AngularColor = Color.FromRgb(settings.AngularColor.R, settings.AngularColor.G, settings.AngularColor.B);
            IsAcrossChordSet = settings.AcrossChord;
            IsAtPISet = settings.AtPI;
            IsExtendToPI = settings.ExtendToPI;
        }
        
        /// <summary>
        /// Writes every option back by rule name; each Single call needs exactly one option for
        /// each of the four known names, and at least one included rule needs exactly one option
        /// marked default.
        /// </summary>
        internal void SaveAdjustOptionSettings()
        { 
            var settings = AeccUiCogoNet.Properties.Settings.Default;
            settings.CompassIncluded = _adjustOptions.Single(i => i.Rule.Name == CogoAdjustmentRuleManager.AdjustmentCompassName).Included;
            settings.TransitIncluded = _adjustOptions.Single(i => i.Rule.Name == CogoAdjustmentRuleManager.AdjustmentTransitName).Included;
            settings.CrandallIncluded = _adjustOptions.Single(i => i.Rule.Name == CogoAdjustmentRuleManager.AdjustmenCrandallName).Included;
            settings.GrantLineIncluded = _adjustOptions.Single(i => i.Rule.Name == CogoAdjustmentRuleManager.AdjustmentGrantLineName).Included;
            // When no rule is included, an empty default is stored, and loading turns it back into
            // Compass.
            if (settings.CompassIncluded || settings.TransitIncluded || settings.CrandallIncluded || settings.GrantLineIncluded)
            {
                settings.DefaultAdjustment = _adjustOptions.Single(i => i.IsDefault).Rule.Name;
            }
            else
            {
                settings.DefaultAdjustment = string.Empty;
            }

            Color color = _adjustOptions.Single(i => i.Rule.Name == CogoAdjustmentRuleManager.AdjustmentCompassName).Color;
            // System.Drawing.Color.FromArgb with three components gives alpha 255, so only the RGB
            // of each color is kept.
            settings.CompassColor = System.Drawing.Color.FromArgb(color.R, color.G, color.B);
            color = _adjustOptions.Single(i => i.Rule.Name == CogoAdjustmentRuleManager.AdjustmentTransitName).Color;
            settings.TransitColor = System.Drawing.Color.FromArgb(color.R, color.G, color.B);
            color = _adjustOptions.Single(i => i.Rule.Name == CogoAdjustmentRuleManager.AdjustmenCrandallName).Color;
            settings.CrandallColor = System.Drawing.Color.FromArgb(color.R, color.G, color.B);
            color = _adjustOptions.Single(i => i.Rule.Name == CogoAdjustmentRuleManager.AdjustmentGrantLineName).Color;
            settings.GrantLineColor = System.Drawing.Color.FromArgb(color.R, color.G, color.B);
            settings.AngularColor = System.Drawing.Color.FromArgb(AngularColor.R, AngularColor.G, AngularColor.B);
            settings.AcrossChord = _isAcrossChordSet;
            settings.AtPI = _isAtPISet;
            settings.ExtendToPI = _isExtendToPI;
            // Nothing set above is persisted until this Save call.
            settings.Save();
        }
    }
}
