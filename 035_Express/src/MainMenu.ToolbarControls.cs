/*
 * Each toolbar button, check box, grid, menu item and timer of MainMenu is wrapped in a property
 * whose setter moves this control's event handlers from the control being replaced to the new one.
 * Whichever control was assigned last is the only one wired to the handlers, and assigning null
 * just unhooks. Several controls are routed to the same handler method: the five task buttons, the
 * three click buttons, the two unit menu items, and ThreeDBut with EGLBUT. Static members expose
 * the current MainMenu instance and a shared Printer that is created on first use. WrapText breaks
 * a space-separated string into lines no wider than a given width, measured with the font of the
 * Tips control.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;

namespace Express
{
    public partial class MainMenu : UserControl
    {
        /// <summary>
        /// The setter detaches BUTTON_ClickEvent from the previous button before it stores the new
        /// one. A replaced button then stops calling into this MainMenu and no longer keeps it
        /// reachable through the handler.
        /// </summary>
        internal virtual Button Button5
        {
            get
            {
                return _Button5;
            }
            // Synchronized on an instance member locks this MainMenu for the whole setter, so two
            // threads swapping the control cannot interleave the unhook and hook steps. The getter
            // takes no lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // A single delegate is built here and used for both the removal and the addition
                // below.
                EventHandler eventHandler = BUTTON_ClickEvent;
                // The null checks make both the first assignment (no old control) and assigning
                // null (no new control) valid.
                if (_Button5 != null)
                {
                    _Button5.Click -= eventHandler;
                }
                _Button5 = value;
                if (_Button5 != null)
                {
                    _Button5.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// Same pattern as Button5, and it uses the same BUTTON_ClickEvent handler, as ButtonUnits
        /// also does.
        /// </summary>
        internal virtual Button Button4
        {
            get
            {
                return _Button4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = BUTTON_ClickEvent;
                if (_Button4 != null)
                {
                    _Button4.Click -= eventHandler;
                }
                _Button4 = value;
                if (_Button4 != null)
                {
                    _Button4.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// Holds an image list only; the setter hooks no events.
        /// </summary>
        internal virtual ImageList ImageListTaskBut
        {
            get
            {
                return _ImageListTaskBut;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ImageListTaskBut = value;
            }
        }

        /// <summary>
        /// TaskBut0 through TaskBut4 all attach the same four handlers, so a click, hover, leave or
        /// check change on any task button runs the same method for that event.
        /// </summary>
        internal virtual RadioButton TaskBut0
        {
            get
            {
                return _TaskBut0;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // One delegate per event, each reused for the matching -= and += below.
                EventHandler eventHandler = TaskBut_ClickEvent;
                MouseEventHandler eventHandler1 = TaskBut_MouseMove;
                EventHandler eventHandler2 = TaskBut_MouseLeave;
                EventHandler eventHandler3 = TaskBut_CheckedChanged;
                // All four events are removed from the old button, so none of them can still fire
                // into this control after the swap.
                if (_TaskBut0 != null)
                {
                    _TaskBut0.Click -= eventHandler;
                    _TaskBut0.MouseMove -= eventHandler1;
                    _TaskBut0.MouseLeave -= eventHandler2;
                    _TaskBut0.CheckedChanged -= eventHandler3;
                }
                _TaskBut0 = value;
                // The new button gets the same four events in the same set; adding one here
                // without removing it above would leave the old button wired.
                if (_TaskBut0 != null)
                {
                    _TaskBut0.Click += eventHandler;
                    _TaskBut0.MouseMove += eventHandler1;
                    _TaskBut0.MouseLeave += eventHandler2;
                    _TaskBut0.CheckedChanged += eventHandler3;
                }
            }
        }

        /// <summary>
        /// Same four handlers as TaskBut0.
        /// </summary>
        internal virtual RadioButton TaskBut1
        {
            get
            {
                return _TaskBut1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = TaskBut_ClickEvent;
                MouseEventHandler eventHandler1 = TaskBut_MouseMove;
                EventHandler eventHandler2 = TaskBut_MouseLeave;
                EventHandler eventHandler3 = TaskBut_CheckedChanged;
                if (_TaskBut1 != null)
                {
                    _TaskBut1.Click -= eventHandler;
                    _TaskBut1.MouseMove -= eventHandler1;
                    _TaskBut1.MouseLeave -= eventHandler2;
                    _TaskBut1.CheckedChanged -= eventHandler3;
                }
                _TaskBut1 = value;
                if (_TaskBut1 != null)
                {
                    _TaskBut1.Click += eventHandler;
                    _TaskBut1.MouseMove += eventHandler1;
                    _TaskBut1.MouseLeave += eventHandler2;
                    _TaskBut1.CheckedChanged += eventHandler3;
                }
            }
        }

        /// <summary>
        /// Same four handlers as TaskBut0.
        /// </summary>
        internal virtual RadioButton TaskBut2
        {
            get
            {
                return _TaskBut2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = TaskBut_ClickEvent;
                MouseEventHandler eventHandler1 = TaskBut_MouseMove;
                EventHandler eventHandler2 = TaskBut_MouseLeave;
                EventHandler eventHandler3 = TaskBut_CheckedChanged;
                if (_TaskBut2 != null)
                {
                    _TaskBut2.Click -= eventHandler;
                    _TaskBut2.MouseMove -= eventHandler1;
                    _TaskBut2.MouseLeave -= eventHandler2;
                    _TaskBut2.CheckedChanged -= eventHandler3;
                }
                _TaskBut2 = value;
                if (_TaskBut2 != null)
                {
                    _TaskBut2.Click += eventHandler;
                    _TaskBut2.MouseMove += eventHandler1;
                    _TaskBut2.MouseLeave += eventHandler2;
                    _TaskBut2.CheckedChanged += eventHandler3;
                }
            }
        }

        /// <summary>
        /// Same four handlers as TaskBut0.
        /// </summary>
        internal virtual RadioButton TaskBut3
        {
            get
            {
                return _TaskBut3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = TaskBut_ClickEvent;
                MouseEventHandler eventHandler1 = TaskBut_MouseMove;
                EventHandler eventHandler2 = TaskBut_MouseLeave;
                EventHandler eventHandler3 = TaskBut_CheckedChanged;
                if (_TaskBut3 != null)
                {
                    _TaskBut3.Click -= eventHandler;
                    _TaskBut3.MouseMove -= eventHandler1;
                    _TaskBut3.MouseLeave -= eventHandler2;
                    _TaskBut3.CheckedChanged -= eventHandler3;
                }
                _TaskBut3 = value;
                if (_TaskBut3 != null)
                {
                    _TaskBut3.Click += eventHandler;
                    _TaskBut3.MouseMove += eventHandler1;
                    _TaskBut3.MouseLeave += eventHandler2;
                    _TaskBut3.CheckedChanged += eventHandler3;
                }
            }
        }

        /// <summary>
        /// Same four handlers as TaskBut0; it is the last task button that is a RadioButton.
        /// </summary>
        internal virtual RadioButton TaskBut4
        {
            get
            {
                return _TaskBut4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = TaskBut_ClickEvent;
                MouseEventHandler eventHandler1 = TaskBut_MouseMove;
                EventHandler eventHandler2 = TaskBut_MouseLeave;
                EventHandler eventHandler3 = TaskBut_CheckedChanged;
                if (_TaskBut4 != null)
                {
                    _TaskBut4.Click -= eventHandler;
                    _TaskBut4.MouseMove -= eventHandler1;
                    _TaskBut4.MouseLeave -= eventHandler2;
                    _TaskBut4.CheckedChanged -= eventHandler3;
                }
                _TaskBut4 = value;
                if (_TaskBut4 != null)
                {
                    _TaskBut4.Click += eventHandler;
                    _TaskBut4.MouseMove += eventHandler1;
                    _TaskBut4.MouseLeave += eventHandler2;
                    _TaskBut4.CheckedChanged += eventHandler3;
                }
            }
        }

        /// <summary>
        /// Despite following the TaskBut series, this one is a TableLayoutPanel; it is only stored
        /// and no events are attached.
        /// </summary>
        internal virtual TableLayoutPanel TaskBut5
        {
            get
            {
                return _TaskBut5;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TaskBut5 = value;
            }
        }

        /// <summary>
        /// Only stored; unlike ProfBut, no handler is attached here.
        /// </summary>
        internal virtual RadioButton PCBut
        {
            get
            {
                return _PCBut;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _PCBut = value;
            }
        }

        internal virtual RadioButton ProfBut
        {
            get
            {
                return _ProfBut;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // ProfBut_ClickEvent is attached to CheckedChanged rather than Click. It therefore
                // runs whenever the checked state changes, including changes made from code.
                EventHandler eventHandler = ProfBut_ClickEvent;
                if (_ProfBut != null)
                {
                    _ProfBut.CheckedChanged -= eventHandler;
                }
                _ProfBut = value;
                if (_ProfBut != null)
                {
                    _ProfBut.CheckedChanged += eventHandler;
                }
            }
        }

        /// <summary>
        /// Both Click and CheckedChanged are hooked. A user click on the check box raises both
        /// events, while setting Checked from code raises only CheckedChanged.
        /// </summary>
        internal virtual CheckBox DiagBut
        {
            get
            {
                return _DiagBut;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = DiagBut_ClickEvent;
                EventHandler eventHandler1 = DiagBut_CheckedChanged;
                if (_DiagBut != null)
                {
                    _DiagBut.Click -= eventHandler;
                    _DiagBut.CheckedChanged -= eventHandler1;
                }
                _DiagBut = value;
                if (_DiagBut != null)
                {
                    _DiagBut.Click += eventHandler;
                    _DiagBut.CheckedChanged += eventHandler1;
                }
            }
        }

        /// <summary>
        /// ThreeDBut_CheckedChanged is also attached to EGLBUT, so that handler runs for check
        /// changes on either box.
        /// </summary>
        internal virtual CheckBox ThreeDBut
        {
            get
            {
                return _ThreeDBut;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = ThreeDBut_ClickEvent;
                EventHandler eventHandler1 = ThreeDBut_CheckedChanged;
                if (_ThreeDBut != null)
                {
                    _ThreeDBut.Click -= eventHandler;
                    _ThreeDBut.CheckedChanged -= eventHandler1;
                }
                _ThreeDBut = value;
                if (_ThreeDBut != null)
                {
                    _ThreeDBut.Click += eventHandler;
                    _ThreeDBut.CheckedChanged += eventHandler1;
                }
            }
        }

        /// <summary>
        /// Image list only; no events.
        /// </summary>
        internal virtual ImageList ImageList22
        {
            get
            {
                return _ImageList22;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ImageList22 = value;
            }
        }

        /// <summary>
        /// Click runs REDO_ClickEvent; the pattern is the same as Button5.
        /// </summary>
        internal virtual Button REDO
        {
            get
            {
                return _REDO;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = REDO_ClickEvent;
                if (_REDO != null)
                {
                    _REDO.Click -= eventHandler;
                }
                _REDO = value;
                if (_REDO != null)
                {
                    _REDO.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// Only Click is hooked, so setting Checked from code does not reach OutlineBut_ClickEvent.
        /// </summary>
        internal virtual CheckBox OutlineBut
        {
            get
            {
                return _OutlineBut;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = OutlineBut_ClickEvent;
                if (_OutlineBut != null)
                {
                    _OutlineBut.Click -= eventHandler;
                }
                _OutlineBut = value;
                if (_OutlineBut != null)
                {
                    _OutlineBut.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// Like OutlineBut, only Click is hooked; programmatic check changes run no handler here.
        /// </summary>
        internal virtual CheckBox VolBut
        {
            get
            {
                return _VolBut;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = VolBut_ClickEvent;
                if (_VolBut != null)
                {
                    _VolBut.Click -= eventHandler;
                }
                _VolBut = value;
                if (_VolBut != null)
                {
                    _VolBut.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// EGLBUT has its own click handler but shares ThreeDBut_CheckedChanged. Toggling this box
        /// therefore runs the same check-change code as toggling ThreeDBut.
        /// </summary>
        internal virtual CheckBox EGLBUT
        {
            get
            {
                return _EGLBUT;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = EGLBUT_ClickEvent;
                EventHandler eventHandler1 = ThreeDBut_CheckedChanged;
                if (_EGLBUT != null)
                {
                    _EGLBUT.Click -= eventHandler;
                    _EGLBUT.CheckedChanged -= eventHandler1;
                }
                _EGLBUT = value;
                if (_EGLBUT != null)
                {
                    _EGLBUT.Click += eventHandler;
                    _EGLBUT.CheckedChanged += eventHandler1;
                }
            }
        }

        /// <summary>
        /// Image list only; no events.
        /// </summary>
        internal virtual ImageList ImageList23
        {
            get
            {
                return _ImageList23;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ImageList23 = value;
            }
        }

        /// <summary>
        /// Click runs REDRAW_ClickEvent.
        /// </summary>
        internal virtual Button REDRAW
        {
            get
            {
                return _REDRAW;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = REDRAW_ClickEvent;
                if (_REDRAW != null)
                {
                    _REDRAW.Click -= eventHandler;
                }
                _REDRAW = value;
                if (_REDRAW != null)
                {
                    _REDRAW.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// ZOOMOUTBUT and ZOOMBUT each have their own click handler.
        /// </summary>
        internal virtual Button ZOOMOUTBUT
        {
            get
            {
                return _ZOOMOUTBUT;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = ZOOMOUTBUT_ClickEvent;
                if (_ZOOMOUTBUT != null)
                {
                    _ZOOMOUTBUT.Click -= eventHandler;
                }
                _ZOOMOUTBUT = value;
                if (_ZOOMOUTBUT != null)
                {
                    _ZOOMOUTBUT.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// Click runs ZOOMBUT_ClickEvent.
        /// </summary>
        internal virtual Button ZOOMBUT
        {
            get
            {
                return _ZOOMBUT;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = ZOOMBUT_ClickEvent;
                if (_ZOOMBUT != null)
                {
                    _ZOOMBUT.Click -= eventHandler;
                }
                _ZOOMBUT = value;
                if (_ZOOMBUT != null)
                {
                    _ZOOMBUT.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// ImgList16 and ImgList32 are stored only.
        /// </summary>
        internal virtual ImageList ImgList16
        {
            get
            {
                return _ImgList16;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ImgList16 = value;
            }
        }

        internal virtual ImageList ImgList32
        {
            get
            {
                return _ImgList32;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ImgList32 = value;
            }
        }

        /// <summary>
        /// This plain button and SPINSCALEUP act as the down and up arrows of the scale spinner: a
        /// click here calls SPINSCALE_SpinDown.
        /// </summary>
        internal virtual Button SPINSCALEDOWN
        {
            get
            {
                return _SPINSCALEDOWN;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = SPINSCALE_SpinDown;
                if (_SPINSCALEDOWN != null)
                {
                    _SPINSCALEDOWN.Click -= eventHandler;
                }
                _SPINSCALEDOWN = value;
                if (_SPINSCALEDOWN != null)
                {
                    _SPINSCALEDOWN.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// A click calls SPINSCALE_SpinUp, the counterpart of SPINSCALEDOWN.
        /// </summary>
        internal virtual Button SPINSCALEUP
        {
            get
            {
                return _SPINSCALEUP;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = SPINSCALE_SpinUp;
                if (_SPINSCALEUP != null)
                {
                    _SPINSCALEUP.Click -= eventHandler;
                }
                _SPINSCALEUP = value;
                if (_SPINSCALEUP != null)
                {
                    _SPINSCALEUP.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// The right arrow is mapped to SPINX_SpinUp, and SPINXLEFT is mapped to SPINX_SpinDown.
        /// </summary>
        internal virtual Button SPINXRIGHT
        {
            get
            {
                return _SPINXRIGHT;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = SPINX_SpinUp;
                if (_SPINXRIGHT != null)
                {
                    _SPINXRIGHT.Click -= eventHandler;
                }
                _SPINXRIGHT = value;
                if (_SPINXRIGHT != null)
                {
                    _SPINXRIGHT.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// The left arrow calls SPINX_SpinDown.
        /// </summary>
        internal virtual Button SPINXLEFT
        {
            get
            {
                return _SPINXLEFT;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = SPINX_SpinDown;
                if (_SPINXLEFT != null)
                {
                    _SPINXLEFT.Click -= eventHandler;
                }
                _SPINXLEFT = value;
                if (_SPINXLEFT != null)
                {
                    _SPINXLEFT.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// This grid is public, and seven of its events are moved together when it is replaced.
        /// BeforeEdit and AfterEdit bracket each cell edit, CellButtonClick serves cells that show
        /// a button, and EnterCell follows the cursor cell.
        /// </summary>
        public virtual C1FlexGridClassic Grid
        {
            get
            {
                return _Grid;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RowColEventHandler rowColEventHandler = Grid_AfterEdit;
                RowColEventHandler rowColEventHandler1 = Grid_BeforeEdit;
                RowColEventHandler rowColEventHandler2 = Grid_CellButtonClick;
                EventHandler eventHandler = Grid_ClickEvent;
                EventHandler eventHandler1 = Grid_EnterCell;
                EventHandler eventHandler2 = Grid_Enter;
                EventHandler eventHandler3 = Grid_Leave;
                // Every one of the seven events must be removed from the old grid, or a
                // swapped-out grid would keep editing through these handlers.
                if (_Grid != null)
                {
                    _Grid.AfterEdit -= rowColEventHandler;
                    _Grid.BeforeEdit -= rowColEventHandler1;
                    _Grid.CellButtonClick -= rowColEventHandler2;
                    _Grid.Click -= eventHandler;
                    _Grid.EnterCell -= eventHandler1;
                    _Grid.Enter -= eventHandler2;
                    _Grid.Leave -= eventHandler3;
                }
                _Grid = value;
                if (_Grid != null)
                {
                    _Grid.AfterEdit += rowColEventHandler;
                    _Grid.BeforeEdit += rowColEventHandler1;
                    _Grid.CellButtonClick += rowColEventHandler2;
                    _Grid.Click += eventHandler;
                    _Grid.EnterCell += eventHandler1;
                    _Grid.Enter += eventHandler2;
                    _Grid.Leave += eventHandler3;
                }
            }
        }

        /// <summary>
        /// Only Click is hooked on this second grid.
        /// </summary>
        public virtual C1FlexGridClassic GridCR
        {
            get
            {
                return _GridCR;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = GridCR_ClickEvent;
                if (_GridCR != null)
                {
                    _GridCR.Click -= eventHandler;
                }
                _GridCR = value;
                if (_GridCR != null)
                {
                    _GridCR.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// Shares BUTTON_ClickEvent with Button4 and Button5.
        /// </summary>
        internal virtual Button ButtonUnits
        {
            get
            {
                return _ButtonUnits;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = BUTTON_ClickEvent;
                if (_ButtonUnits != null)
                {
                    _ButtonUnits.Click -= eventHandler;
                }
                _ButtonUnits = value;
                if (_ButtonUnits != null)
                {
                    _ButtonUnits.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// The context menu itself is only stored; its two items below carry the click handling.
        /// </summary>
        internal virtual ContextMenuStrip ContextMenuUnits
        {
            get
            {
                return _ContextMenuUnits;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ContextMenuUnits = value;
            }
        }

        /// <summary>
        /// USCustomaryToolStripMenuItem and SIToolStripMenuItem both call
        /// ContextMenuUnitsToolStripMenuItem_Click.
        /// </summary>
        internal virtual ToolStripMenuItem USCustomaryToolStripMenuItem
        {
            get
            {
                return _USCustomaryToolStripMenuItem;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = ContextMenuUnitsToolStripMenuItem_Click;
                if (_USCustomaryToolStripMenuItem != null)
                {
                    _USCustomaryToolStripMenuItem.Click -= eventHandler;
                }
                _USCustomaryToolStripMenuItem = value;
                if (_USCustomaryToolStripMenuItem != null)
                {
                    _USCustomaryToolStripMenuItem.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// Same handler as USCustomaryToolStripMenuItem.
        /// </summary>
        internal virtual ToolStripMenuItem SIToolStripMenuItem
        {
            get
            {
                return _SIToolStripMenuItem;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = ContextMenuUnitsToolStripMenuItem_Click;
                if (_SIToolStripMenuItem != null)
                {
                    _SIToolStripMenuItem.Click -= eventHandler;
                }
                _SIToolStripMenuItem = value;
                if (_SIToolStripMenuItem != null)
                {
                    _SIToolStripMenuItem.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// This is the Windows Forms Timer, so Tick runs on the UI thread. Hooking Tick here does
        /// not start the timer; Enabled or Start controls that.
        /// </summary>
        internal virtual Timer Timer1
        {
            get
            {
                return _Timer1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = Timer1_Tick;
                if (_Timer1 != null)
                {
                    _Timer1.Tick -= eventHandler;
                }
                _Timer1 = value;
                if (_Timer1 != null)
                {
                    _Timer1.Tick += eventHandler;
                }
            }
        }

        /// <summary>
        /// Only stored; none of the watcher's change events are hooked in this setter.
        /// </summary>
        internal virtual FileSystemWatcher FileSystemWatcher1
        {
            get
            {
                return _FileSystemWatcher1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _FileSystemWatcher1 = value;
            }
        }

        /// <summary>
        /// Click runs MNUHELPContents_Click.
        /// </summary>
        internal virtual ToolStripMenuItem MNUHELPContents
        {
            get
            {
                return _MNUHELPContents;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = MNUHELPContents_Click;
                if (_MNUHELPContents != null)
                {
                    _MNUHELPContents.Click -= eventHandler;
                }
                _MNUHELPContents = value;
                if (_MNUHELPContents != null)
                {
                    _MNUHELPContents.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// Returns the static _currentInstance as it stands, so it is null until that field has
        /// been assigned, and it is one value shared by every MainMenu.
        /// </summary>
        public static MainMenu GetCurrentInstance
        {
            get
            {
                MainMenu mainMenu = _currentInstance;
                return mainMenu;
            }
        }

        /// <summary>
        /// The getter creates the shared Printer on its first read and returns the same object
        /// afterwards.
        /// </summary>
        public static Printer Printer
        {
            get
            {
                // The check-and-create step is not locked, unlike the control setters, which carry
                // the Synchronized attribute.
                if (ExpressPrinter == null)
                {
                    ExpressPrinter = new Printer();
                }
                Printer printer = ExpressPrinter;
                return printer;
            }

            // Any Printer can be assigned here; assigning null makes the next read build a fresh
            // one.
            set
            {
                ExpressPrinter = value;
            }
        }

        /// <summary>
        /// Breaks str into lines no wider than W, measured in the same units that
        /// Graphics.MeasureString returns for the Tips font. Line breaks are inserted only between
        /// words, and the result keeps every word in order.
        /// </summary>
        public string WrapText(string str, float W)
        {
            string str1;
            string str2;
            int num;
            string[] strArrays;
            int num1;
            float single;
            // The Graphics object comes from Tips so that widths match the font and device on
            // which the tip is drawn.
            Graphics graphic = Tips.CreateGraphics();
            // The string is split on single spaces only. Runs of spaces give empty words, which
            // are kept with their separators. An empty str yields one empty word, and a null str
            // throws before anything is measured.
            strArrays = str.Split(new char[] { ' ' });
            // The width of one space is added to every fit test below, to account for the
            // separator placed before the next word.
            single = graphic.MeasureString(" ", Tips.Font).Width;
            // str1 collects the whole result, including breaks, while str2 holds only the current
            // line and is what gets measured.
            str1 = strArrays[0];
            // The first word is placed without any width check, so a single word wider than W
            // still stands alone on its line and is never split.
            str2 = strArrays[0];
            // num1 is the last word index; for a one-word or empty input it is 0, the loop is
            // skipped, and the input comes back unchanged.
            num1 = checked(strArrays.Count<string>() - 1);
            num = 1;
            while (num <= num1)
            {
                // The test is width of the current line plus width of the next word plus one
                // space, compared with W. For example, with W 100, a line of 60, a space of 5 and
                // a word of 30, the total is 95 and the word joins the line. A word of 40 gives
                // 105 and starts a new line.
                if (graphic.MeasureString(str2, Tips.Font).Width + graphic.MeasureString(strArrays[num], Tips.Font).Width + single <= W)
                {
                    // Both strings grow by the word, so the next measurement includes it.
                    str1 = string.Concat(str1, " ", strArrays[num]);
                    str2 = string.Concat(str2, " ", strArrays[num]);
                }
                else
                {
                    // The break is a lone carriage return, not \r\n, so whatever displays the text
                    // must treat \r as a new line.
                    str1 = string.Concat(str1, "\r", strArrays[num]);
                    // The new current line starts with just this word, and its width is the base
                    // for the next test.
                    str2 = strArrays[num];
                }
                checked { ++num; }
            }
            // Released here: a Graphics left to the finalizer is freed on another thread, which the
            // X11 back end of Mono does not survive.
            graphic.Dispose();
            // Returns the original words joined by spaces or by \r, with no spaces trimmed or
            // added.
            return str1;
        }
    }
}
