
/*
 * Redraws the current plot and splits a headwater-driven flow between road overtopping and the
 * culvert barrels. The redraw handler clears zoom, resets scrolling, then picks a plot routine
 * from the Task code; ComputeCulvByHo works on the entry selected by Module1.Sc.
 */
using C1.Win.C1FlexGrid;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace Express
{
	public partial class MainMenu : UserControl
	{
		private void REDRAW_ClickEvent(System.Object eventSender, System.EventArgs eventArgs)
		{
			ImZoomed = false;
			ZoomOn = false;
			this.SetScroll();
			// Task codes other than "1" to "5" redraw nothing.
			switch (Task)
			{
				case "1":
					PlotCulv();
					break;
				case "2":
					PlotChannel();
					break;
				case "3":
					PlotInlet();
					break;
				case "4":
					PlotHyd();
					break;
				case "5":
					PlotWeir();
					break;
			}
			Cursor = Cursors.Default;
		}
		bool ComputeCulvByHo(double Ho)
		{
			// this computes the weir and culvert flows
			bool ComputeCulvByHo = false;
			Module1.QTop[Module1.Sc].EngValue = (float)(Module1.Cbcw * Module1.CRESTWIDTH[Module1.Sc].EngValue * Math.Pow(Ho - Module1.TOPELEV[Module1.Sc].EngValue, 1.5));
			// Example: QTop 30 and Flow 100 leave 70, and NB 2 gives 35 per barrel.
			Module1.QCH[Module1.Sc].EngValue = Flow - Module1.QTop[Module1.Sc].EngValue;
			Module1.QCH[Module1.Sc].EngValue /= Module1.NB[Module1.Sc];
			// A negative value means overtopping alone exceeds Flow, so ComputeCulv is skipped and
			// false is returned.
			if (Module1.QCH[Module1.Sc].EngValue < 0)
			{
				ComputeCulvByHo = false;
			}
			else
			{
				Module1.ComputeCulv();
				ComputeCulvByHo = true;
			};
			return ComputeCulvByHo;
		}
	}
}
