/*
 * Runs the add-earthwork workflow. Run shows the input form modally in a loop. When the form
 * reports that its button was clicked, Run has the user pick a closed lightweight polyline with
 * positive area in the drawing, hands it to the form and shows the form again. The loop ends when
 * the form lists no existing surfaces, or when it reports Others.
 */
using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using AcadInterop = Autodesk.AutoCAD.Interop;
using AeccXUiLand = Autodesk.AECC.Interop.UiLand;
using AeccDb = Autodesk.Civil.DatabaseServices;

namespace AeccEarthWorkPlan
{
	public class EntryClass
	{
		public event KeyPressEventHandler KeyPressEvent = delegate
		{
		};
		private static Autodesk.AutoCAD.Interop.AcadApplication AcadApp;
		public  EntryClass()
		{
		}

		public static void AddEarthwork()
		{
			EntryClass entry = new EntryClass();
			entry.Run();
		}

		public void Run()
		{
			AcadApp = (Autodesk.AutoCAD.Interop.AcadApplication)Autodesk.AutoCAD.ApplicationServices.Application.AcadApplication;
			EarthWorkConstructionPlanUI inputFrm = new EarthWorkConstructionPlanUI();
			while (inputFrm.buttonclick != EarthWorkConstructionPlanUI.ButtonStatus.Clicked)
			{
				// With no existing surfaces in the combo box, the form is never shown and is
				// closed straight away.
				if (inputFrm.ExistingSurfaceComboBoxItemCount <= 0)
					break;
				DialogResult rs = Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(inputFrm);
				switch (inputFrm.buttonclick)
				{
					case EarthWorkConstructionPlanUI.ButtonStatus.Clicked:
						{
							object entityobj = null;
							object ptrespobj = null;
							Autodesk.AutoCAD.Interop.Common.AcadLWPolyline acadPolyline = null;
							// Repeats the prompt until the pick is a closed lightweight polyline
							// with area above zero; an open polyline or a line, for example,
							// prompts again.
							do
							{
								entityobj = null;
								ptrespobj = null;
								try
								{
									// Any exception from the pick, such as one on cancel, is
									// swallowed, which leaves entityobj null so the pick loop
									// stops.
									EWPApplication.AcadXApplication.ActiveDocument.Utility.GetEntity(out entityobj, out ptrespobj, Properties.Resources.PromptPickPolyLine);
								}
								catch (System.SystemException)
								{
								}
								if (entityobj == null)
									break;
								acadPolyline = entityobj as Autodesk.AutoCAD.Interop.Common.AcadLWPolyline;
							} while (acadPolyline == null || !acadPolyline.Closed || acadPolyline.Area <= 0.0);
							// A non-null entity here means the do-while exited through its
							// condition, so the polyline is closed and has positive area.
							if (entityobj != null)
								inputFrm.SetPolyline(acadPolyline);
							// Resetting to None keeps the outer loop running, so the form is shown
							// again with the chosen polyline set.
							inputFrm.buttonclick = EarthWorkConstructionPlanUI.ButtonStatus.None;
							break;
						}
					case EarthWorkConstructionPlanUI.ButtonStatus.Others:
						inputFrm.Close();
						return;
					default:
						break;
				}
			}
			inputFrm.Close();
			return;
		}
	}
}
