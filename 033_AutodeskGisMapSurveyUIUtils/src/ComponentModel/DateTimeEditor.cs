/*
 * Edits a date value in a property grid through a drop-down calendar. EditValue reads the current
 * date, shows the calendar, blocks until it closes, and returns either the original object or a
 * new non-null SurveyProperty holding the picked day.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Autodesk.Gis.Map.Survey.UI.Utils
{
    /// <summary>
    /// Drops a calendar below a SurveyProperty that holds a date; the chosen day becomes a new value.
    /// </summary>
    public class DateTimeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Without the forms editor service there is no host to drop the calendar into, so the
            // value comes back unchanged.
            IWindowsFormsEditorService service = provider == null ? null : provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            if (service == null)
                return value;
            SurveyProperty svProp = value as SurveyProperty;
            // A null property, or a value that is not a SurveyProperty, opens the calendar on
            // today.
            DateTime date = DateTime.Today;
            if (svProp != null && !svProp.IsNull)
                date = Convert.ToDateTime(svProp.Value, System.Globalization.CultureInfo.InvariantCulture);
            using (MonthCalendar calendar = new MonthCalendar())
            {
                calendar.MaxSelectionCount = 1;
                calendar.SetDate(date);
                // DropDownControl returns only once the drop-down closes, so closing on
                // DateSelected lets one click end the edit.
                calendar.DateSelected += delegate { service.CloseDropDown(); };
                service.DropDownControl(calendar);
                // Picking the starting day returns the original object, so nothing is marked
                // dirty. For a null property that started on today, picking today leaves it null.
                if (calendar.SelectionStart.Date == date.Date)
                    return value;
                // Only the date part is kept, so a picked day has midnight as its time.
                return new SurveyProperty(false, calendar.SelectionStart.Date);
            }
        }
    }
}
