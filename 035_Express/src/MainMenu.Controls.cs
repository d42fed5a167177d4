/*
 * Builds the control side of the MainMenu user control. The constructor sizes the shared float
 * tables and control arrays, and sets four fixed layout positions before the designer code runs.
 * After InitializeComponent it gathers the 28 numbered picture boxes into Pic2 and then calls
 * Form_Initialize_Renamed. Dispose releases the designer component container. The remaining
 * properties wrap backing fields for scroll bars, buttons, panels, picture boxes and menu items.
 * Setters that carry handlers detach them from the old control before storing the new one and
 * attach them to it, so reassigning a control moves its event wiring instead of duplicating it.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.PowerPacks;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace Express
{
	public partial class MainMenu : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The constructor does setup in a fixed order: fields, then designer controls, then the
		/// Pic2 list, and finally the form initialization that can rely on all of them.
		/// </summary>
		[DebuggerNonUserCode()]
		public MainMenu() : base()
		{
			// This is subscribed before InitializeComponent, so any size change made while the
			// designer code runs already reaches MainMenu_SizeChanged.
			SizeChanged += MainMenu_SizeChanged;
			// These are two-dimensional tables with four columns each; Gut has rows 0 to 17, and
			// the others follow the same pattern with their own row counts. Every cell starts at
			// 0.
			Gut = new float[18, 4];
			Inlet = new float[23, 4];
			Depr = new float[5, 4];
			Water = new float[10, 4];
			// The control arrays only reserve slots (21, 6 and 6); every element stays null until
			// other code fills it.
			SectionBut = new RadioButton[21];
			BUTTON = new Button[6];
			TaskBut = new Control[6];
			// The right-hand pair sits 42.5 further along than the left-hand pair (4 + 42.5 =
			// 46.5, 21.5 + 42.5 = 64), so both columns keep the same 17.5 label-to-value gap.
			XLeftLabel = 4;
			XLeftValue = 21.5;
			XRightLabel = 46.5;
			XRightValue = 64;
			// This list exists so Pic2 is never null while the designer code runs; it is replaced
			// after InitializeComponent.
			Pic2 = new List<System.Windows.Forms.PictureBox>();
			// The static is set before InitializeComponent, so it already points at this instance
			// while the designer code and Form_Initialize_Renamed run. The last constructed
			// MainMenu overwrites it.
			_currentInstance = this;

			//This call is required by the Windows Form Designer.
			InitializeComponent();
			// The list is rebuilt here because the _Pic2_n properties only hold controls once
			// InitializeComponent has assigned them.
			Pic2 = new List<System.Windows.Forms.PictureBox>();
			// The adds run in index order, so Pic2[i] is _Pic2_i; for example, Pic2[5] is _Pic2_5.
			// A box the designer left unassigned would enter the list as null.
			Pic2.Add(_Pic2_0);
			Pic2.Add(_Pic2_1);
			Pic2.Add(_Pic2_2);
			Pic2.Add(_Pic2_3);
			Pic2.Add(_Pic2_4);
			Pic2.Add(_Pic2_5);
			Pic2.Add(_Pic2_6);
			Pic2.Add(_Pic2_7);
			Pic2.Add(_Pic2_8);
			Pic2.Add(_Pic2_9);
			Pic2.Add(_Pic2_10);
			Pic2.Add(_Pic2_11);
			Pic2.Add(_Pic2_12);
			Pic2.Add(_Pic2_13);
			Pic2.Add(_Pic2_14);
			Pic2.Add(_Pic2_15);
			Pic2.Add(_Pic2_16);
			Pic2.Add(_Pic2_17);
			Pic2.Add(_Pic2_18);
			Pic2.Add(_Pic2_19);
			Pic2.Add(_Pic2_20);
			Pic2.Add(_Pic2_21);
			Pic2.Add(_Pic2_22);
			Pic2.Add(_Pic2_23);
			Pic2.Add(_Pic2_24);
			Pic2.Add(_Pic2_25);
			Pic2.Add(_Pic2_26);
			Pic2.Add(_Pic2_27);
			// This call comes last so that it sees the designer controls, the filled Pic2 list and
			// the array sizes set above.
			Form_Initialize_Renamed();
		}

		//UserControl overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool Disposing)
		{
			// The component container is disposed only on the managed path (Disposing true); a
			// finalizer-driven call skips it.
			if (Disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			// The base class is disposed on both paths, after the container.
			base.Dispose(Disposing);
		}

		/// <summary>
		/// This static flag is shared by every MainMenu instance and starts false.
		/// </summary>
		public static bool m_bRunningFromC3D = false;
        private static MainMenu _currentInstance = null;
		/// <summary>
		/// This static flag is likewise process-wide and starts false; each instance reads and
		/// writes the same value.
		/// </summary>
		public static bool EXPFileChanged = false;

		public virtual VScrollBar SCROLLY
		{
			get
			{
				return _SCROLLY;
			}
			// Synchronized makes the setter lock on the instance, so two threads cannot interleave
			// the detach, store and attach steps.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// A new delegate for the same method and target compares equal to the one added
				// earlier, so the -= below removes the earlier subscription.
				ScrollEventHandler obj = SCROLLY_Scroll;
				// The null check covers the first assignment and any assignment of null; in both
				// cases there is nothing to detach.
				if (_SCROLLY != null)
				{
					_SCROLLY.Scroll -= obj;
				}
				_SCROLLY = value;
				// Only a non-null scroll bar is hooked; assigning null leaves the property with no
				// subscription.
				if (_SCROLLY != null)
				{
					_SCROLLY.Scroll += obj;
				}
			}
		}

		/// <summary>
		/// This setter follows the same detach, store and attach order as SCROLLY, using
		/// SCROLLX_Scroll.
		/// </summary>
		public virtual HScrollBar SCROLLX
		{
			get
			{
				return _SCROLLX;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				ScrollEventHandler obj = SCROLLX_Scroll;
				if (_SCROLLX != null)
				{
					_SCROLLX.Scroll -= obj;
				}
				_SCROLLX = value;
				if (_SCROLLX != null)
				{
					_SCROLLX.Scroll += obj;
				}
			}
		}

		/// <summary>
		/// While a button is assigned, its Click is routed to RunBut_Click; replacing the button
		/// moves that routing to the new one.
		/// </summary>
		public virtual Button RunBut
		{
			get
			{
				return _RunBut;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = RunBut_Click;
				if (_RunBut != null)
				{
					_RunBut.Click -= obj;
				}
				_RunBut = value;
				if (_RunBut != null)
				{
					_RunBut.Click += obj;
				}
			}
		}

		/// <summary>
		/// ClearBut_Click stays attached only to the currently stored button.
		/// </summary>
		public virtual Button ClearBut
		{
			get
			{
				return _ClearBut;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = ClearBut_Click;
				if (_ClearBut != null)
				{
					_ClearBut.Click -= obj;
				}
				_ClearBut = value;
				if (_ClearBut != null)
				{
					_ClearBut.Click += obj;
				}
			}
		}

		/// <summary>
		/// This is a plain store with no event wiring, so swapping the panel needs no cleanup.
		/// </summary>
		public virtual Panel TopPanel
		{
			get
			{
				return _TopPanel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TopPanel = value;
			}
		}

		public virtual TextBox ScenarioName
		{
			get
			{
				return _ScenarioName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Both Enter and Leave are moved together, so the stored text box always has
				// either both handlers or neither.
				EventHandler enter = ScenarioName_Enter;
				EventHandler leave = ScenarioName_Leave;
				if (_ScenarioName != null)
				{
					_ScenarioName.Enter -= enter;
					_ScenarioName.Leave -= leave;
				}
				_ScenarioName = value;
				if (_ScenarioName != null)
				{
					_ScenarioName.Enter += enter;
					_ScenarioName.Leave += leave;
				}
			}
		}

		public virtual Panel Panel
		{
			get
			{
				return _Panel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Panel = value;
			}
		}

		/// <summary>
		/// The picture-box properties only store the reference. Pic2 copied these references in the
		/// constructor, so assigning a new box here later does not update Pic2.
		/// </summary>
		public virtual PictureBox _Pic2_27
		{
			get
			{
				return __Pic2_27;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__Pic2_27 = value;
			}
		}

		public virtual PictureBox _Pic2_26
		{
			get
			{
				return __Pic2_26;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__Pic2_26 = value;
			}
		}

		public virtual PictureBox _Pic2_25
		{
			get
			{
				return __Pic2_25;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__Pic2_25 = value;
			}
		}

		public virtual PictureBox _Pic2_24
		{
			get
			{
				return __Pic2_24;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__Pic2_24 = value;
			}
		}

		public virtual PictureBox _Pic2_23
		{
			get
			{
				return __Pic2_23;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__Pic2_23 = value;
			}
		}

		public virtual PictureBox _Pic2_22
		{
			get
			{
				return __Pic2_22;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__Pic2_22 = value;
			}
		}

		public virtual PictureBox _Pic2_21
		{
			get
			{
				return __Pic2_21;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__Pic2_21 = value;
			}
		}

		public virtual PictureBox _Pic2_20
		{
			get
			{
				return __Pic2_20;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__Pic2_20 = value;
			}
		}

		public virtual PictureBox _Pic2_19
		{
			get
			{
				return __Pic2_19;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__Pic2_19 = value;
			}
		}

		public virtual PictureBox _Pic2_18
		{
			get
			{
				return __Pic2_18;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__Pic2_18 = value;
			}
		}

		public virtual PictureBox _Pic2_17
		{
			get
			{
				return __Pic2_17;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__Pic2_17 = value;
			}
		}

		public virtual PictureBox _Pic2_16
		{
			get
			{
				return __Pic2_16;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__Pic2_16 = value;
			}
		}

		/// <summary>
		/// The _Pic2_n properties are declared out of numeric order; Pic2's order comes only from
		/// the constructor's adds.
		/// </summary>
		public virtual PictureBox _Pic2_12
		{
			get
			{
				return __Pic2_12;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__Pic2_12 = value;
			}
		}


		public virtual PictureBox _Pic2_14
		{
			get
			{
				return __Pic2_14;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__Pic2_14 = value;
			}
		}

		public virtual PictureBox _Pic2_15
		{
			get
			{
				return __Pic2_15;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__Pic2_15 = value;
			}
		}

		public virtual PictureBox _Pic2_13
		{
			get
			{
				return __Pic2_13;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__Pic2_13 = value;
			}
		}

		public virtual PictureBox _Pic2_11
		{
			get
			{
				return __Pic2_11;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__Pic2_11 = value;
			}
		}

		public virtual PictureBox _Pic2_10
		{
			get
			{
				return __Pic2_10;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__Pic2_10 = value;
			}
		}

		public virtual PictureBox _Pic2_9
		{
			get
			{
				return __Pic2_9;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__Pic2_9 = value;
			}
		}

		public virtual PictureBox _Pic2_4
		{
			get
			{
				return __Pic2_4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__Pic2_4 = value;
			}
		}

		public virtual PictureBox _Pic2_6
		{
			get
			{
				return __Pic2_6;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__Pic2_6 = value;
			}
		}

		public virtual PictureBox _Pic2_8
		{
			get
			{
				return __Pic2_8;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__Pic2_8 = value;
			}
		}

		public virtual PictureBox _Pic2_7
		{
			get
			{
				return __Pic2_7;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__Pic2_7 = value;
			}
		}

		public virtual PictureBox _Pic2_5
		{
			get
			{
				return __Pic2_5;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__Pic2_5 = value;
			}
		}

		public virtual PictureBox _Pic2_3
		{
			get
			{
				return __Pic2_3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__Pic2_3 = value;
			}
		}

		public virtual PictureBox _Pic2_2
		{
			get
			{
				return __Pic2_2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__Pic2_2 = value;
			}
		}

		public virtual PictureBox _Pic2_1
		{
			get
			{
				return __Pic2_1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__Pic2_1 = value;
			}
		}

		public virtual PictureBox _Pic2_0
		{
			get
			{
				return __Pic2_0;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__Pic2_0 = value;
			}
		}

		public virtual HydroPictureBox Pic1
		{
			get
			{
				return _Pic1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Three mouse handlers are captured so the same delegates can be removed from the
				// old box and added to the new one.
				MouseEventHandler loc_Pic1 = Pic1_MouseClick;
				MouseEventHandler loc_Pic2 = Pic1_MouseMove;
				MouseEventHandler loc_Pic3 = Pic1_MouseUp;
				// Detaching from the old box first means a replaced HydroPictureBox no longer
				// calls back into this control.
				if (_Pic1 != null)
				{
					_Pic1.MouseClick -= loc_Pic1;
					_Pic1.MouseMove -= loc_Pic2;
					_Pic1.MouseUp -= loc_Pic3;
				}

				_Pic1 = value;
				if (_Pic1 != null)
				{
					_Pic1.MouseClick += loc_Pic1;
					_Pic1.MouseMove += loc_Pic2;
					_Pic1.MouseUp += loc_Pic3;
				}
			}
		}

		/// <summary>
		/// Tips is a plain store with no handlers.
		/// </summary>
		public virtual Label Tips
		{
			get
			{
				return _Tips;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Tips = value;
			}
		}

		/// <summary>
		/// Each menu item with a Click handler uses the same detach, store and attach order as the
		/// buttons.
		/// </summary>
		public virtual ToolStripMenuItem MNUNew
		{
			get
			{
				return _MNUNew;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = MNUNew_Click;
				if (_MNUNew != null)
				{
					_MNUNew.Click -= obj;
				}

				_MNUNew = value;
				if (_MNUNew != null)
				{
					_MNUNew.Click += obj;
				}
			}
		}

		public virtual ToolStripMenuItem MNUOpen
		{
			get
			{
				return _MNUOpen;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = MNUOpen_Click;
				if (_MNUOpen != null)
				{
					_MNUOpen.Click -= obj;
				}

				_MNUOpen = value;
				if (_MNUOpen != null)
				{
					_MNUOpen.Click += obj;
				}
			}
		}

		public virtual ToolStripMenuItem MNUSave
		{
			get
			{
				return _MNUSave;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = MNUSave_Click;
				if (_MNUSave != null)
				{
					_MNUSave.Click -= obj;
				}

				_MNUSave = value;
				if (_MNUSave != null)
				{
					_MNUSave.Click += obj;
				}
			}
		}

		public virtual ToolStripMenuItem MNUSaveAs
		{
			get
			{
				return _MNUSaveAs;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = MNUSaveAs_Click;
				if (_MNUSaveAs != null)
				{
					_MNUSaveAs.Click -= obj;
				}

				_MNUSaveAs = value;
				if (_MNUSaveAs != null)
				{
					_MNUSaveAs.Click += obj;
				}
			}
		}

		/// <summary>
		/// Separators only store their reference and have no handlers.
		/// </summary>
		public virtual ToolStripSeparator Bar2
		{
			get
			{
				return _Bar2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Bar2 = value;
			}
		}

		public virtual ToolStripMenuItem MNUPrintReport
		{
			get
			{
				return _MNUPrintReport;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = MNUPrintReport_Click;
				if (_MNUPrintReport != null)
				{
					_MNUPrintReport.Click -= obj;
				}

				_MNUPrintReport = value;
				if (_MNUPrintReport != null)
				{
					_MNUPrintReport.Click += obj;
				}
			}
		}

		public virtual ToolStripMenuItem MNUPrintTable
		{
			get
			{
				return _MNUPrintTable;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = MNUPrintTable_Click;
				if (_MNUPrintTable != null)
				{
					_MNUPrintTable.Click -= obj;
				}

				_MNUPrintTable = value;
				if (_MNUPrintTable != null)
				{
					_MNUPrintTable.Click += obj;
				}
			}
		}

		/// <summary>
		/// MNUPrint has no Click handler here; only MNUPrintReport and MNUPrintTable are wired.
		/// </summary>
		public virtual ToolStripMenuItem MNUPrint
		{
			get
			{
				return _MNUPrint;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_MNUPrint = value;
			}
		}

		public virtual ToolStripSeparator Bar3
		{
			get
			{
				return _Bar3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Bar3 = value;
			}
		}

		public virtual ToolStripMenuItem MNUExportBMP
		{
			get
			{
				return _MNUExportBMP;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = MNUExportBMP_Click;
				if (_MNUExportBMP != null)
				{
					_MNUExportBMP.Click -= obj;
				}

				_MNUExportBMP = value;
				if (_MNUExportBMP != null)
				{
					_MNUExportBMP.Click += obj;
				}
			}
		}

		public virtual ToolStripMenuItem MNUExportCom
		{
			get
			{
				return _MNUExportCom;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = MNUExportCom_Click;
				if (_MNUExportCom != null)
				{
					_MNUExportCom.Click -= obj;
				}

				_MNUExportCom = value;
				if (_MNUExportCom != null)
				{
					_MNUExportCom.Click += obj;
				}
			}
		}

		public virtual ToolStripMenuItem MNUExportTab
		{
			get
			{
				return _MNUExportTab;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = MNUExportTab_Click;
				if (_MNUExportTab != null)
				{
					_MNUExportTab.Click -= obj;
				}

				_MNUExportTab = value;
				if (_MNUExportTab != null)
				{
					_MNUExportTab.Click += obj;
				}
			}
		}

		/// <summary>
		/// MNUExportResults and MNUExport store their reference without a Click handler.
		/// </summary>
		public virtual ToolStripMenuItem MNUExportResults
		{
			get
			{
				return _MNUExportResults;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_MNUExportResults = value;
			}
		}

		public virtual ToolStripMenuItem MNUExport
		{
			get
			{
				return _MNUExport;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_MNUExport = value;
			}
		}

		public virtual ToolStripSeparator Bar
		{
			get
			{
				return _Bar;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Bar = value;
			}
		}

		/// <summary>
		/// MNUExit_Click follows the stored item and is removed from any item it replaces.
		/// </summary>
		public virtual ToolStripMenuItem MNUExit
		{
			get
			{
				return _MNUExit;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = MNUExit_Click;
				if (_MNUExit != null)
				{
					_MNUExit.Click -= obj;
				}

				_MNUExit = value;
				if (_MNUExit != null)
				{
					_MNUExit.Click += obj;
				}
			}
		}

		/// <summary>
		/// MNUFile is a plain store with no handler.
		/// </summary>
		public virtual ToolStripMenuItem MNUFile
		{
			get
			{
				return _MNUFile;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_MNUFile = value;
			}
		}

		/// <summary>
		/// MNUIDFView_Click is moved to each newly assigned item and detached from the previous
		/// one.
		/// </summary>
		public virtual ToolStripMenuItem MNUIDFView
		{
			get
			{
				return _MNUIDFView;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = MNUIDFView_Click;
				if (_MNUIDFView != null)
				{
					_MNUIDFView.Click -= obj;
				}
				_MNUIDFView = value;
				if (_MNUIDFView != null)
				{
					_MNUIDFView.Click += obj;
				}
			}
		}
	}
}
