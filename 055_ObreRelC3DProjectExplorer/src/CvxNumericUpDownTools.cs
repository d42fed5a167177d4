using System.Linq;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
	internal static class CvxNumericUpDownTools
	{
		/// <summary>
		/// Edit slope to avoid the input of values out of range
		/// </summary>
		internal static readonly decimal MaxEditSlopePercentValue = 100000000;
		/// <summary>
		/// These bounds equal those set by SetNumericUpDownRangeForSlopes.
		/// </summary>
		internal static readonly decimal MinEditSlopePercentValue = -100000000000000000000000000m;

		/// <summary>
		/// KeyDown event
		/// </summary>
		internal static void nmGeneric_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				// Suppressing the key press keeps Enter from reaching the edit box, so the box
				// does not beep; the value is then selected on KeyUp.
				e.SuppressKeyPress = true;
				return;
			}
			return;
		}

		/// <summary>
		/// KeyUp event
		/// </summary>
		internal static void nmGeneric_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				selectNumericUpDownValue(sender as NumericUpDown);
				return;
			}
			return;
		}

		/// <summary>
		/// Click event
		/// </summary>
		internal static void nmGeneric_Click(object sender, System.EventArgs e)
		{
			selectNumericUpDownValue(sender as NumericUpDown);
			return;
		}

		/// <summary>
		/// Enter event
		/// </summary>
		internal static void nmGeneric_Enter(object sender, System.EventArgs e)
		{
			selectNumericUpDownValue(sender as NumericUpDown);
			return;
		}

		/// <summary>
		/// KeyUp event
		/// </summary>
		internal static void tsNmGeneric_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				// The sender must be a CvxTsNumericUpDown; the selection is made on the
				// NumericUpDown it wraps.
				selectNumericUpDownValue((sender as CvxTsNumericUpDown).NumericUpDown);
				return;
			}
			return;
		}

		/// <summary>
		/// Click event
		/// </summary>
		internal static void tsNmGeneric_Click(object sender, System.EventArgs e)
		{
			selectNumericUpDownValue((sender as CvxTsNumericUpDown).NumericUpDown);
			return;
		}

		/// <summary>
		/// Enter event
		/// </summary>
		internal static void tsNmGeneric_Enter(object sender, System.EventArgs e)
		{
			selectNumericUpDownValue((sender as CvxTsNumericUpDown).NumericUpDown);
			return;
		}

		/// <summary>
		/// Select the text of the numeric up down control
		/// </summary>
		private static void selectNumericUpDownValue(NumericUpDown nmCtrl)
		{
			// Focus comes first so the selection that follows is shown and applies to the focused
			// box.
			nmCtrl.Select();
			// Selecting the whole text lets the next keystrokes replace the value instead of being
			// added to it.
			nmCtrl.Select(0, nmCtrl.Text.Length);
			return;
		}

		/// <summary>
		/// Set the range of the numeric up down control for editing intervals (0mm - 999999mm)
		/// </summary>
		internal static void SetNumericUpDownRangeForIntervals(NumericUpDown nmCtrl)
		{
			nmCtrl.Maximum = 999999;
			nmCtrl.Minimum = 0;
			return;
		}

		/// <summary>
		/// Set the range of the numeric up down control for editing intervals (0mm - 999999mm)
		/// </summary>
		internal static void SetNumericUpDownRangeForIntervals(CvxTsNumericUpDown nmCtrl)
		{
			nmCtrl.Maximum = 999999;
			nmCtrl.Minimum = 0;
			return;
		}

		/// <summary>
		/// Set the range of the numeric up down control for editing slopes (-10^26% - 100000000%)
		/// </summary>
		internal static void SetNumericUpDownRangeForSlopes(NumericUpDown nmCtrl)
		{
			nmCtrl.Maximum = 100000000;
			nmCtrl.Minimum = -100000000000000000000000000m;
			return;
		}

		/// <summary>
		/// Set the range of the numeric up down control for editing elevations (full decimal range)
		/// </summary>
		internal static void SetNumericUpDownRangeForElevations(NumericUpDown nmCtrl)
		{
			// With the full decimal range, any value the box can hold is accepted.
			nmCtrl.Maximum = decimal.MaxValue;
			nmCtrl.Minimum = decimal.MinValue;
			return;
		}

		/// <summary>
		/// Set the minimum of the numeric up down control for editing runs (0mm)
		/// </summary>
		internal static void SetNumericUpDownRangeForRuns(NumericUpDown nmCtrl)
		{
			// Only the minimum is set here; the maximum stays as it was.
			nmCtrl.Minimum = 0.0m;
			return;
		}

		internal static bool validateNumericUpDownValue(NumericUpDown nmCtrl)
		{
			double result;
			// Checks the raw text rather than Value, because Value changes only after the box
			// validates. Parsing uses the current culture, and empty text gives false.
			return double.TryParse(nmCtrl.Text, out result);
		}
	}
}
