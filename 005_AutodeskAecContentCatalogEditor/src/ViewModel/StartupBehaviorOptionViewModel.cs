/*
 * Edits the startup option on a copy taken from appConfig at construction. appConfig changes only
 * when SaveStartupOption runs. The converter lets a bool binding stand for the one enum member
 * named by the converter parameter.
 */
using Autodesk.Aec.Content.CatalogEditor.Common;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Autodesk.Aec.Content.CatalogEditor.ViewModel
{
    public class StartupBehaviorOptionViewModel : UIContextBase
    {
        private StartupBehaviorOption startupBehaviorOption;
        private AppConfigStartupOptionViewModel appConfig;

        public StartupBehaviorOptionViewModel(AppConfigStartupOptionViewModel appConfig)
        {
            this.appConfig = appConfig;
            this.startupBehaviorOption = appConfig.StartupBehaviorOption;
        }

        public StartupBehaviorOption StartupOption
        {
            get
            {
                return startupBehaviorOption;
            }

            set
            {
                // Raises a notification on every set, even when the value is unchanged.
                startupBehaviorOption = value;
                this.OnPropertyChanged("StartupOption");
            }
        }

        public void SaveStartupOption()
        {
            appConfig.StartupBehaviorOption = StartupOption;
        }
    }

    [ValueConversion(typeof(StartupBehaviorOption), typeof(Boolean))]
    public class StartupBehaviorOptionToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
                      CultureInfo culture)
        {
            if (value == null || parameter == null)
                return false;
            string checkValue = value.ToString();
            string targetValue = parameter.ToString();
            // True when the value's text matches the parameter, ignoring case. A null value or
            // parameter gives false.
            return checkValue.Equals(targetValue,
                     StringComparison.InvariantCultureIgnoreCase);
        }

        public object ConvertBack(object value, Type targetType,
             object parameter, CultureInfo culture)
        {
            // True parses the parameter as a member of targetType, and Enum.Parse throws when it
            // names no member. False or null input returns null.
            if (value == null || parameter == null)
                return null;
            bool useValue = (bool)value;
            string targetValue = parameter.ToString();
            if (useValue)
                return Enum.Parse(targetType, targetValue);
            return null;
        }

    }

}
