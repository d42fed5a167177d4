/*
 * Computes a time of concentration from up to three segments each of sheet flow, shallow
 * concentrated flow and channel flow, reading and writing row Module1.Sc of the shared arrays in
 * Module1. TR55_Load fills the roughness and surface-type combo boxes and the unit captions. The
 * first Activated event after each opening copies the stored row into the inputs, and it needs
 * Load to have run first because it falls back to Items[0] and Items[1] of those combos. Entering
 * any input selects its text and calls EDITHYD, which turns Compute on and Print off until the
 * next computation. Compute clamps and checks the inputs, stores them back, computes each
 * segment's travel time in minutes, totals them into Module1.TC[Sc] and calls Module1.SaveTR55.
 * The per-kind control lists built in the constructor let every handler reach segment i through
 * list index i.
 */
using Express.My.Resources;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Express
{
  [DesignerGenerated]
  internal partial class TR55 : Form
  {
    /// <summary>
    /// Container that owns ToolTip1; Dispose releases it only when it is not null.
    /// </summary>
    private IContainer components;
    public ToolTip ToolTip1;
    /// <summary>
    /// Each AccessedThroughProperty attribute ties a private field to the public virtual property
    /// of the given name. The class reads and writes each control through that property, so a
    /// setter that has handler code can move the control's event subscription whenever the control
    /// is replaced.
    /// </summary>
    [AccessedThroughProperty("HELPBUT")]
    private Button _HELPBUT;
    [AccessedThroughProperty("COMPUTEBUT")]
    private Button _COMPUTEBUT;
    [AccessedThroughProperty("PRINTBut")]
    private Button _PRINTBut;
    [AccessedThroughProperty("EXITBUT")]
    private Button _EXITBUT;
    [AccessedThroughProperty("_LookUpBut_1")]
    private Button __LookUpBut_1;
    [AccessedThroughProperty("_CHANNELL_2")]
    private TextBox __CHANNELL_2;
    [AccessedThroughProperty("_CHANNELL_1")]
    private TextBox __CHANNELL_1;
    [AccessedThroughProperty("_CHANNELS_2")]
    private TextBox __CHANNELS_2;
    [AccessedThroughProperty("_CHANNELS_1")]
    private TextBox __CHANNELS_1;
    [AccessedThroughProperty("_CHANNELW_2")]
    private TextBox __CHANNELW_2;
    [AccessedThroughProperty("_CHANNELW_1")]
    private TextBox __CHANNELW_1;
    [AccessedThroughProperty("_CHANNELA_2")]
    private TextBox __CHANNELA_2;
    [AccessedThroughProperty("_CHANNELA_1")]
    private TextBox __CHANNELA_1;
    [AccessedThroughProperty("_CHANNELN_2")]
    private ComboBox __CHANNELN_2;
    [AccessedThroughProperty("_CHANNELN_1")]
    private ComboBox __CHANNELN_1;
    [AccessedThroughProperty("_CHANNELN_0")]
    private ComboBox __CHANNELN_0;
    [AccessedThroughProperty("_CHANNELA_0")]
    private TextBox __CHANNELA_0;
    [AccessedThroughProperty("_CHANNELW_0")]
    private TextBox __CHANNELW_0;
    [AccessedThroughProperty("_CHANNELS_0")]
    private TextBox __CHANNELS_0;
    [AccessedThroughProperty("_CHANNELL_0")]
    private TextBox __CHANNELL_0;
    [AccessedThroughProperty("_ChannelFlow_0")]
    private Label __ChannelFlow_0;
    [AccessedThroughProperty("_ChannelFlow_1")]
    private Label __ChannelFlow_1;
    [AccessedThroughProperty("_ChannelFlow_2")]
    private Label __ChannelFlow_2;
    [AccessedThroughProperty("Label12")]
    private Label _Label12;
    [AccessedThroughProperty("_Label10_5")]
    private Label __Label10_5;
    [AccessedThroughProperty("_Label10_4")]
    private Label __Label10_4;
    [AccessedThroughProperty("_Label10_3")]
    private Label __Label10_3;
    [AccessedThroughProperty("Label_XSecArea")]
    private Label _Label_XSecArea;
    [AccessedThroughProperty("Label_WettedPerimeter")]
    private Label _Label_WettedPerimeter;
    [AccessedThroughProperty("_Label7_1")]
    private Label __Label7_1;
    [AccessedThroughProperty("_Label7_3")]
    private Label __Label7_3;
    [AccessedThroughProperty("Label_ChannelFlowLength")]
    private Label _Label_ChannelFlowLength;
    [AccessedThroughProperty("Frame3")]
    private GroupBox _Frame3;
    [AccessedThroughProperty("_SHALLOWV_2")]
    private ComboBox __SHALLOWV_2;
    [AccessedThroughProperty("_SHALLOWV_1")]
    private ComboBox __SHALLOWV_1;
    [AccessedThroughProperty("_SHALLOWS_2")]
    private TextBox __SHALLOWS_2;
    [AccessedThroughProperty("_SHALLOWS_1")]
    private TextBox __SHALLOWS_1;
    [AccessedThroughProperty("_SHALLOWL_2")]
    private TextBox __SHALLOWL_2;
    [AccessedThroughProperty("_SHALLOWL_1")]
    private TextBox __SHALLOWL_1;
    [AccessedThroughProperty("_SHALLOWS_0")]
    private TextBox __SHALLOWS_0;
    [AccessedThroughProperty("_SHALLOWL_0")]
    private TextBox __SHALLOWL_0;
    [AccessedThroughProperty("_SHALLOWV_0")]
    private ComboBox __SHALLOWV_0;
    [AccessedThroughProperty("_ShallowConc_0")]
    private Label __ShallowConc_0;
    [AccessedThroughProperty("_ShallowConc_1")]
    private Label __ShallowConc_1;
    [AccessedThroughProperty("_ShallowConc_2")]
    private Label __ShallowConc_2;
    [AccessedThroughProperty("Label13")]
    private Label _Label13;
    [AccessedThroughProperty("_Label10_8")]
    private Label __Label10_8;
    [AccessedThroughProperty("_Label10_7")]
    private Label __Label10_7;
    [AccessedThroughProperty("_Label10_6")]
    private Label __Label10_6;
    [AccessedThroughProperty("Label_ShallowFlowLength")]
    private Label _Label_ShallowFlowLength;
    [AccessedThroughProperty("Label6")]
    private Label _Label6;
    [AccessedThroughProperty("_Label7_0")]
    private Label __Label7_0;
    [AccessedThroughProperty("Frame2")]
    private GroupBox _Frame2;
    [AccessedThroughProperty("_LookUpBut_0")]
    private Button __LookUpBut_0;
    [AccessedThroughProperty("_SHEETP2_2")]
    private TextBox __SHEETP2_2;
    [AccessedThroughProperty("_SHEETN_2")]
    private ComboBox __SHEETN_2;
    [AccessedThroughProperty("_SHEETL_2")]
    private TextBox __SHEETL_2;
    [AccessedThroughProperty("_SHEETS_2")]
    private TextBox __SHEETS_2;
    [AccessedThroughProperty("_SHEETS_1")]
    private TextBox __SHEETS_1;
    [AccessedThroughProperty("_SHEETP2_1")]
    private TextBox __SHEETP2_1;
    [AccessedThroughProperty("_SHEETL_1")]
    private TextBox __SHEETL_1;
    [AccessedThroughProperty("_SHEETN_1")]
    private ComboBox __SHEETN_1;
    [AccessedThroughProperty("_SHEETN_0")]
    private ComboBox __SHEETN_0;
    [AccessedThroughProperty("_SHEETL_0")]
    private TextBox __SHEETL_0;
    [AccessedThroughProperty("_SHEETP2_0")]
    private TextBox __SHEETP2_0;
    [AccessedThroughProperty("_SHEETS_0")]
    private TextBox __SHEETS_0;
    [AccessedThroughProperty("_SheetFlow_0")]
    private Label __SheetFlow_0;
    [AccessedThroughProperty("_SheetFlow_1")]
    private Label __SheetFlow_1;
    [AccessedThroughProperty("_SheetFlow_2")]
    private Label __SheetFlow_2;
    [AccessedThroughProperty("Label11")]
    private Label _Label11;
    [AccessedThroughProperty("_Label10_2")]
    private Label __Label10_2;
    [AccessedThroughProperty("_Label10_1")]
    private Label __Label10_1;
    [AccessedThroughProperty("_Label10_0")]
    private Label __Label10_0;
    [AccessedThroughProperty("Label1")]
    private Label _Label1;
    [AccessedThroughProperty("Label_SheetFlowLength")]
    private Label _Label_SheetFlowLength;
    [AccessedThroughProperty("Label_2Yr24HrRain")]
    private Label _Label_2Yr24HrRain;
    [AccessedThroughProperty("Label4")]
    private Label _Label4;
    [AccessedThroughProperty("Frame1")]
    private GroupBox _Frame1;
    [AccessedThroughProperty("TCPANEL")]
    private Label _TCPANEL;
    [AccessedThroughProperty("CHANNELPANEL")]
    private Label _CHANNELPANEL;
    [AccessedThroughProperty("SHALLOWPANEL")]
    private Label _SHALLOWPANEL;
    [AccessedThroughProperty("SHEETPANEL")]
    private Label _SHEETPANEL;
    /// <summary>
    /// These five dialogs are created in InitializeComponent and, unlike the other controls, are
    /// not added to the form's Controls.
    /// </summary>
    public OpenFileDialog CMDialog1Open;
    public SaveFileDialog CMDialog1Save;
    public FontDialog CMDialog1Font;
    public ColorDialog CMDialog1Color;
    public PrintDialog CMDialog1Print;
    /// <summary>
    /// Travel time in minutes of the segment being processed in COMPUTEBUT_Click. This field and
    /// the next two are overwritten on each pass of the compute loop before being added to that
    /// pass's running total, so after a compute they hold the values of segment 3 only.
    /// </summary>
    private float SHALLOWTt;
    private float SHEETTt;
    private float CHANNELTt;
    /// <summary>
    /// Gate for TR55_Activated. It is false until the first activation after the form opens, then
    /// true so that later activations (for example after a message box closes) do not overwrite the
    /// user's edits. The FormClosed handler clears it, so the next showing of the same instance
    /// reloads from Module1.
    /// </summary>
    private bool inputsLoaded;
    /// <summary>
    /// Lists of input and result controls, indexed by segment 0 to 2. The constructor fills them in
    /// _0, _1, _2 order, and COMPUTEBUT_Click and TR55_Activated rely on that order when they map
    /// list index i to Module1 column i + 1.
    /// </summary>
    public List<TextBox> CHANNELA;
    public List<TextBox> CHANNELL;
    public List<TextBox> CHANNELS;
    public List<TextBox> CHANNELW;
    public List<TextBox> SHALLOWL;
    public List<TextBox> SHALLOWS;
    public List<TextBox> SHEETL;
    public List<TextBox> SHEETP2;
    public List<TextBox> SHEETS;
    /// <summary>
    /// The three combo lists hold editable n-value combos (SHEETN, CHANNELN) and drop-down-only
    /// surface-type combos (SHALLOWV). Their items are filled in TR55_Load.
    /// </summary>
    public List<ComboBox> CHANNELN;
    public List<ComboBox> SHALLOWV;
    public List<ComboBox> SHEETN;
    /// <summary>
    /// Result labels: ChannelFlow, ShallowConc and SheetFlow each get one segment's time in
    /// minutes, formatted "0.00", and are blanked on activation.
    /// </summary>
    public List<Label> ChannelFlow;
    /// <summary>
    /// Label10 holds nine captions, _Label10_0 to _Label10_8, spread over the three group boxes.
    /// </summary>
    public List<Label> Label10;
    /// <summary>
    /// Label7 holds four labels: _Label7_0, _Label7_1, _Label7_3 and Label_ChannelFlowLength, so
    /// Label_ChannelFlowLength sits at index 3.
    /// </summary>
    public List<Label> Label7;
    public List<Label> ShallowConc;
    public List<Label> SheetFlow;
    public List<Button> LookUpBut;

    /// <summary>
    /// Subscribes the form events, builds the controls, then fills the lists. The lists can be
    /// filled only after InitializeComponent, because the control fields are null until it creates
    /// them. For most kinds a fresh empty list replaces the one made before InitializeComponent,
    /// and no list receives controls before the fill, so each list ends with exactly its own
    /// controls: three per segment kind, nine in Label10, four in Label7 and two in LookUpBut.
    /// </summary>
    [DebuggerNonUserCode]
    public TR55()
    {
      this.Activated += new System.EventHandler(this.TR55_Activated);
      // Resets the load gate on close, so the next activation after the form is shown again
      // reloads the inputs from Module1.
      this.FormClosed += (s, e) => this.inputsLoaded = false;
      this.Load += new System.EventHandler(this.TR55_Load);
      this.CHANNELA = new List<TextBox>();
      this.CHANNELL = new List<TextBox>();
      this.CHANNELS = new List<TextBox>();
      this.CHANNELW = new List<TextBox>();
      this.SHALLOWL = new List<TextBox>();
      this.SHALLOWS = new List<TextBox>();
      this.SHEETL = new List<TextBox>();
      this.SHEETP2 = new List<TextBox>();
      this.SHEETS = new List<TextBox>();
      this.CHANNELN = new List<ComboBox>();
      this.SHALLOWV = new List<ComboBox>();
      this.SHEETN = new List<ComboBox>();
      this.ChannelFlow = new List<Label>();
      this.Label10 = new List<Label>();
      this.Label7 = new List<Label>();
      this.ShallowConc = new List<Label>();
      this.SheetFlow = new List<Label>();
      this.LookUpBut = new List<Button>();
      // Creates every control. Assigning each one through its property also attaches its Enter or
      // Click handler.
      this.InitializeComponent();
      this.CHANNELA = new List<TextBox>();
      this.CHANNELN = new List<ComboBox>();
      this.CHANNELS = new List<TextBox>();
      this.CHANNELW = new List<TextBox>();
      this.CHANNELL = new List<TextBox>();
      this.SHALLOWL = new List<TextBox>();
      this.SHALLOWS = new List<TextBox>();
      this.SHALLOWV = new List<ComboBox>();
      this.ChannelFlow = new List<Label>();
      this.Label10 = new List<Label>();
      this.Label7 = new List<Label>();
      this.LookUpBut = new List<Button>();
      this.SHEETL = new List<TextBox>();
      this.SHEETN = new List<ComboBox>();
      this.SHEETP2 = new List<TextBox>();
      // Index i of each list corresponds to column i + 1 in the Module1 arrays, for the selected
      // row Sc.
      this.CHANNELA.Add(this._CHANNELA_0);
      this.CHANNELA.Add(this._CHANNELA_1);
      this.CHANNELA.Add(this._CHANNELA_2);
      this.CHANNELN.Add(this._CHANNELN_0);
      this.CHANNELN.Add(this._CHANNELN_1);
      this.CHANNELN.Add(this._CHANNELN_2);
      this.CHANNELS.Add(this._CHANNELS_0);
      this.CHANNELS.Add(this._CHANNELS_1);
      this.CHANNELS.Add(this._CHANNELS_2);
      this.CHANNELW.Add(this._CHANNELW_0);
      this.CHANNELW.Add(this._CHANNELW_1);
      this.CHANNELW.Add(this._CHANNELW_2);
      this.CHANNELL.Add(this._CHANNELL_0);
      this.CHANNELL.Add(this._CHANNELL_1);
      this.CHANNELL.Add(this._CHANNELL_2);
      this.SHALLOWL.Add(this._SHALLOWL_0);
      this.SHALLOWL.Add(this._SHALLOWL_1);
      this.SHALLOWL.Add(this._SHALLOWL_2);
      this.SHALLOWS.Add(this._SHALLOWS_0);
      this.SHALLOWS.Add(this._SHALLOWS_1);
      this.SHALLOWS.Add(this._SHALLOWS_2);
      this.SHALLOWV.Add(this._SHALLOWV_0);
      this.SHALLOWV.Add(this._SHALLOWV_1);
      this.SHALLOWV.Add(this._SHALLOWV_2);
      this.ChannelFlow.Add(this._ChannelFlow_0);
      this.ChannelFlow.Add(this._ChannelFlow_1);
      this.ChannelFlow.Add(this._ChannelFlow_2);
      this.Label10.Add(this._Label10_0);
      this.Label10.Add(this._Label10_1);
      this.Label10.Add(this._Label10_2);
      this.Label10.Add(this._Label10_3);
      this.Label10.Add(this._Label10_4);
      this.Label10.Add(this._Label10_5);
      this.Label10.Add(this._Label10_6);
      this.Label10.Add(this._Label10_7);
      this.Label10.Add(this._Label10_8);
      this.Label7.Add(this._Label7_0);
      this.Label7.Add(this._Label7_1);
      this.Label7.Add(this._Label7_3);
      this.Label7.Add(this.Label_ChannelFlowLength);
      // Two LookUp buttons, index 0 in the sheet-flow group and index 1 in the channel group. No
      // click handler is attached to either by their setters.
      this.LookUpBut.Add(this._LookUpBut_0);
      this.LookUpBut.Add(this._LookUpBut_1);
      this.SHEETL.Add(this._SHEETL_0);
      this.SHEETL.Add(this._SHEETL_1);
      this.SHEETL.Add(this._SHEETL_2);
      this.SHEETN.Add(this._SHEETN_0);
      this.SHEETN.Add(this._SHEETN_1);
      this.SHEETN.Add(this._SHEETN_2);
      this.SHEETP2.Add(this._SHEETP2_0);
      this.SHEETP2.Add(this._SHEETP2_1);
      this.SHEETP2.Add(this._SHEETP2_2);
      this.SHEETS.Add(this._SHEETS_0);
      this.SHEETS.Add(this._SHEETS_1);
      this.SHEETS.Add(this._SHEETS_2);
      this.ShallowConc.Add(this._ShallowConc_0);
      this.ShallowConc.Add(this._ShallowConc_1);
      this.ShallowConc.Add(this._ShallowConc_2);
      this.SheetFlow.Add(this._SheetFlow_0);
      this.SheetFlow.Add(this._SheetFlow_1);
      this.SheetFlow.Add(this._SheetFlow_2);
    }

    /// <summary>
    /// Disposes the component container, and with it ToolTip1, only on an explicit Dispose call,
    /// and then lets the base Form dispose its child controls.
    /// </summary>
    [DebuggerNonUserCode]
    protected override void Dispose(bool Disposing)
    {
      if (Disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(Disposing);
    }

    /// <summary>
    /// HELPBUT's setter only stores the button; this class attaches no handler to it.
    /// </summary>
    public virtual Button HELPBUT
    {
      [DebuggerNonUserCode] get
      {
        return this._HELPBUT;
      }
      // Synchronized locks the form instance for the duration of each setter that carries it.
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this._HELPBUT = value;
      }
    }

    /// <summary>
    /// The setter moves the COMPUTEBUT_Click subscription from the old button to the new one. The
    /// -= works because a new delegate for the same method and target compares equal to the one
    /// added earlier. Assigning null leaves no button subscribed. COMPUTEBUT is also the form's
    /// AcceptButton.
    /// </summary>
    public virtual Button COMPUTEBUT
    {
      [DebuggerNonUserCode] get
      {
        return this._COMPUTEBUT;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.COMPUTEBUT_Click);
        Button computebut = this._COMPUTEBUT;
        if (computebut != null)
          computebut.Click -= eventHandler;
        this._COMPUTEBUT = value;
        Button computebut1 = this._COMPUTEBUT;
        if (computebut1 == null)
          return;
        computebut1.Click += eventHandler;
      }
    }

    /// <summary>
    /// Same handler-moving setter, for PRINTBUT_Click. Print is enabled only at the end of a
    /// successful compute and disabled again by EDITHYD as soon as any input is entered.
    /// </summary>
    public virtual Button PRINTBut
    {
      [DebuggerNonUserCode] get
      {
        return this._PRINTBut;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.PRINTBUT_Click);
        Button printBut = this._PRINTBut;
        if (printBut != null)
          printBut.Click -= eventHandler;
        this._PRINTBut = value;
        Button printBut1 = this._PRINTBut;
        if (printBut1 == null)
          return;
        printBut1.Click += eventHandler;
      }
    }

    /// <summary>
    /// Same pattern for EXITBUT_Click. EXITBUT is also the form's CancelButton, so pressing Esc
    /// reaches the same close path.
    /// </summary>
    public virtual Button EXITBUT
    {
      [DebuggerNonUserCode] get
      {
        return this._EXITBUT;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.EXITBUT_Click);
        Button exitbut = this._EXITBUT;
        if (exitbut != null)
          exitbut.Click -= eventHandler;
        this._EXITBUT = value;
        Button exitbut1 = this._EXITBUT;
        if (exitbut1 == null)
          return;
        exitbut1.Click += eventHandler;
      }
    }

    /// <summary>
    /// Plain store: the LookUp buttons get no handler in their setters.
    /// </summary>
    public virtual Button _LookUpBut_1
    {
      [DebuggerNonUserCode] get
      {
        return this.__LookUpBut_1;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this.__LookUpBut_1 = value;
      }
    }

    /// <summary>
    /// Each channel-length box is wired to the shared CHANNELL_Enter, which finds which box fired
    /// by its position in the CHANNELL list.
    /// </summary>
    public virtual TextBox _CHANNELL_2
    {
      [DebuggerNonUserCode] get
      {
        return this.__CHANNELL_2;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.CHANNELL_Enter);
        TextBox channelL2 = this.__CHANNELL_2;
        if (channelL2 != null)
          channelL2.Enter -= eventHandler;
        this.__CHANNELL_2 = value;
        TextBox channelL3 = this.__CHANNELL_2;
        if (channelL3 == null)
          return;
        channelL3.Enter += eventHandler;
      }
    }

    public virtual TextBox _CHANNELL_1
    {
      [DebuggerNonUserCode] get
      {
        return this.__CHANNELL_1;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.CHANNELL_Enter);
        TextBox channelL1 = this.__CHANNELL_1;
        if (channelL1 != null)
          channelL1.Enter -= eventHandler;
        this.__CHANNELL_1 = value;
        TextBox channelL2 = this.__CHANNELL_1;
        if (channelL2 == null)
          return;
        channelL2.Enter += eventHandler;
      }
    }

    /// <summary>
    /// Channel slope boxes share CHANNELS_Enter. The value typed here is a percent, divided by 100
    /// in the compute step.
    /// </summary>
    public virtual TextBox _CHANNELS_2
    {
      [DebuggerNonUserCode] get
      {
        return this.__CHANNELS_2;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.CHANNELS_Enter);
        TextBox channelS2 = this.__CHANNELS_2;
        if (channelS2 != null)
          channelS2.Enter -= eventHandler;
        this.__CHANNELS_2 = value;
        TextBox channelS3 = this.__CHANNELS_2;
        if (channelS3 == null)
          return;
        channelS3.Enter += eventHandler;
      }
    }

    public virtual TextBox _CHANNELS_1
    {
      [DebuggerNonUserCode] get
      {
        return this.__CHANNELS_1;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.CHANNELS_Enter);
        TextBox channelS1 = this.__CHANNELS_1;
        if (channelS1 != null)
          channelS1.Enter -= eventHandler;
        this.__CHANNELS_1 = value;
        TextBox channelS2 = this.__CHANNELS_1;
        if (channelS2 == null)
          return;
        channelS2.Enter += eventHandler;
      }
    }

    /// <summary>
    /// Channel wetted-perimeter boxes share CHANNELW_Enter. A perimeter of zero or less makes that
    /// segment's channel time 0.
    /// </summary>
    public virtual TextBox _CHANNELW_2
    {
      [DebuggerNonUserCode] get
      {
        return this.__CHANNELW_2;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.CHANNELW_Enter);
        TextBox channelW2 = this.__CHANNELW_2;
        if (channelW2 != null)
          channelW2.Enter -= eventHandler;
        this.__CHANNELW_2 = value;
        TextBox channelW3 = this.__CHANNELW_2;
        if (channelW3 == null)
          return;
        channelW3.Enter += eventHandler;
      }
    }

    public virtual TextBox _CHANNELW_1
    {
      [DebuggerNonUserCode] get
      {
        return this.__CHANNELW_1;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.CHANNELW_Enter);
        TextBox channelW1 = this.__CHANNELW_1;
        if (channelW1 != null)
          channelW1.Enter -= eventHandler;
        this.__CHANNELW_1 = value;
        TextBox channelW2 = this.__CHANNELW_1;
        if (channelW2 == null)
          return;
        channelW2.Enter += eventHandler;
      }
    }

    /// <summary>
    /// Channel cross-section area boxes share CHANNELA_Enter. The area is divided by the wetted
    /// perimeter to give the hydraulic radius.
    /// </summary>
    public virtual TextBox _CHANNELA_2
    {
      [DebuggerNonUserCode] get
      {
        return this.__CHANNELA_2;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.CHANNELA_Enter);
        TextBox channelA2 = this.__CHANNELA_2;
        if (channelA2 != null)
          channelA2.Enter -= eventHandler;
        this.__CHANNELA_2 = value;
        TextBox channelA3 = this.__CHANNELA_2;
        if (channelA3 == null)
          return;
        channelA3.Enter += eventHandler;
      }
    }

    public virtual TextBox _CHANNELA_1
    {
      [DebuggerNonUserCode] get
      {
        return this.__CHANNELA_1;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.CHANNELA_Enter);
        TextBox channelA1 = this.__CHANNELA_1;
        if (channelA1 != null)
          channelA1.Enter -= eventHandler;
        this.__CHANNELA_1 = value;
        TextBox channelA2 = this.__CHANNELA_1;
        if (channelA2 == null)
          return;
        channelA2.Enter += eventHandler;
      }
    }

    /// <summary>
    /// The channel n combos share CHANNELN_Enter. They use the default editable combo style, so
    /// free text is possible and is only clamped at zero when Compute runs.
    /// </summary>
    public virtual ComboBox _CHANNELN_2
    {
      [DebuggerNonUserCode] get
      {
        return this.__CHANNELN_2;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.CHANNELN_Enter);
        ComboBox channelN2 = this.__CHANNELN_2;
        if (channelN2 != null)
          channelN2.Enter -= eventHandler;
        this.__CHANNELN_2 = value;
        ComboBox channelN3 = this.__CHANNELN_2;
        if (channelN3 == null)
          return;
        channelN3.Enter += eventHandler;
      }
    }

    public virtual ComboBox _CHANNELN_1
    {
      [DebuggerNonUserCode] get
      {
        return this.__CHANNELN_1;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.CHANNELN_Enter);
        ComboBox channelN1 = this.__CHANNELN_1;
        if (channelN1 != null)
          channelN1.Enter -= eventHandler;
        this.__CHANNELN_1 = value;
        ComboBox channelN2 = this.__CHANNELN_1;
        if (channelN2 == null)
          return;
        channelN2.Enter += eventHandler;
      }
    }

    public virtual ComboBox _CHANNELN_0
    {
      [DebuggerNonUserCode] get
      {
        return this.__CHANNELN_0;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.CHANNELN_Enter);
        ComboBox channelN0 = this.__CHANNELN_0;
        if (channelN0 != null)
          channelN0.Enter -= eventHandler;
        this.__CHANNELN_0 = value;
        ComboBox channelN1 = this.__CHANNELN_0;
        if (channelN1 == null)
          return;
        channelN1.Enter += eventHandler;
      }
    }

    public virtual TextBox _CHANNELA_0
    {
      [DebuggerNonUserCode] get
      {
        return this.__CHANNELA_0;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.CHANNELA_Enter);
        TextBox channelA0 = this.__CHANNELA_0;
        if (channelA0 != null)
          channelA0.Enter -= eventHandler;
        this.__CHANNELA_0 = value;
        TextBox channelA1 = this.__CHANNELA_0;
        if (channelA1 == null)
          return;
        channelA1.Enter += eventHandler;
      }
    }

    public virtual TextBox _CHANNELW_0
    {
      [DebuggerNonUserCode] get
      {
        return this.__CHANNELW_0;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.CHANNELW_Enter);
        TextBox channelW0 = this.__CHANNELW_0;
        if (channelW0 != null)
          channelW0.Enter -= eventHandler;
        this.__CHANNELW_0 = value;
        TextBox channelW1 = this.__CHANNELW_0;
        if (channelW1 == null)
          return;
        channelW1.Enter += eventHandler;
      }
    }

    public virtual TextBox _CHANNELS_0
    {
      [DebuggerNonUserCode] get
      {
        return this.__CHANNELS_0;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.CHANNELS_Enter);
        TextBox channelS0 = this.__CHANNELS_0;
        if (channelS0 != null)
          channelS0.Enter -= eventHandler;
        this.__CHANNELS_0 = value;
        TextBox channelS1 = this.__CHANNELS_0;
        if (channelS1 == null)
          return;
        channelS1.Enter += eventHandler;
      }
    }

    public virtual TextBox _CHANNELL_0
    {
      [DebuggerNonUserCode] get
      {
        return this.__CHANNELL_0;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.CHANNELL_Enter);
        TextBox channelL0 = this.__CHANNELL_0;
        if (channelL0 != null)
          channelL0.Enter -= eventHandler;
        this.__CHANNELL_0 = value;
        TextBox channelL1 = this.__CHANNELL_0;
        if (channelL1 == null)
          return;
        channelL1.Enter += eventHandler;
      }
    }

    /// <summary>
    /// Channel travel time of segment 1, written by COMPUTEBUT_Click and blanked by TR55_Activated.
    /// </summary>
    public virtual Label _ChannelFlow_0
    {
      [DebuggerNonUserCode] get
      {
        return this.__ChannelFlow_0;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this.__ChannelFlow_0 = value;
      }
    }

    public virtual Label _ChannelFlow_1
    {
      [DebuggerNonUserCode] get
      {
        return this.__ChannelFlow_1;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this.__ChannelFlow_1 = value;
      }
    }

    public virtual Label _ChannelFlow_2
    {
      [DebuggerNonUserCode] get
      {
        return this.__ChannelFlow_2;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this.__ChannelFlow_2 = value;
      }
    }

    public virtual Label Label12
    {
      [DebuggerNonUserCode] get
      {
        return this._Label12;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this._Label12 = value;
      }
    }

    public virtual Label _Label10_5
    {
      [DebuggerNonUserCode] get
      {
        return this.__Label10_5;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this.__Label10_5 = value;
      }
    }

    public virtual Label _Label10_4
    {
      [DebuggerNonUserCode] get
      {
        return this.__Label10_4;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this.__Label10_4 = value;
      }
    }

    public virtual Label _Label10_3
    {
      [DebuggerNonUserCode] get
      {
        return this.__Label10_3;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this.__Label10_3 = value;
      }
    }

    /// <summary>
    /// The caption text is replaced in TR55_Load with a format that carries Module1.UnitArea.
    /// </summary>
    public virtual Label Label_XSecArea
    {
      [DebuggerNonUserCode] get
      {
        return this._Label_XSecArea;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this._Label_XSecArea = value;
      }
    }

    /// <summary>
    /// The caption is reformatted in TR55_Load with Module1.UnitFeet.
    /// </summary>
    public virtual Label Label_WettedPerimeter
    {
      [DebuggerNonUserCode] get
      {
        return this._Label_WettedPerimeter;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this._Label_WettedPerimeter = value;
      }
    }

    public virtual Label _Label7_1
    {
      [DebuggerNonUserCode] get
      {
        return this.__Label7_1;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this.__Label7_1 = value;
      }
    }

    public virtual Label _Label7_3
    {
      [DebuggerNonUserCode] get
      {
        return this.__Label7_3;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this.__Label7_3 = value;
      }
    }

    /// <summary>
    /// Shares its caption string with Label_ShallowFlowLength; both are set together in TR55_Load.
    /// </summary>
    public virtual Label Label_ChannelFlowLength
    {
      [DebuggerNonUserCode] get
      {
        return this._Label_ChannelFlowLength;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this._Label_ChannelFlowLength = value;
      }
    }

    /// <summary>
    /// Group box for the three channel-flow segments and their result labels.
    /// </summary>
    public virtual GroupBox Frame3
    {
      [DebuggerNonUserCode] get
      {
        return this._Frame3;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this._Frame3 = value;
      }
    }

    /// <summary>
    /// Surface-type combos are DropDownList, so the user can only pick one of the two items that
    /// TR55_Load adds; each is wired to SHALLOWV_Enter.
    /// </summary>
    public virtual ComboBox _SHALLOWV_2
    {
      [DebuggerNonUserCode] get
      {
        return this.__SHALLOWV_2;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.SHALLOWV_Enter);
        ComboBox shallowV2 = this.__SHALLOWV_2;
        if (shallowV2 != null)
          shallowV2.Enter -= eventHandler;
        this.__SHALLOWV_2 = value;
        ComboBox shallowV3 = this.__SHALLOWV_2;
        if (shallowV3 == null)
          return;
        shallowV3.Enter += eventHandler;
      }
    }

    public virtual ComboBox _SHALLOWV_1
    {
      [DebuggerNonUserCode] get
      {
        return this.__SHALLOWV_1;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.SHALLOWV_Enter);
        ComboBox shallowV1 = this.__SHALLOWV_1;
        if (shallowV1 != null)
          shallowV1.Enter -= eventHandler;
        this.__SHALLOWV_1 = value;
        ComboBox shallowV2 = this.__SHALLOWV_1;
        if (shallowV2 == null)
          return;
        shallowV2.Enter += eventHandler;
      }
    }

    /// <summary>
    /// Shallow-flow slope boxes share SHALLOWS_Enter. A slope of 0 gives zero velocity and so a
    /// segment time of 0.
    /// </summary>
    public virtual TextBox _SHALLOWS_2
    {
      [DebuggerNonUserCode] get
      {
        return this.__SHALLOWS_2;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.SHALLOWS_Enter);
        TextBox shallowS2 = this.__SHALLOWS_2;
        if (shallowS2 != null)
          shallowS2.Enter -= eventHandler;
        this.__SHALLOWS_2 = value;
        TextBox shallowS3 = this.__SHALLOWS_2;
        if (shallowS3 == null)
          return;
        shallowS3.Enter += eventHandler;
      }
    }

    public virtual TextBox _SHALLOWS_1
    {
      [DebuggerNonUserCode] get
      {
        return this.__SHALLOWS_1;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.SHALLOWS_Enter);
        TextBox shallowS1 = this.__SHALLOWS_1;
        if (shallowS1 != null)
          shallowS1.Enter -= eventHandler;
        this.__SHALLOWS_1 = value;
        TextBox shallowS2 = this.__SHALLOWS_1;
        if (shallowS2 == null)
          return;
        shallowS2.Enter += eventHandler;
      }
    }

    /// <summary>
    /// Shallow-flow length boxes share SHALLOWL_Enter. The length is divided by 60 times the
    /// velocity to give minutes.
    /// </summary>
    public virtual TextBox _SHALLOWL_2
    {
      [DebuggerNonUserCode] get
      {
        return this.__SHALLOWL_2;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.SHALLOWL_Enter);
        TextBox shallowL2 = this.__SHALLOWL_2;
        if (shallowL2 != null)
          shallowL2.Enter -= eventHandler;
        this.__SHALLOWL_2 = value;
        TextBox shallowL3 = this.__SHALLOWL_2;
        if (shallowL3 == null)
          return;
        shallowL3.Enter += eventHandler;
      }
    }

    public virtual TextBox _SHALLOWL_1
    {
      [DebuggerNonUserCode] get
      {
        return this.__SHALLOWL_1;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.SHALLOWL_Enter);
        TextBox shallowL1 = this.__SHALLOWL_1;
        if (shallowL1 != null)
          shallowL1.Enter -= eventHandler;
        this.__SHALLOWL_1 = value;
        TextBox shallowL2 = this.__SHALLOWL_1;
        if (shallowL2 == null)
          return;
        shallowL2.Enter += eventHandler;
      }
    }

    public virtual TextBox _SHALLOWS_0
    {
      [DebuggerNonUserCode] get
      {
        return this.__SHALLOWS_0;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.SHALLOWS_Enter);
        TextBox shallowS0 = this.__SHALLOWS_0;
        if (shallowS0 != null)
          shallowS0.Enter -= eventHandler;
        this.__SHALLOWS_0 = value;
        TextBox shallowS1 = this.__SHALLOWS_0;
        if (shallowS1 == null)
          return;
        shallowS1.Enter += eventHandler;
      }
    }

    public virtual TextBox _SHALLOWL_0
    {
      [DebuggerNonUserCode] get
      {
        return this.__SHALLOWL_0;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.SHALLOWL_Enter);
        TextBox shallowL0 = this.__SHALLOWL_0;
        if (shallowL0 != null)
          shallowL0.Enter -= eventHandler;
        this.__SHALLOWL_0 = value;
        TextBox shallowL1 = this.__SHALLOWL_0;
        if (shallowL1 == null)
          return;
        shallowL1.Enter += eventHandler;
      }
    }

    public virtual ComboBox _SHALLOWV_0
    {
      [DebuggerNonUserCode] get
      {
        return this.__SHALLOWV_0;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.SHALLOWV_Enter);
        ComboBox shallowV0 = this.__SHALLOWV_0;
        if (shallowV0 != null)
          shallowV0.Enter -= eventHandler;
        this.__SHALLOWV_0 = value;
        ComboBox shallowV1 = this.__SHALLOWV_0;
        if (shallowV1 == null)
          return;
        shallowV1.Enter += eventHandler;
      }
    }

    /// <summary>
    /// Shallow concentrated flow time of segment 1, in minutes with two decimals.
    /// </summary>
    public virtual Label _ShallowConc_0
    {
      [DebuggerNonUserCode] get
      {
        return this.__ShallowConc_0;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this.__ShallowConc_0 = value;
      }
    }

    public virtual Label _ShallowConc_1
    {
      [DebuggerNonUserCode] get
      {
        return this.__ShallowConc_1;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this.__ShallowConc_1 = value;
      }
    }

    public virtual Label _ShallowConc_2
    {
      [DebuggerNonUserCode] get
      {
        return this.__ShallowConc_2;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this.__ShallowConc_2 = value;
      }
    }

    public virtual Label Label13
    {
      [DebuggerNonUserCode] get
      {
        return this._Label13;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this._Label13 = value;
      }
    }

    public virtual Label _Label10_8
    {
      [DebuggerNonUserCode] get
      {
        return this.__Label10_8;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this.__Label10_8 = value;
      }
    }

    public virtual Label _Label10_7
    {
      [DebuggerNonUserCode] get
      {
        return this.__Label10_7;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this.__Label10_7 = value;
      }
    }

    public virtual Label _Label10_6
    {
      [DebuggerNonUserCode] get
      {
        return this.__Label10_6;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this.__Label10_6 = value;
      }
    }

    /// <summary>
    /// Caption set in TR55_Load from the same string as the channel-length caption.
    /// </summary>
    public virtual Label Label_ShallowFlowLength
    {
      [DebuggerNonUserCode] get
      {
        return this._Label_ShallowFlowLength;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this._Label_ShallowFlowLength = value;
      }
    }

    public virtual Label Label6
    {
      [DebuggerNonUserCode] get
      {
        return this._Label6;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this._Label6 = value;
      }
    }

    public virtual Label _Label7_0
    {
      [DebuggerNonUserCode] get
      {
        return this.__Label7_0;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this.__Label7_0 = value;
      }
    }

    /// <summary>
    /// Group box for the three shallow concentrated flow segments.
    /// </summary>
    public virtual GroupBox Frame2
    {
      [DebuggerNonUserCode] get
      {
        return this._Frame2;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this._Frame2 = value;
      }
    }

    public virtual Button _LookUpBut_0
    {
      [DebuggerNonUserCode] get
      {
        return this.__LookUpBut_0;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this.__LookUpBut_0 = value;
      }
    }

    /// <summary>
    /// Rainfall boxes share SHEETP2_Enter. That handler, unlike the others, also puts a default
    /// value in a box that holds zero or less.
    /// </summary>
    public virtual TextBox _SHEETP2_2
    {
      [DebuggerNonUserCode] get
      {
        return this.__SHEETP2_2;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.SHEETP2_Enter);
        TextBox sheetp22 = this.__SHEETP2_2;
        if (sheetp22 != null)
          sheetp22.Enter -= eventHandler;
        this.__SHEETP2_2 = value;
        TextBox sheetp23 = this.__SHEETP2_2;
        if (sheetp23 == null)
          return;
        sheetp23.Enter += eventHandler;
      }
    }

    /// <summary>
    /// Sheet-flow n combos share SHEETN_Enter. They are editable, so COMPUTEBUT_Click resets any
    /// value outside 0 to 1 to the first list item.
    /// </summary>
    public virtual ComboBox _SHEETN_2
    {
      [DebuggerNonUserCode] get
      {
        return this.__SHEETN_2;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.SHEETN_Enter);
        ComboBox sheetN2 = this.__SHEETN_2;
        if (sheetN2 != null)
          sheetN2.Enter -= eventHandler;
        this.__SHEETN_2 = value;
        ComboBox sheetN3 = this.__SHEETN_2;
        if (sheetN3 == null)
          return;
        sheetN3.Enter += eventHandler;
      }
    }

    /// <summary>
    /// Sheet-flow length boxes share SHEETL_Enter. The length is capped by the check in
    /// COMPUTEBUT_Click.
    /// </summary>
    public virtual TextBox _SHEETL_2
    {
      [DebuggerNonUserCode] get
      {
        return this.__SHEETL_2;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.SHEETL_Enter);
        TextBox sheetL2 = this.__SHEETL_2;
        if (sheetL2 != null)
          sheetL2.Enter -= eventHandler;
        this.__SHEETL_2 = value;
        TextBox sheetL3 = this.__SHEETL_2;
        if (sheetL3 == null)
          return;
        sheetL3.Enter += eventHandler;
      }
    }

    /// <summary>
    /// Sheet-flow slope boxes share SHEETS_Enter. The slope is in percent and must be above zero
    /// for a nonzero sheet time.
    /// </summary>
    public virtual TextBox _SHEETS_2
    {
      [DebuggerNonUserCode] get
      {
        return this.__SHEETS_2;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.SHEETS_Enter);
        TextBox sheetS2 = this.__SHEETS_2;
        if (sheetS2 != null)
          sheetS2.Enter -= eventHandler;
        this.__SHEETS_2 = value;
        TextBox sheetS3 = this.__SHEETS_2;
        if (sheetS3 == null)
          return;
        sheetS3.Enter += eventHandler;
      }
    }

    public virtual TextBox _SHEETS_1
    {
      [DebuggerNonUserCode] get
      {
        return this.__SHEETS_1;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.SHEETS_Enter);
        TextBox sheetS1 = this.__SHEETS_1;
        if (sheetS1 != null)
          sheetS1.Enter -= eventHandler;
        this.__SHEETS_1 = value;
        TextBox sheetS2 = this.__SHEETS_1;
        if (sheetS2 == null)
          return;
        sheetS2.Enter += eventHandler;
      }
    }

    public virtual TextBox _SHEETP2_1
    {
      [DebuggerNonUserCode] get
      {
        return this.__SHEETP2_1;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.SHEETP2_Enter);
        TextBox sheetp21 = this.__SHEETP2_1;
        if (sheetp21 != null)
          sheetp21.Enter -= eventHandler;
        this.__SHEETP2_1 = value;
        TextBox sheetp22 = this.__SHEETP2_1;
        if (sheetp22 == null)
          return;
        sheetp22.Enter += eventHandler;
      }
    }

    public virtual TextBox _SHEETL_1
    {
      [DebuggerNonUserCode] get
      {
        return this.__SHEETL_1;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.SHEETL_Enter);
        TextBox sheetL1 = this.__SHEETL_1;
        if (sheetL1 != null)
          sheetL1.Enter -= eventHandler;
        this.__SHEETL_1 = value;
        TextBox sheetL2 = this.__SHEETL_1;
        if (sheetL2 == null)
          return;
        sheetL2.Enter += eventHandler;
      }
    }

    public virtual ComboBox _SHEETN_1
    {
      [DebuggerNonUserCode] get
      {
        return this.__SHEETN_1;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.SHEETN_Enter);
        ComboBox sheetN1 = this.__SHEETN_1;
        if (sheetN1 != null)
          sheetN1.Enter -= eventHandler;
        this.__SHEETN_1 = value;
        ComboBox sheetN2 = this.__SHEETN_1;
        if (sheetN2 == null)
          return;
        sheetN2.Enter += eventHandler;
      }
    }

    public virtual ComboBox _SHEETN_0
    {
      [DebuggerNonUserCode] get
      {
        return this.__SHEETN_0;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.SHEETN_Enter);
        ComboBox sheetN0 = this.__SHEETN_0;
        if (sheetN0 != null)
          sheetN0.Enter -= eventHandler;
        this.__SHEETN_0 = value;
        ComboBox sheetN1 = this.__SHEETN_0;
        if (sheetN1 == null)
          return;
        sheetN1.Enter += eventHandler;
      }
    }

    public virtual TextBox _SHEETL_0
    {
      [DebuggerNonUserCode] get
      {
        return this.__SHEETL_0;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.SHEETL_Enter);
        TextBox sheetL0 = this.__SHEETL_0;
        if (sheetL0 != null)
          sheetL0.Enter -= eventHandler;
        this.__SHEETL_0 = value;
        TextBox sheetL1 = this.__SHEETL_0;
        if (sheetL1 == null)
          return;
        sheetL1.Enter += eventHandler;
      }
    }

    public virtual TextBox _SHEETP2_0
    {
      [DebuggerNonUserCode] get
      {
        return this.__SHEETP2_0;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.SHEETP2_Enter);
        TextBox sheetp20 = this.__SHEETP2_0;
        if (sheetp20 != null)
          sheetp20.Enter -= eventHandler;
        this.__SHEETP2_0 = value;
        TextBox sheetp21 = this.__SHEETP2_0;
        if (sheetp21 == null)
          return;
        sheetp21.Enter += eventHandler;
      }
    }

    public virtual TextBox _SHEETS_0
    {
      [DebuggerNonUserCode] get
      {
        return this.__SHEETS_0;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        EventHandler eventHandler = new EventHandler(this.SHEETS_Enter);
        TextBox sheetS0 = this.__SHEETS_0;
        if (sheetS0 != null)
          sheetS0.Enter -= eventHandler;
        this.__SHEETS_0 = value;
        TextBox sheetS1 = this.__SHEETS_0;
        if (sheetS1 == null)
          return;
        sheetS1.Enter += eventHandler;
      }
    }

    /// <summary>
    /// Sheet-flow time of segment 1, in minutes.
    /// </summary>
    public virtual Label _SheetFlow_0
    {
      [DebuggerNonUserCode] get
      {
        return this.__SheetFlow_0;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this.__SheetFlow_0 = value;
      }
    }

    public virtual Label _SheetFlow_1
    {
      [DebuggerNonUserCode] get
      {
        return this.__SheetFlow_1;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this.__SheetFlow_1 = value;
      }
    }

    public virtual Label _SheetFlow_2
    {
      [DebuggerNonUserCode] get
      {
        return this.__SheetFlow_2;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this.__SheetFlow_2 = value;
      }
    }

    public virtual Label Label11
    {
      [DebuggerNonUserCode] get
      {
        return this._Label11;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this._Label11 = value;
      }
    }

    public virtual Label _Label10_2
    {
      [DebuggerNonUserCode] get
      {
        return this.__Label10_2;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this.__Label10_2 = value;
      }
    }

    public virtual Label _Label10_1
    {
      [DebuggerNonUserCode] get
      {
        return this.__Label10_1;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this.__Label10_1 = value;
      }
    }

    public virtual Label _Label10_0
    {
      [DebuggerNonUserCode] get
      {
        return this.__Label10_0;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this.__Label10_0 = value;
      }
    }

    public virtual Label Label1
    {
      [DebuggerNonUserCode] get
      {
        return this._Label1;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this._Label1 = value;
      }
    }

    /// <summary>
    /// Caption formatted in TR55_Load with the length unit and the same maximum sheet length that
    /// COMPUTEBUT_Click enforces.
    /// </summary>
    public virtual Label Label_SheetFlowLength
    {
      [DebuggerNonUserCode] get
      {
        return this._Label_SheetFlowLength;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this._Label_SheetFlowLength = value;
      }
    }

    /// <summary>
    /// Caption formatted in TR55_Load with the rainfall unit in parentheses.
    /// </summary>
    public virtual Label Label_2Yr24HrRain
    {
      [DebuggerNonUserCode] get
      {
        return this._Label_2Yr24HrRain;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this._Label_2Yr24HrRain = value;
      }
    }

    public virtual Label Label4
    {
      [DebuggerNonUserCode] get
      {
        return this._Label4;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this._Label4 = value;
      }
    }

    /// <summary>
    /// Group box for the three sheet-flow segments, the rainfall caption and the first LookUp
    /// button.
    /// </summary>
    public virtual GroupBox Frame1
    {
      [DebuggerNonUserCode] get
      {
        return this._Frame1;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this._Frame1 = value;
      }
    }

    /// <summary>
    /// Shows the rounded total time of concentration. TCPANEL and the three panels below are reset
    /// to bare captions on activation and filled with totals by COMPUTEBUT_Click.
    /// </summary>
    public virtual Label TCPANEL
    {
      [DebuggerNonUserCode] get
      {
        return this._TCPANEL;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this._TCPANEL = value;
      }
    }

    public virtual Label CHANNELPANEL
    {
      [DebuggerNonUserCode] get
      {
        return this._CHANNELPANEL;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this._CHANNELPANEL = value;
      }
    }

    public virtual Label SHALLOWPANEL
    {
      [DebuggerNonUserCode] get
      {
        return this._SHALLOWPANEL;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this._SHALLOWPANEL = value;
      }
    }

    public virtual Label SHEETPANEL
    {
      [DebuggerNonUserCode] get
      {
        return this._SHEETPANEL;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      [DebuggerNonUserCode] set
      {
        this._SHEETPANEL = value;
      }
    }

    /// <summary>
    /// Creates all controls and applies their layout and text from the form's resources. Frame1
    /// holds the sheet-flow inputs, Frame2 the shallow-flow inputs and Frame3 the channel inputs,
    /// with the four buttons and four total panels on the form itself. Assigning each control
    /// through its property runs the setter, which attaches its handler. COMPUTEBUT is made the
    /// AcceptButton and EXITBUT the CancelButton, and the dialog has a fixed border with no
    /// minimize or maximize boxes.
    /// </summary>
    [DebuggerStepThrough]
    private void InitializeComponent()
    {
      this.components = (IContainer) new System.ComponentModel.Container();
      ComponentResourceManager resourceManager = new ComponentResourceManager(typeof (TR55));
      this.ToolTip1 = new ToolTip(this.components);
      this.HELPBUT = new Button();
      this.COMPUTEBUT = new Button();
      this.PRINTBut = new Button();
      this.EXITBUT = new Button();
      this.Frame3 = new GroupBox();
      this._LookUpBut_1 = new Button();
      this._CHANNELL_2 = new TextBox();
      this._CHANNELL_1 = new TextBox();
      this._CHANNELS_2 = new TextBox();
      this._CHANNELS_1 = new TextBox();
      this._CHANNELW_2 = new TextBox();
      this._CHANNELW_1 = new TextBox();
      this._CHANNELA_2 = new TextBox();
      this._CHANNELA_1 = new TextBox();
      this._CHANNELN_2 = new ComboBox();
      this._CHANNELN_1 = new ComboBox();
      this._CHANNELN_0 = new ComboBox();
      this._CHANNELA_0 = new TextBox();
      this._CHANNELW_0 = new TextBox();
      this._CHANNELS_0 = new TextBox();
      this._CHANNELL_0 = new TextBox();
      this._ChannelFlow_0 = new Label();
      this._ChannelFlow_1 = new Label();
      this._ChannelFlow_2 = new Label();
      this.Label12 = new Label();
      this._Label10_5 = new Label();
      this._Label10_4 = new Label();
      this._Label10_3 = new Label();
      this.Label_XSecArea = new Label();
      this.Label_WettedPerimeter = new Label();
      this._Label7_1 = new Label();
      this._Label7_3 = new Label();
      this.Label_ChannelFlowLength = new Label();
      this.Frame2 = new GroupBox();
      this._SHALLOWV_2 = new ComboBox();
      this._SHALLOWV_1 = new ComboBox();
      this._SHALLOWS_2 = new TextBox();
      this._SHALLOWS_1 = new TextBox();
      this._SHALLOWL_2 = new TextBox();
      this._SHALLOWL_1 = new TextBox();
      this._SHALLOWS_0 = new TextBox();
      this._SHALLOWL_0 = new TextBox();
      this._SHALLOWV_0 = new ComboBox();
      this._ShallowConc_0 = new Label();
      this._ShallowConc_1 = new Label();
      this._ShallowConc_2 = new Label();
      this.Label13 = new Label();
      this._Label10_8 = new Label();
      this._Label10_7 = new Label();
      this._Label10_6 = new Label();
      this.Label_ShallowFlowLength = new Label();
      this.Label6 = new Label();
      this._Label7_0 = new Label();
      this.Frame1 = new GroupBox();
      this._LookUpBut_0 = new Button();
      this._SHEETP2_2 = new TextBox();
      this._SHEETN_2 = new ComboBox();
      this._SHEETL_2 = new TextBox();
      this._SHEETS_2 = new TextBox();
      this._SHEETS_1 = new TextBox();
      this._SHEETP2_1 = new TextBox();
      this._SHEETL_1 = new TextBox();
      this._SHEETN_1 = new ComboBox();
      this._SHEETN_0 = new ComboBox();
      this._SHEETL_0 = new TextBox();
      this._SHEETP2_0 = new TextBox();
      this._SHEETS_0 = new TextBox();
      this._SheetFlow_0 = new Label();
      this._SheetFlow_1 = new Label();
      this._SheetFlow_2 = new Label();
      this.Label11 = new Label();
      this._Label10_2 = new Label();
      this._Label10_1 = new Label();
      this._Label10_0 = new Label();
      this.Label1 = new Label();
      this.Label_SheetFlowLength = new Label();
      this.Label_2Yr24HrRain = new Label();
      this.Label4 = new Label();
      this.TCPANEL = new Label();
      this.CHANNELPANEL = new Label();
      this.SHALLOWPANEL = new Label();
      this.SHEETPANEL = new Label();
      this.CMDialog1Open = new OpenFileDialog();
      this.CMDialog1Save = new SaveFileDialog();
      this.CMDialog1Font = new FontDialog();
      this.CMDialog1Color = new ColorDialog();
      this.CMDialog1Print = new PrintDialog();
      this.Frame3.SuspendLayout();
      this.Frame2.SuspendLayout();
      this.Frame1.SuspendLayout();
      this.SuspendLayout();
      this.HELPBUT.BackColor = SystemColors.Control;
      this.HELPBUT.Cursor = Cursors.Default;
      resourceManager.ApplyResources((object) this.HELPBUT, "HELPBUT");
      this.HELPBUT.ForeColor = SystemColors.ControlText;
      this.HELPBUT.Name = "HELPBUT";
      this.ToolTip1.SetToolTip((Control) this.HELPBUT, resourceManager.GetString("HELPBUT.ToolTip"));
      this.HELPBUT.UseVisualStyleBackColor = false;
      this.COMPUTEBUT.BackColor = SystemColors.Control;
      this.COMPUTEBUT.Cursor = Cursors.Default;
      resourceManager.ApplyResources((object) this.COMPUTEBUT, "COMPUTEBUT");
      this.COMPUTEBUT.ForeColor = SystemColors.ControlText;
      this.COMPUTEBUT.Name = "COMPUTEBUT";
      this.ToolTip1.SetToolTip((Control) this.COMPUTEBUT, resourceManager.GetString("COMPUTEBUT.ToolTip"));
      this.COMPUTEBUT.UseVisualStyleBackColor = false;
      this.PRINTBut.BackColor = SystemColors.Control;
      this.PRINTBut.Cursor = Cursors.Default;
      resourceManager.ApplyResources((object) this.PRINTBut, "PRINTBut");
      this.PRINTBut.ForeColor = SystemColors.ControlText;
      this.PRINTBut.Name = "PRINTBut";
      this.ToolTip1.SetToolTip((Control) this.PRINTBut, resourceManager.GetString("PRINTBut.ToolTip"));
      this.PRINTBut.UseVisualStyleBackColor = false;
      this.EXITBUT.BackColor = SystemColors.Control;
      this.EXITBUT.Cursor = Cursors.Default;
      this.EXITBUT.DialogResult = DialogResult.Cancel;
      resourceManager.ApplyResources((object) this.EXITBUT, "EXITBUT");
      this.EXITBUT.ForeColor = SystemColors.ControlText;
      this.EXITBUT.Name = "EXITBUT";
      this.ToolTip1.SetToolTip((Control) this.EXITBUT, resourceManager.GetString("EXITBUT.ToolTip"));
      this.EXITBUT.UseVisualStyleBackColor = false;
      this.Frame3.Controls.Add((Control) this._LookUpBut_1);
      this.Frame3.Controls.Add((Control) this._CHANNELL_2);
      this.Frame3.Controls.Add((Control) this._CHANNELL_1);
      this.Frame3.Controls.Add((Control) this._CHANNELS_2);
      this.Frame3.Controls.Add((Control) this._CHANNELS_1);
      this.Frame3.Controls.Add((Control) this._CHANNELW_2);
      this.Frame3.Controls.Add((Control) this._CHANNELW_1);
      this.Frame3.Controls.Add((Control) this._CHANNELA_2);
      this.Frame3.Controls.Add((Control) this._CHANNELA_1);
      this.Frame3.Controls.Add((Control) this._CHANNELN_2);
      this.Frame3.Controls.Add((Control) this._CHANNELN_1);
      this.Frame3.Controls.Add((Control) this._CHANNELN_0);
      this.Frame3.Controls.Add((Control) this._CHANNELA_0);
      this.Frame3.Controls.Add((Control) this._CHANNELW_0);
      this.Frame3.Controls.Add((Control) this._CHANNELS_0);
      this.Frame3.Controls.Add((Control) this._CHANNELL_0);
      this.Frame3.Controls.Add((Control) this._ChannelFlow_0);
      this.Frame3.Controls.Add((Control) this._ChannelFlow_1);
      this.Frame3.Controls.Add((Control) this._ChannelFlow_2);
      this.Frame3.Controls.Add((Control) this.Label12);
      this.Frame3.Controls.Add((Control) this._Label10_5);
      this.Frame3.Controls.Add((Control) this._Label10_4);
      this.Frame3.Controls.Add((Control) this._Label10_3);
      this.Frame3.Controls.Add((Control) this.Label_XSecArea);
      this.Frame3.Controls.Add((Control) this.Label_WettedPerimeter);
      this.Frame3.Controls.Add((Control) this._Label7_1);
      this.Frame3.Controls.Add((Control) this._Label7_3);
      this.Frame3.Controls.Add((Control) this.Label_ChannelFlowLength);
      resourceManager.ApplyResources((object) this.Frame3, "Frame3");
      this.Frame3.ForeColor = Color.DarkBlue;
      this.Frame3.Name = "Frame3";
      this.Frame3.TabStop = false;
      this._LookUpBut_1.FlatAppearance.BorderColor = SystemColors.Control;
      this._LookUpBut_1.FlatAppearance.BorderSize = 0;
      resourceManager.ApplyResources((object) this._LookUpBut_1, "_LookUpBut_1");
      this._LookUpBut_1.Name = "_LookUpBut_1";
      this._CHANNELL_2.AcceptsReturn = true;
      this._CHANNELL_2.BackColor = SystemColors.Window;
      this._CHANNELL_2.Cursor = Cursors.IBeam;
      resourceManager.ApplyResources((object) this._CHANNELL_2, "_CHANNELL_2");
      this._CHANNELL_2.ForeColor = SystemColors.WindowText;
      this._CHANNELL_2.Name = "_CHANNELL_2";
      this._CHANNELL_1.AcceptsReturn = true;
      this._CHANNELL_1.BackColor = SystemColors.Window;
      this._CHANNELL_1.Cursor = Cursors.IBeam;
      resourceManager.ApplyResources((object) this._CHANNELL_1, "_CHANNELL_1");
      this._CHANNELL_1.ForeColor = SystemColors.WindowText;
      this._CHANNELL_1.Name = "_CHANNELL_1";
      this._CHANNELS_2.AcceptsReturn = true;
      this._CHANNELS_2.BackColor = SystemColors.Window;
      this._CHANNELS_2.Cursor = Cursors.IBeam;
      resourceManager.ApplyResources((object) this._CHANNELS_2, "_CHANNELS_2");
      this._CHANNELS_2.ForeColor = SystemColors.WindowText;
      this._CHANNELS_2.Name = "_CHANNELS_2";
      this._CHANNELS_1.AcceptsReturn = true;
      this._CHANNELS_1.BackColor = SystemColors.Window;
      this._CHANNELS_1.Cursor = Cursors.IBeam;
      resourceManager.ApplyResources((object) this._CHANNELS_1, "_CHANNELS_1");
      this._CHANNELS_1.ForeColor = SystemColors.WindowText;
      this._CHANNELS_1.Name = "_CHANNELS_1";
      this._CHANNELW_2.AcceptsReturn = true;
      this._CHANNELW_2.BackColor = SystemColors.Window;
      this._CHANNELW_2.Cursor = Cursors.IBeam;
      resourceManager.ApplyResources((object) this._CHANNELW_2, "_CHANNELW_2");
      this._CHANNELW_2.ForeColor = SystemColors.WindowText;
      this._CHANNELW_2.Name = "_CHANNELW_2";
      this._CHANNELW_1.AcceptsReturn = true;
      this._CHANNELW_1.BackColor = SystemColors.Window;
      this._CHANNELW_1.Cursor = Cursors.IBeam;
      resourceManager.ApplyResources((object) this._CHANNELW_1, "_CHANNELW_1");
      this._CHANNELW_1.ForeColor = SystemColors.WindowText;
      this._CHANNELW_1.Name = "_CHANNELW_1";
      this._CHANNELA_2.AcceptsReturn = true;
      this._CHANNELA_2.BackColor = SystemColors.Window;
      this._CHANNELA_2.Cursor = Cursors.IBeam;
      resourceManager.ApplyResources((object) this._CHANNELA_2, "_CHANNELA_2");
      this._CHANNELA_2.ForeColor = SystemColors.WindowText;
      this._CHANNELA_2.Name = "_CHANNELA_2";
      this._CHANNELA_1.AcceptsReturn = true;
      this._CHANNELA_1.BackColor = SystemColors.Window;
      this._CHANNELA_1.Cursor = Cursors.IBeam;
      resourceManager.ApplyResources((object) this._CHANNELA_1, "_CHANNELA_1");
      this._CHANNELA_1.ForeColor = SystemColors.WindowText;
      this._CHANNELA_1.Name = "_CHANNELA_1";
      this._CHANNELN_2.BackColor = SystemColors.Window;
      this._CHANNELN_2.Cursor = Cursors.Default;
      resourceManager.ApplyResources((object) this._CHANNELN_2, "_CHANNELN_2");
      this._CHANNELN_2.ForeColor = SystemColors.WindowText;
      this._CHANNELN_2.Name = "_CHANNELN_2";
      this._CHANNELN_1.BackColor = SystemColors.Window;
      this._CHANNELN_1.Cursor = Cursors.Default;
      resourceManager.ApplyResources((object) this._CHANNELN_1, "_CHANNELN_1");
      this._CHANNELN_1.ForeColor = SystemColors.WindowText;
      this._CHANNELN_1.Name = "_CHANNELN_1";
      this._CHANNELN_0.BackColor = SystemColors.Window;
      this._CHANNELN_0.Cursor = Cursors.Default;
      resourceManager.ApplyResources((object) this._CHANNELN_0, "_CHANNELN_0");
      this._CHANNELN_0.ForeColor = SystemColors.WindowText;
      this._CHANNELN_0.Name = "_CHANNELN_0";
      this._CHANNELA_0.AcceptsReturn = true;
      this._CHANNELA_0.BackColor = SystemColors.Window;
      this._CHANNELA_0.Cursor = Cursors.IBeam;
      resourceManager.ApplyResources((object) this._CHANNELA_0, "_CHANNELA_0");
      this._CHANNELA_0.ForeColor = SystemColors.WindowText;
      this._CHANNELA_0.Name = "_CHANNELA_0";
      this._CHANNELW_0.AcceptsReturn = true;
      this._CHANNELW_0.BackColor = SystemColors.Window;
      this._CHANNELW_0.Cursor = Cursors.IBeam;
      resourceManager.ApplyResources((object) this._CHANNELW_0, "_CHANNELW_0");
      this._CHANNELW_0.ForeColor = SystemColors.WindowText;
      this._CHANNELW_0.Name = "_CHANNELW_0";
      this._CHANNELS_0.AcceptsReturn = true;
      this._CHANNELS_0.BackColor = SystemColors.Window;
      this._CHANNELS_0.Cursor = Cursors.IBeam;
      resourceManager.ApplyResources((object) this._CHANNELS_0, "_CHANNELS_0");
      this._CHANNELS_0.ForeColor = SystemColors.WindowText;
      this._CHANNELS_0.Name = "_CHANNELS_0";
      this._CHANNELL_0.AcceptsReturn = true;
      this._CHANNELL_0.BackColor = SystemColors.Window;
      this._CHANNELL_0.Cursor = Cursors.IBeam;
      resourceManager.ApplyResources((object) this._CHANNELL_0, "_CHANNELL_0");
      this._CHANNELL_0.ForeColor = SystemColors.WindowText;
      this._CHANNELL_0.Name = "_CHANNELL_0";
      this._ChannelFlow_0.BackColor = Color.Linen;
      this._ChannelFlow_0.BorderStyle = BorderStyle.Fixed3D;
      resourceManager.ApplyResources((object) this._ChannelFlow_0, "_ChannelFlow_0");
      this._ChannelFlow_0.Name = "_ChannelFlow_0";
      this._ChannelFlow_1.BackColor = Color.Linen;
      this._ChannelFlow_1.BorderStyle = BorderStyle.Fixed3D;
      resourceManager.ApplyResources((object) this._ChannelFlow_1, "_ChannelFlow_1");
      this._ChannelFlow_1.Name = "_ChannelFlow_1";
      this._ChannelFlow_2.BackColor = Color.Linen;
      this._ChannelFlow_2.BorderStyle = BorderStyle.Fixed3D;
      resourceManager.ApplyResources((object) this._ChannelFlow_2, "_ChannelFlow_2");
      this._ChannelFlow_2.Name = "_ChannelFlow_2";
      resourceManager.ApplyResources((object) this.Label12, "Label12");
      this.Label12.BackColor = Color.Transparent;
      this.Label12.Cursor = Cursors.Default;
      this.Label12.ForeColor = SystemColors.ControlText;
      this.Label12.Name = "Label12";
      resourceManager.ApplyResources((object) this._Label10_5, "_Label10_5");
      this._Label10_5.BackColor = Color.Transparent;
      this._Label10_5.Cursor = Cursors.Default;
      this._Label10_5.ForeColor = SystemColors.ControlText;
      this._Label10_5.Name = "_Label10_5";
      resourceManager.ApplyResources((object) this._Label10_4, "_Label10_4");
      this._Label10_4.BackColor = Color.Transparent;
      this._Label10_4.Cursor = Cursors.Default;
      this._Label10_4.ForeColor = SystemColors.ControlText;
      this._Label10_4.Name = "_Label10_4";
      resourceManager.ApplyResources((object) this._Label10_3, "_Label10_3");
      this._Label10_3.BackColor = Color.Transparent;
      this._Label10_3.Cursor = Cursors.Default;
      this._Label10_3.ForeColor = SystemColors.ControlText;
      this._Label10_3.Name = "_Label10_3";
      resourceManager.ApplyResources((object) this.Label_XSecArea, "Label_XSecArea");
      this.Label_XSecArea.BackColor = Color.Transparent;
      this.Label_XSecArea.Cursor = Cursors.Default;
      this.Label_XSecArea.ForeColor = SystemColors.ControlText;
      this.Label_XSecArea.Name = "Label_XSecArea";
      resourceManager.ApplyResources((object) this.Label_WettedPerimeter, "Label_WettedPerimeter");
      this.Label_WettedPerimeter.BackColor = Color.Transparent;
      this.Label_WettedPerimeter.Cursor = Cursors.Default;
      this.Label_WettedPerimeter.ForeColor = SystemColors.ControlText;
      this.Label_WettedPerimeter.Name = "Label_WettedPerimeter";
      resourceManager.ApplyResources((object) this._Label7_1, "_Label7_1");
      this._Label7_1.BackColor = Color.Transparent;
      this._Label7_1.Cursor = Cursors.Default;
      this._Label7_1.ForeColor = SystemColors.ControlText;
      this._Label7_1.Name = "_Label7_1";
      resourceManager.ApplyResources((object) this._Label7_3, "_Label7_3");
      this._Label7_3.BackColor = Color.Transparent;
      this._Label7_3.Cursor = Cursors.Default;
      this._Label7_3.ForeColor = SystemColors.ControlText;
      this._Label7_3.Name = "_Label7_3";
      resourceManager.ApplyResources((object) this.Label_ChannelFlowLength, "Label_ChannelFlowLength");
      this.Label_ChannelFlowLength.BackColor = Color.Transparent;
      this.Label_ChannelFlowLength.Cursor = Cursors.Default;
      this.Label_ChannelFlowLength.ForeColor = SystemColors.ControlText;
      this.Label_ChannelFlowLength.Name = "Label_ChannelFlowLength";
      this.Frame2.Controls.Add((Control) this._SHALLOWV_2);
      this.Frame2.Controls.Add((Control) this._SHALLOWV_1);
      this.Frame2.Controls.Add((Control) this._SHALLOWS_2);
      this.Frame2.Controls.Add((Control) this._SHALLOWS_1);
      this.Frame2.Controls.Add((Control) this._SHALLOWL_2);
      this.Frame2.Controls.Add((Control) this._SHALLOWL_1);
      this.Frame2.Controls.Add((Control) this._SHALLOWS_0);
      this.Frame2.Controls.Add((Control) this._SHALLOWL_0);
      this.Frame2.Controls.Add((Control) this._SHALLOWV_0);
      this.Frame2.Controls.Add((Control) this._ShallowConc_0);
      this.Frame2.Controls.Add((Control) this._ShallowConc_1);
      this.Frame2.Controls.Add((Control) this._ShallowConc_2);
      this.Frame2.Controls.Add((Control) this.Label13);
      this.Frame2.Controls.Add((Control) this._Label10_8);
      this.Frame2.Controls.Add((Control) this._Label10_7);
      this.Frame2.Controls.Add((Control) this._Label10_6);
      this.Frame2.Controls.Add((Control) this.Label_ShallowFlowLength);
      this.Frame2.Controls.Add((Control) this.Label6);
      this.Frame2.Controls.Add((Control) this._Label7_0);
      resourceManager.ApplyResources((object) this.Frame2, "Frame2");
      this.Frame2.ForeColor = Color.DarkBlue;
      this.Frame2.Name = "Frame2";
      this.Frame2.TabStop = false;
      this._SHALLOWV_2.BackColor = SystemColors.Window;
      this._SHALLOWV_2.Cursor = Cursors.Default;
      this._SHALLOWV_2.DropDownStyle = ComboBoxStyle.DropDownList;
      resourceManager.ApplyResources((object) this._SHALLOWV_2, "_SHALLOWV_2");
      this._SHALLOWV_2.ForeColor = SystemColors.WindowText;
      this._SHALLOWV_2.Name = "_SHALLOWV_2";
      this._SHALLOWV_1.BackColor = SystemColors.Window;
      this._SHALLOWV_1.Cursor = Cursors.Default;
      this._SHALLOWV_1.DropDownStyle = ComboBoxStyle.DropDownList;
      resourceManager.ApplyResources((object) this._SHALLOWV_1, "_SHALLOWV_1");
      this._SHALLOWV_1.ForeColor = SystemColors.WindowText;
      this._SHALLOWV_1.Name = "_SHALLOWV_1";
      this._SHALLOWS_2.AcceptsReturn = true;
      this._SHALLOWS_2.BackColor = SystemColors.Window;
      this._SHALLOWS_2.Cursor = Cursors.IBeam;
      resourceManager.ApplyResources((object) this._SHALLOWS_2, "_SHALLOWS_2");
      this._SHALLOWS_2.ForeColor = SystemColors.WindowText;
      this._SHALLOWS_2.Name = "_SHALLOWS_2";
      this._SHALLOWS_1.AcceptsReturn = true;
      this._SHALLOWS_1.BackColor = SystemColors.Window;
      this._SHALLOWS_1.Cursor = Cursors.IBeam;
      resourceManager.ApplyResources((object) this._SHALLOWS_1, "_SHALLOWS_1");
      this._SHALLOWS_1.ForeColor = SystemColors.WindowText;
      this._SHALLOWS_1.Name = "_SHALLOWS_1";
      this._SHALLOWL_2.AcceptsReturn = true;
      this._SHALLOWL_2.BackColor = SystemColors.Window;
      this._SHALLOWL_2.Cursor = Cursors.IBeam;
      resourceManager.ApplyResources((object) this._SHALLOWL_2, "_SHALLOWL_2");
      this._SHALLOWL_2.ForeColor = SystemColors.WindowText;
      this._SHALLOWL_2.Name = "_SHALLOWL_2";
      this._SHALLOWL_1.AcceptsReturn = true;
      this._SHALLOWL_1.BackColor = SystemColors.Window;
      this._SHALLOWL_1.Cursor = Cursors.IBeam;
      resourceManager.ApplyResources((object) this._SHALLOWL_1, "_SHALLOWL_1");
      this._SHALLOWL_1.ForeColor = SystemColors.WindowText;
      this._SHALLOWL_1.Name = "_SHALLOWL_1";
      this._SHALLOWS_0.AcceptsReturn = true;
      this._SHALLOWS_0.BackColor = SystemColors.Window;
      this._SHALLOWS_0.Cursor = Cursors.IBeam;
      resourceManager.ApplyResources((object) this._SHALLOWS_0, "_SHALLOWS_0");
      this._SHALLOWS_0.ForeColor = SystemColors.WindowText;
      this._SHALLOWS_0.Name = "_SHALLOWS_0";
      this._SHALLOWL_0.AcceptsReturn = true;
      this._SHALLOWL_0.BackColor = SystemColors.Window;
      this._SHALLOWL_0.Cursor = Cursors.IBeam;
      resourceManager.ApplyResources((object) this._SHALLOWL_0, "_SHALLOWL_0");
      this._SHALLOWL_0.ForeColor = SystemColors.WindowText;
      this._SHALLOWL_0.Name = "_SHALLOWL_0";
      this._SHALLOWV_0.BackColor = SystemColors.Window;
      this._SHALLOWV_0.Cursor = Cursors.Default;
      this._SHALLOWV_0.DropDownStyle = ComboBoxStyle.DropDownList;
      resourceManager.ApplyResources((object) this._SHALLOWV_0, "_SHALLOWV_0");
      this._SHALLOWV_0.ForeColor = SystemColors.WindowText;
      this._SHALLOWV_0.Name = "_SHALLOWV_0";
      this._ShallowConc_0.BackColor = Color.Linen;
      this._ShallowConc_0.BorderStyle = BorderStyle.Fixed3D;
      resourceManager.ApplyResources((object) this._ShallowConc_0, "_ShallowConc_0");
      this._ShallowConc_0.Name = "_ShallowConc_0";
      this._ShallowConc_1.BackColor = Color.Linen;
      this._ShallowConc_1.BorderStyle = BorderStyle.Fixed3D;
      resourceManager.ApplyResources((object) this._ShallowConc_1, "_ShallowConc_1");
      this._ShallowConc_1.Name = "_ShallowConc_1";
      this._ShallowConc_2.BackColor = Color.Linen;
      this._ShallowConc_2.BorderStyle = BorderStyle.Fixed3D;
      resourceManager.ApplyResources((object) this._ShallowConc_2, "_ShallowConc_2");
      this._ShallowConc_2.Name = "_ShallowConc_2";
      resourceManager.ApplyResources((object) this.Label13, "Label13");
      this.Label13.BackColor = Color.Transparent;
      this.Label13.Cursor = Cursors.Default;
      this.Label13.ForeColor = SystemColors.ControlText;
      this.Label13.Name = "Label13";
      resourceManager.ApplyResources((object) this._Label10_8, "_Label10_8");
      this._Label10_8.BackColor = Color.Transparent;
      this._Label10_8.Cursor = Cursors.Default;
      this._Label10_8.ForeColor = SystemColors.ControlText;
      this._Label10_8.Name = "_Label10_8";
      resourceManager.ApplyResources((object) this._Label10_7, "_Label10_7");
      this._Label10_7.BackColor = Color.Transparent;
      this._Label10_7.Cursor = Cursors.Default;
      this._Label10_7.ForeColor = SystemColors.ControlText;
      this._Label10_7.Name = "_Label10_7";
      resourceManager.ApplyResources((object) this._Label10_6, "_Label10_6");
      this._Label10_6.BackColor = Color.Transparent;
      this._Label10_6.Cursor = Cursors.Default;
      this._Label10_6.ForeColor = SystemColors.ControlText;
      this._Label10_6.Name = "_Label10_6";
      resourceManager.ApplyResources((object) this.Label_ShallowFlowLength, "Label_ShallowFlowLength");
      this.Label_ShallowFlowLength.BackColor = Color.Transparent;
      this.Label_ShallowFlowLength.Cursor = Cursors.Default;
      this.Label_ShallowFlowLength.ForeColor = SystemColors.ControlText;
      this.Label_ShallowFlowLength.Name = "Label_ShallowFlowLength";
      resourceManager.ApplyResources((object) this.Label6, "Label6");
      this.Label6.BackColor = Color.Transparent;
      this.Label6.Cursor = Cursors.Default;
      this.Label6.ForeColor = SystemColors.ControlText;
      this.Label6.Name = "Label6";
      resourceManager.ApplyResources((object) this._Label7_0, "_Label7_0");
      this._Label7_0.BackColor = Color.Transparent;
      this._Label7_0.Cursor = Cursors.Default;
      this._Label7_0.ForeColor = SystemColors.ControlText;
      this._Label7_0.Name = "_Label7_0";
      this.Frame1.Controls.Add((Control) this._LookUpBut_0);
      this.Frame1.Controls.Add((Control) this._SHEETP2_2);
      this.Frame1.Controls.Add((Control) this._SHEETN_2);
      this.Frame1.Controls.Add((Control) this._SHEETL_2);
      this.Frame1.Controls.Add((Control) this._SHEETS_2);
      this.Frame1.Controls.Add((Control) this._SHEETS_1);
      this.Frame1.Controls.Add((Control) this._SHEETP2_1);
      this.Frame1.Controls.Add((Control) this._SHEETL_1);
      this.Frame1.Controls.Add((Control) this._SHEETN_1);
      this.Frame1.Controls.Add((Control) this._SHEETN_0);
      this.Frame1.Controls.Add((Control) this._SHEETL_0);
      this.Frame1.Controls.Add((Control) this._SHEETP2_0);
      this.Frame1.Controls.Add((Control) this._SHEETS_0);
      this.Frame1.Controls.Add((Control) this._SheetFlow_0);
      this.Frame1.Controls.Add((Control) this._SheetFlow_1);
      this.Frame1.Controls.Add((Control) this._SheetFlow_2);
      this.Frame1.Controls.Add((Control) this.Label11);
      this.Frame1.Controls.Add((Control) this._Label10_2);
      this.Frame1.Controls.Add((Control) this._Label10_1);
      this.Frame1.Controls.Add((Control) this._Label10_0);
      this.Frame1.Controls.Add((Control) this.Label1);
      this.Frame1.Controls.Add((Control) this.Label_SheetFlowLength);
      this.Frame1.Controls.Add((Control) this.Label_2Yr24HrRain);
      this.Frame1.Controls.Add((Control) this.Label4);
      resourceManager.ApplyResources((object) this.Frame1, "Frame1");
      this.Frame1.ForeColor = Color.DarkBlue;
      this.Frame1.Name = "Frame1";
      this.Frame1.TabStop = false;
      this._LookUpBut_0.FlatAppearance.BorderColor = SystemColors.Control;
      this._LookUpBut_0.FlatAppearance.BorderSize = 0;
      resourceManager.ApplyResources((object) this._LookUpBut_0, "_LookUpBut_0");
      this._LookUpBut_0.Name = "_LookUpBut_0";
      this._SHEETP2_2.AcceptsReturn = true;
      this._SHEETP2_2.BackColor = SystemColors.Window;
      this._SHEETP2_2.Cursor = Cursors.IBeam;
      resourceManager.ApplyResources((object) this._SHEETP2_2, "_SHEETP2_2");
      this._SHEETP2_2.ForeColor = SystemColors.WindowText;
      this._SHEETP2_2.Name = "_SHEETP2_2";
      this._SHEETN_2.BackColor = SystemColors.Window;
      this._SHEETN_2.Cursor = Cursors.Default;
      resourceManager.ApplyResources((object) this._SHEETN_2, "_SHEETN_2");
      this._SHEETN_2.ForeColor = SystemColors.WindowText;
      this._SHEETN_2.Name = "_SHEETN_2";
      this._SHEETL_2.AcceptsReturn = true;
      this._SHEETL_2.BackColor = SystemColors.Window;
      this._SHEETL_2.Cursor = Cursors.IBeam;
      resourceManager.ApplyResources((object) this._SHEETL_2, "_SHEETL_2");
      this._SHEETL_2.ForeColor = SystemColors.WindowText;
      this._SHEETL_2.Name = "_SHEETL_2";
      this._SHEETS_2.AcceptsReturn = true;
      this._SHEETS_2.BackColor = SystemColors.Window;
      this._SHEETS_2.Cursor = Cursors.IBeam;
      resourceManager.ApplyResources((object) this._SHEETS_2, "_SHEETS_2");
      this._SHEETS_2.ForeColor = SystemColors.WindowText;
      this._SHEETS_2.Name = "_SHEETS_2";
      this._SHEETS_1.AcceptsReturn = true;
      this._SHEETS_1.BackColor = SystemColors.Window;
      this._SHEETS_1.Cursor = Cursors.IBeam;
      resourceManager.ApplyResources((object) this._SHEETS_1, "_SHEETS_1");
      this._SHEETS_1.ForeColor = SystemColors.WindowText;
      this._SHEETS_1.Name = "_SHEETS_1";
      this._SHEETP2_1.AcceptsReturn = true;
      this._SHEETP2_1.BackColor = SystemColors.Window;
      this._SHEETP2_1.Cursor = Cursors.IBeam;
      resourceManager.ApplyResources((object) this._SHEETP2_1, "_SHEETP2_1");
      this._SHEETP2_1.ForeColor = SystemColors.WindowText;
      this._SHEETP2_1.Name = "_SHEETP2_1";
      this._SHEETL_1.AcceptsReturn = true;
      this._SHEETL_1.BackColor = SystemColors.Window;
      this._SHEETL_1.Cursor = Cursors.IBeam;
      resourceManager.ApplyResources((object) this._SHEETL_1, "_SHEETL_1");
      this._SHEETL_1.ForeColor = SystemColors.WindowText;
      this._SHEETL_1.Name = "_SHEETL_1";
      this._SHEETN_1.BackColor = SystemColors.Window;
      this._SHEETN_1.Cursor = Cursors.Default;
      resourceManager.ApplyResources((object) this._SHEETN_1, "_SHEETN_1");
      this._SHEETN_1.ForeColor = SystemColors.WindowText;
      this._SHEETN_1.Name = "_SHEETN_1";
      this._SHEETN_0.BackColor = SystemColors.Window;
      this._SHEETN_0.Cursor = Cursors.Default;
      resourceManager.ApplyResources((object) this._SHEETN_0, "_SHEETN_0");
      this._SHEETN_0.ForeColor = SystemColors.WindowText;
      this._SHEETN_0.Name = "_SHEETN_0";
      this._SHEETL_0.AcceptsReturn = true;
      this._SHEETL_0.BackColor = SystemColors.Window;
      this._SHEETL_0.Cursor = Cursors.IBeam;
      resourceManager.ApplyResources((object) this._SHEETL_0, "_SHEETL_0");
      this._SHEETL_0.ForeColor = SystemColors.WindowText;
      this._SHEETL_0.Name = "_SHEETL_0";
      this._SHEETP2_0.AcceptsReturn = true;
      this._SHEETP2_0.BackColor = SystemColors.Window;
      this._SHEETP2_0.Cursor = Cursors.IBeam;
      resourceManager.ApplyResources((object) this._SHEETP2_0, "_SHEETP2_0");
      this._SHEETP2_0.ForeColor = SystemColors.WindowText;
      this._SHEETP2_0.Name = "_SHEETP2_0";
      this._SHEETS_0.AcceptsReturn = true;
      this._SHEETS_0.BackColor = SystemColors.Window;
      this._SHEETS_0.Cursor = Cursors.IBeam;
      resourceManager.ApplyResources((object) this._SHEETS_0, "_SHEETS_0");
      this._SHEETS_0.ForeColor = SystemColors.WindowText;
      this._SHEETS_0.Name = "_SHEETS_0";
      this._SheetFlow_0.BackColor = Color.Linen;
      this._SheetFlow_0.BorderStyle = BorderStyle.Fixed3D;
      resourceManager.ApplyResources((object) this._SheetFlow_0, "_SheetFlow_0");
      this._SheetFlow_0.Name = "_SheetFlow_0";
      this._SheetFlow_1.BackColor = Color.Linen;
      this._SheetFlow_1.BorderStyle = BorderStyle.Fixed3D;
      resourceManager.ApplyResources((object) this._SheetFlow_1, "_SheetFlow_1");
      this._SheetFlow_1.Name = "_SheetFlow_1";
      this._SheetFlow_2.BackColor = Color.Linen;
      this._SheetFlow_2.BorderStyle = BorderStyle.Fixed3D;
      resourceManager.ApplyResources((object) this._SheetFlow_2, "_SheetFlow_2");
      this._SheetFlow_2.Name = "_SheetFlow_2";
      resourceManager.ApplyResources((object) this.Label11, "Label11");
      this.Label11.BackColor = Color.Transparent;
      this.Label11.Cursor = Cursors.Default;
      this.Label11.ForeColor = SystemColors.ControlText;
      this.Label11.Name = "Label11";
      resourceManager.ApplyResources((object) this._Label10_2, "_Label10_2");
      this._Label10_2.BackColor = Color.Transparent;
      this._Label10_2.Cursor = Cursors.Default;
      this._Label10_2.ForeColor = SystemColors.ControlText;
      this._Label10_2.Name = "_Label10_2";
      resourceManager.ApplyResources((object) this._Label10_1, "_Label10_1");
      this._Label10_1.BackColor = Color.Transparent;
      this._Label10_1.Cursor = Cursors.Default;
      this._Label10_1.ForeColor = SystemColors.ControlText;
      this._Label10_1.Name = "_Label10_1";
      resourceManager.ApplyResources((object) this._Label10_0, "_Label10_0");
      this._Label10_0.BackColor = Color.Transparent;
      this._Label10_0.Cursor = Cursors.Default;
      this._Label10_0.ForeColor = SystemColors.ControlText;
      this._Label10_0.Name = "_Label10_0";
      resourceManager.ApplyResources((object) this.Label1, "Label1");
      this.Label1.BackColor = Color.Transparent;
      this.Label1.Cursor = Cursors.Default;
      this.Label1.ForeColor = SystemColors.ControlText;
      this.Label1.Name = "Label1";
      resourceManager.ApplyResources((object) this.Label_SheetFlowLength, "Label_SheetFlowLength");
      this.Label_SheetFlowLength.BackColor = Color.Transparent;
      this.Label_SheetFlowLength.Cursor = Cursors.Default;
      this.Label_SheetFlowLength.ForeColor = SystemColors.ControlText;
      this.Label_SheetFlowLength.Name = "Label_SheetFlowLength";
      resourceManager.ApplyResources((object) this.Label_2Yr24HrRain, "Label_2Yr24HrRain");
      this.Label_2Yr24HrRain.BackColor = Color.Transparent;
      this.Label_2Yr24HrRain.Cursor = Cursors.Default;
      this.Label_2Yr24HrRain.ForeColor = SystemColors.ControlText;
      this.Label_2Yr24HrRain.Name = "Label_2Yr24HrRain";
      resourceManager.ApplyResources((object) this.Label4, "Label4");
      this.Label4.BackColor = Color.Transparent;
      this.Label4.Cursor = Cursors.Default;
      this.Label4.ForeColor = SystemColors.ControlText;
      this.Label4.Name = "Label4";
      this.TCPANEL.BackColor = Color.Linen;
      this.TCPANEL.BorderStyle = BorderStyle.Fixed3D;
      resourceManager.ApplyResources((object) this.TCPANEL, "TCPANEL");
      this.TCPANEL.Name = "TCPANEL";
      this.CHANNELPANEL.BackColor = Color.Linen;
      this.CHANNELPANEL.BorderStyle = BorderStyle.Fixed3D;
      resourceManager.ApplyResources((object) this.CHANNELPANEL, "CHANNELPANEL");
      this.CHANNELPANEL.Name = "CHANNELPANEL";
      this.SHALLOWPANEL.BackColor = Color.Linen;
      this.SHALLOWPANEL.BorderStyle = BorderStyle.Fixed3D;
      resourceManager.ApplyResources((object) this.SHALLOWPANEL, "SHALLOWPANEL");
      this.SHALLOWPANEL.Name = "SHALLOWPANEL";
      this.SHEETPANEL.BackColor = Color.Linen;
      this.SHEETPANEL.BorderStyle = BorderStyle.Fixed3D;
      resourceManager.ApplyResources((object) this.SHEETPANEL, "SHEETPANEL");
      this.SHEETPANEL.Name = "SHEETPANEL";
      this.AcceptButton = (IButtonControl) this.COMPUTEBUT;
      resourceManager.ApplyResources((object) this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = SystemColors.Control;
      this.CancelButton = (IButtonControl) this.EXITBUT;
      this.Controls.Add((Control) this.HELPBUT);
      this.Controls.Add((Control) this.COMPUTEBUT);
      this.Controls.Add((Control) this.PRINTBut);
      this.Controls.Add((Control) this.EXITBUT);
      this.Controls.Add((Control) this.Frame3);
      this.Controls.Add((Control) this.Frame2);
      this.Controls.Add((Control) this.Frame1);
      this.Controls.Add((Control) this.TCPANEL);
      this.Controls.Add((Control) this.CHANNELPANEL);
      this.Controls.Add((Control) this.SHALLOWPANEL);
      this.Controls.Add((Control) this.SHEETPANEL);
      this.Cursor = Cursors.Default;
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = nameof (TR55);
      this.ShowInTaskbar = false;
      this.Frame3.ResumeLayout(false);
      this.Frame3.PerformLayout();
      this.Frame2.ResumeLayout(false);
      this.Frame2.PerformLayout();
      this.Frame1.ResumeLayout(false);
      this.Frame1.PerformLayout();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Called by every Enter handler. Editing any input turns Compute on and Print off, so results
    /// already on screen cannot be printed again until they are recomputed. Exit stays available.
    /// </summary>
    private void EDITHYD()
    {
      this.COMPUTEBUT.Enabled = true;
      this.PRINTBut.Enabled = false;
      this.EXITBUT.Enabled = true;
    }

    /// <summary>
    /// Finds the sender's segment by its position in CHANNELA and selects its text. The short cast
    /// leaves the indexes 0 to 2 unchanged. IndexOf would give -1 for a control not in the list,
    /// but the only controls wired to this handler are the three list members.
    /// </summary>
    private void CHANNELA_Enter(object eventSender, EventArgs eventArgs)
    {
      checked
      {
        int num = (int) unchecked ((short) this.CHANNELA.IndexOf((TextBox) eventSender));
        this.CHANNELA[num].SelectAll();
        this.EDITHYD();
      }
    }

    private void CHANNELL_Enter(object eventSender, EventArgs eventArgs)
    {
      checked
      {
        int num = (int) unchecked ((short) this.CHANNELL.IndexOf((TextBox) eventSender));
        this.CHANNELL[num].SelectAll();
        this.EDITHYD();
      }
    }

    /// <summary>
    /// Only calls EDITHYD. Unlike the other handlers, it leaves the combo's text selection as it
    /// is.
    /// </summary>
    private void CHANNELN_Enter(object eventSender, EventArgs eventArgs)
    {
      int num = (int) unchecked ((short) this.CHANNELN.IndexOf((ComboBox) eventSender));
      this.EDITHYD();
    }

    /// <summary>
    /// Same select-all-and-reset pattern for the channel slope boxes.
    /// </summary>
    private void CHANNELS_Enter(object eventSender, EventArgs eventArgs)
    {
      checked
      {
        int num = (int) unchecked ((short) this.CHANNELS.IndexOf((TextBox) eventSender));
        this.CHANNELS[num].SelectAll();
        this.EDITHYD();
      }
    }

    /// <summary>
    /// Same pattern for the wetted-perimeter boxes.
    /// </summary>
    private void CHANNELW_Enter(object eventSender, EventArgs eventArgs)
    {
      checked
      {
        int num = (int) unchecked ((short) this.CHANNELW.IndexOf((TextBox) eventSender));
        this.CHANNELW[num].SelectAll();
        this.EDITHYD();
      }
    }

    /// <summary>
    /// Runs the full compute in four stages: check and clamp the inputs in the boxes, store them to
    /// row Sc, compute each segment's three travel times, then total, display and save. The only
    /// early exit is an over-long sheet-flow length, which shows an error and returns before
    /// anything is stored.
    /// </summary>
    private void COMPUTEBUT_Click(object eventSender, EventArgs eventArgs)
    {
      // Set before validation, so the flag stays set even when the length check below returns
      // early.
      Module1.INeedSaved = true;
      // First pass over segments 0 to 2: rewrites out-of-range text in the boxes themselves, so
      // the user sees the value that is about to be used.
      short num1 = 0;
      do
      {
        // The n combo accepts typed text. A value below 0 or above 1 is replaced by the first
        // item, "0.011" from TR55_Load; for example, typing 1.5 becomes 0.011.
        if ((double) Module1.HHVal(this.SHEETN[(int) num1].Text) < 0.0 | (double) Module1.HHVal(this.SHEETN[(int) num1].Text) > 1.0)
          this.SHEETN[(int) num1].Text = this.SHEETN[(int) num1].Items[0].ToString();
        // Negative lengths become "0". A length of 0 then gives a sheet time of 0, because (n ×
        // 0)^0.8 is 0.
        if ((double) Module1.HHVal(this.SHEETL[(int) num1].Text) < 0.0)
          this.SHEETL[(int) num1].Text = Conversions.ToString(0);
        // In SI mode the limit is 300 scaled by LengthFt2M.Factor and truncated toward zero; a
        // factor of 0.3 would give Fix(90.0) = 90. Otherwise the limit is 300.
        short maxSheetLength = Conversions.ToShort(Interaction.IIf(UnitConvertersManager.IsSI, (object) Conversion.Fix(300f * LengthFt2M.Factor), (object) (short) 300));
        // An over-long length stops the compute here, with focus on the offending box. Boxes
        // already clamped in earlier segments keep their new text, but Module1 is not written.
        if ((double) Module1.HHVal(this.SHEETL[(int) num1].Text) > (double) maxSheetLength)
        {
          Module1.Msg = string.Format(Resources.TR55_Flow_lengths_greater_than_0_1_are_not_applicable_to_sheet_flow_, (object) maxSheetLength, (object) LengthFt2M.Unit);
          int num2 = (int) Interaction.MsgBox((object) Module1.Msg, MsgBoxStyle.Critical, (object) Resources.ExpressApp_Data_Error);
          this.SHEETL[(int) num1].Focus();
          return;
        }
        // The remaining fields get the same treatment: a negative number becomes "0" and any other
        // value is left as typed.
        if ((double) Module1.HHVal(this.SHEETP2[(int) num1].Text) < 0.0)
          this.SHEETP2[(int) num1].Text = Conversions.ToString(0);
        if ((double) Module1.HHVal(this.SHEETS[(int) num1].Text) < 0.0)
          this.SHEETS[(int) num1].Text = Conversions.ToString(0);
        if ((double) Module1.HHVal(this.SHALLOWL[(int) num1].Text) < 0.0)
          this.SHALLOWL[(int) num1].Text = Conversions.ToString(0);
        if ((double) Module1.HHVal(this.SHALLOWS[(int) num1].Text) < 0.0)
          this.SHALLOWS[(int) num1].Text = Conversions.ToString(0);
        if ((double) Module1.HHVal(this.SHALLOWV[(int) num1].Text) < 0.0)
          this.SHALLOWV[(int) num1].Text = Conversions.ToString(0);
        if ((double) Module1.HHVal(this.CHANNELA[(int) num1].Text) < 0.0)
          this.CHANNELA[(int) num1].Text = Conversions.ToString(0);
        if ((double) Module1.HHVal(this.CHANNELW[(int) num1].Text) < 0.0)
          this.CHANNELW[(int) num1].Text = Conversions.ToString(0);
        if ((double) Module1.HHVal(this.CHANNELS[(int) num1].Text) < 0.0)
          this.CHANNELS[(int) num1].Text = Conversions.ToString(0);
        if ((double) Module1.HHVal(this.CHANNELN[(int) num1].Text) < 0.0)
          this.CHANNELN[(int) num1].Text = Conversions.ToString(0);
        if ((double) Module1.HHVal(this.CHANNELL[(int) num1].Text) < 0.0)
          this.CHANNELL[(int) num1].Text = Conversions.ToString(0);
        ++num1;
      }
      while ((int) num1 <= 2);
      // Copies every segment into columns 1 to 3 of row Sc. Lengths, rainfall, areas and
      // perimeters are stored through .Value, while slopes and n values are stored as plain
      // numbers.
      short num3 = 0;
      do
      {
        checked
        {
          Module1.SHEETNV[Module1.Sc, (int) num3 + 1] = Module1.HHVal(this.SHEETN[(int) num3].Text);
          Module1.SHEETFL[Module1.Sc, (int) num3 + 1].Value = Module1.HHVal(this.SHEETL[(int) num3].Text);
          Module1.SHEETPRECIP[Module1.Sc, (int) num3 + 1].Value = Module1.HHVal(this.SHEETP2[(int) num3].Text);
          Module1.SHEETSLOPE[Module1.Sc, (int) num3 + 1] = Module1.HHVal(this.SHEETS[(int) num3].Text);
          Module1.SHALLOWFL[Module1.Sc, (int) num3 + 1].Value = Module1.HHVal(this.SHALLOWL[(int) num3].Text);
          Module1.SHALLOWSLOPE[Module1.Sc, (int) num3 + 1] = Module1.HHVal(this.SHALLOWS[(int) num3].Text);
          // EnumFuncs.StringToEnum turns the selected combo text back into EnumSHALLOWVEL. The
          // texts are the resource strings that TR55_Load puts into the combo.
          Module1.SHALLOWVEL[Module1.Sc, (int) num3 + 1] = (ExpressEnums.EnumSHALLOWVEL) Conversions.ToInteger(EnumFuncs.StringToEnum(typeof (ExpressEnums.EnumSHALLOWVEL), this.SHALLOWV[(int) num3].Text, true));
          Module1.CHANNELAREA[Module1.Sc, (int) num3 + 1].Value = Module1.HHVal(this.CHANNELA[(int) num3].Text);
          Module1.CHANNELWP[Module1.Sc, (int) num3 + 1].Value = Module1.HHVal(this.CHANNELW[(int) num3].Text);
          Module1.CHANNELSLOPE[Module1.Sc, (int) num3 + 1] = Module1.HHVal(this.CHANNELS[(int) num3].Text);
          Module1.CHANNELNV[Module1.Sc, (int) num3 + 1] = Module1.HHVal(this.CHANNELN[(int) num3].Text);
          Module1.CHANNELFL[Module1.Sc, (int) num3 + 1].Value = Module1.HHVal(this.CHANNELL[(int) num3].Text);
          num3 = (short) unchecked ((int) num3 + 1);
        }
      }
      while ((int) num3 <= 2);
      // Running totals in minutes: sheet flow, then shallow concentrated flow, then channel flow.
      float num4 = 0.0f;
      float num5 = 0.0f;
      float num6 = 0.0f;
      // Loops over Module1 columns 1 to 3 and writes each result to list index num7 - 1. Every
      // formula uses EngValue for lengths and rainfall, whatever the display unit is.
      short num7 = 1;
      do
      {
        checked
        {
          // Both rainfall and slope must be positive. Otherwise the segment time is 0, which also
          // keeps a zero out of the denominator below.
          if ((double) Module1.SHEETPRECIP[Module1.Sc, (int) num7].EngValue > 0.0 && (double) Module1.SHEETSLOPE[Module1.Sc, (int) num7] > 0.0)
          {
            // Numerator 0.007 × (n × L)^0.8. For example, n = 0.24 and L = 100 give 24^0.8 ≈
            // 12.71, and 12.71 × 0.007 ≈ 0.0890.
            this.SHEETTt = (float) (0.007 * Math.Pow((double) ((float) Module1.SHEETNV[Module1.Sc, (int) num7] * Module1.SHEETFL[Module1.Sc, (int) num7].EngValue), 0.8));
            // Divides by P^0.5 × (slope/100)^0.4, with the slope taken as a percent. Continuing
            // the example with P = 3 and a slope of 2: 1.732 × 0.209 ≈ 0.362, so 0.0890 / 0.362 ≈
            // 0.246 hours.
            this.SHEETTt = (float) ((double) this.SHEETTt / (Math.Pow((double) Module1.SHEETPRECIP[Module1.Sc, (int) num7].EngValue, 0.5) * Math.Pow((double) ((float) Module1.SHEETSLOPE[Module1.Sc, (int) num7] / 100f), 0.4)));
            // Converts hours to minutes: 0.246 × 60 ≈ 14.7 minutes in the example.
            this.SHEETTt *= 60f;
          }
          else
            this.SHEETTt = 0.0f;
          this.SheetFlow[(int) num7 - 1].Text = this.SHEETTt.ToString("0.00");
          num4 += this.SHEETTt;
          object right;
          // Velocity is a coefficient times the square root of slope/100: 20.3282 for paved,
          // 16.1345 for anything else. An unpaved 4% slope gives 16.1345 × 0.2 ≈ 3.23.
          if (Module1.SHALLOWVEL[Module1.Sc, (int) num7] == ExpressEnums.EnumSHALLOWVEL.ExpressApp_Paved)
            right = (object) (20.3282 * Math.Pow((double) ((float) Module1.SHALLOWSLOPE[Module1.Sc, (int) num7] / 100f), 0.5));
          else
            right = (object) (16.1345 * Math.Pow((double) ((float) Module1.SHALLOWSLOPE[Module1.Sc, (int) num7] / 100f), 0.5));
          // Time = length / (60 × velocity). In the example, 500 / (60 × 3.23) ≈ 2.58 minutes. A
          // zero slope gives zero velocity and a time of 0 instead of a division by zero.
          if (Operators.ConditionalCompareObjectGreater(RuntimeHelpers.GetObjectValue(right), (object) 0, false))
            this.SHALLOWTt = Conversions.ToSingle(Operators.DivideObject((object) Module1.SHALLOWFL[Module1.Sc, (int) num7].EngValue, Operators.MultiplyObject((object) 60, RuntimeHelpers.GetObjectValue(right))));
          else
            this.SHALLOWTt = 0.0f;
          this.ShallowConc[(int) num7 - 1].Text = this.SHALLOWTt.ToString("0.00");
          num5 += this.SHALLOWTt;
          object objectValue;
          // Hydraulic radius = area / wetted perimeter, set to 0 when the perimeter is not
          // positive.
          if ((double) Module1.CHANNELWP[Module1.Sc, (int) num7].EngValue > 0.0)
            objectValue = (object) (Module1.CHANNELAREA[Module1.Sc, (int) num7].EngValue / Module1.CHANNELWP[Module1.Sc, (int) num7].EngValue);
          else
            objectValue = (object) 0;
          // Manning's velocity is computed only when both the radius and n are positive. Otherwise
          // the velocity, which reuses the shallow-flow variable, is reset to 0.
          if (Conversions.ToBoolean(Operators.AndObject((object) Operators.CompareObjectGreater(objectValue, (object) 0, false), (object) ((double) Module1.CHANNELNV[Module1.Sc, (int) num7] > 0.0))))
          {
            // Velocity = 1.49 × r^0.67 × (slope/100)^0.5 / n. With r = 1, a slope of 1 and n =
            // 0.05: 1.49 × 1 × 0.1 / 0.05 = 2.98.
            right = Operators.MultiplyObject(Operators.MultiplyObject((object) 1.49, Operators.ExponentObject(objectValue, (object) 0.67)), (object) Math.Pow((double) ((float) Module1.CHANNELSLOPE[Module1.Sc, (int) num7] / 100f), 0.5));
            right = Operators.DivideObject(right, (object) Module1.CHANNELNV[Module1.Sc, (int) num7]);
          }
          else
            right = (object) 0;
          // Time = length / (60 × velocity): 1000 / (60 × 2.98) ≈ 5.59 minutes in the example.
          if (Operators.ConditionalCompareObjectGreater(RuntimeHelpers.GetObjectValue(right), (object) 0, false))
            this.CHANNELTt = Conversions.ToSingle(Operators.DivideObject((object) Module1.CHANNELFL[Module1.Sc, (int) num7].EngValue, Operators.MultiplyObject((object) 60, RuntimeHelpers.GetObjectValue(right))));
          else
            this.CHANNELTt = 0.0f;
          this.ChannelFlow[(int) num7 - 1].Text = this.CHANNELTt.ToString("0.00");
          num6 += this.CHANNELTt;
          ++num7;
        }
      }
      while ((int) num7 <= 3);
      checked
      {
        // Rounds the sum of the three totals to whole minutes with Math.Round's default to-even
        // rule, so 14.74 + 2.58 + 5.59 = 22.91 becomes 23, and 22.5 becomes 22. In this checked
        // block, a sum beyond the short range throws OverflowException instead of wrapping.
        Module1.TC[(int) Module1.Sc] = (short) Math.Round((double) unchecked (num6 + num4 + num5));
        // Keeps the stored TC at zero or more.
        if (Module1.TC[(int) Module1.Sc] < (short) 0)
          Module1.TC[(int) Module1.Sc] = (short) 0;
        // The three component panels show their sums with two decimals. TCPANEL shows the rounded
        // whole-minute TC with one decimal, so 23 shows as "23.0" and the panels need not add up
        // exactly to it.
        this.SHEETPANEL.Text = string.Format(Resources.TR55_Sheet_flow_time____0__min, (object) num4.ToString("0.00"));
        this.SHALLOWPANEL.Text = string.Format(Resources.TR55_Shallow_conc__flow_time____0__min, (object) num5.ToString("0.00"));
        this.CHANNELPANEL.Text = string.Format(Resources.TR55_Channel_flow_time____0__min, (object) num6.ToString("0.00"));
        this.TCPANEL.Text = string.Format(Resources.TR55_Time_of_conc___Tc____0__min, (object) Module1.TC[(int) Module1.Sc].ToString("0.0"));
        // After a successful compute, Compute is turned off and Print on, the reverse of EDITHYD.
        this.COMPUTEBUT.Enabled = false;
        this.PRINTBut.Enabled = true;
        this.EXITBUT.Enabled = true;
        // Marks row Sc as using this method and zeroes its BS and HYL entries before SaveTR55 is
        // called with 4 and Module1.HYD_RADIO.
        Module1.TcMethod[(int) Module1.Sc] = ExpressEnums.EnumTcMethod.ExpressApp_TR55;
        Module1.BS[(int) Module1.Sc] = 0.0f;
        Module1.HYL[(int) Module1.Sc].EngValue = 0.0f;
        Module1.SaveTR55(4, Module1.HYD_RADIO);
      }
    }

    /// <summary>
    /// Sets Cancel as the result whether or not a compute was run. The stored values come only from
    /// COMPUTEBUT_Click, not from closing.
    /// </summary>
    private void EXITBUT_Click(object eventSender, EventArgs eventArgs)
    {
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    /// <summary>
    /// Runs on every activation, but loads only on the first one after the dialog opens. Then it
    /// reloads all segment inputs from row Module1.Sc and blanks the results.
    /// </summary>
    private void TR55_Activated(object eventSender, EventArgs eventArgs)
    {
      if (this.inputsLoaded)
        return;
      this.inputsLoaded = true;
      short num1 = 1;
      do
      {
        int index = checked ((int) num1 - 1);
        // An n of 0 means none was stored, so the first list item is shown instead; Load must
        // already have filled the items.
        if ((double) Module1.SHEETNV[Module1.Sc, (int) num1] == 0.0)
          this.SHEETN[index].Text = this.SHEETN[index].Items[0].ToString();
        else
          this.SHEETN[index].Text = Conversions.ToString(Module1.SHEETNV[Module1.Sc, (int) num1]);
        // Stored quantities are shown only when positive; zero or less leaves the box empty rather
        // than showing 0. The test uses EngValue, while the box shows Value, the same form that
        // the compute step stores.
        if ((double) Module1.SHEETFL[Module1.Sc, (int) num1].EngValue > 0.0)
          this.SHEETL[index].Text = Conversions.ToString(Module1.SHEETFL[Module1.Sc, (int) num1].Value);
        else
          this.SHEETL[index].Text = string.Empty;
        if ((double) Module1.SHEETPRECIP[Module1.Sc, (int) num1].EngValue > 0.0)
          this.SHEETP2[index].Text = Conversions.ToString(Module1.SHEETPRECIP[Module1.Sc, (int) num1].Value);
        else
          this.SHEETP2[index].Text = string.Empty;
        if ((double) Module1.SHEETSLOPE[Module1.Sc, (int) num1] > 0.0)
          this.SHEETS[index].Text = Conversions.ToString(Module1.SHEETSLOPE[Module1.Sc, (int) num1]);
        else
          this.SHEETS[index].Text = string.Empty;
        if ((double) Module1.SHALLOWFL[Module1.Sc, (int) num1].EngValue > 0.0)
          this.SHALLOWL[index].Text = Conversions.ToString(Module1.SHALLOWFL[Module1.Sc, (int) num1].Value);
        else
          this.SHALLOWL[index].Text = string.Empty;
        if ((double) Module1.SHALLOWSLOPE[Module1.Sc, (int) num1] > 0.0)
          this.SHALLOWS[index].Text = Conversions.ToString(Module1.SHALLOWSLOPE[Module1.Sc, (int) num1]);
        else
          this.SHALLOWS[index].Text = string.Empty;
        // Unpaved maps to Items[1]; every other value, including the paved one, shows Items[0].
        // This depends on TR55_Load adding Paved first and Unpaved second.
        if (Module1.SHALLOWVEL[Module1.Sc, (int) num1] == ExpressEnums.EnumSHALLOWVEL.TR55_Unpaved)
          this.SHALLOWV[index].Text = this.SHALLOWV[index].Items[1].ToString();
        else
          this.SHALLOWV[index].Text = this.SHALLOWV[index].Items[0].ToString();
        if ((double) Module1.CHANNELAREA[Module1.Sc, (int) num1].EngValue > 0.0)
          this.CHANNELA[index].Text = Conversions.ToString(Module1.CHANNELAREA[Module1.Sc, (int) num1].Value);
        else
          this.CHANNELA[index].Text = string.Empty;
        if ((double) Module1.CHANNELWP[Module1.Sc, (int) num1].EngValue > 0.0)
          this.CHANNELW[index].Text = Conversions.ToString(Module1.CHANNELWP[Module1.Sc, (int) num1].Value);
        else
          this.CHANNELW[index].Text = string.Empty;
        if ((double) Module1.CHANNELSLOPE[Module1.Sc, (int) num1] > 0.0)
          this.CHANNELS[index].Text = Conversions.ToString(Module1.CHANNELSLOPE[Module1.Sc, (int) num1]);
        else
          this.CHANNELS[index].Text = string.Empty;
        // A missing channel n falls back to the first item, "0.015".
        if ((double) Module1.CHANNELNV[Module1.Sc, (int) num1] > 0.0)
          this.CHANNELN[index].Text = Conversions.ToString(Module1.CHANNELNV[Module1.Sc, (int) num1]);
        else
          this.CHANNELN[index].Text = this.CHANNELN[index].Items[0].ToString();
        if ((double) Module1.CHANNELFL[Module1.Sc, (int) num1].EngValue > 0.0)
          this.CHANNELL[index].Text = Conversions.ToString(Module1.CHANNELFL[Module1.Sc, (int) num1].Value);
        else
          this.CHANNELL[index].Text = string.Empty;
        // Old results are blanked, so the result labels never show times from an earlier row or
        // session.
        this.SheetFlow[index].Text = string.Empty;
        this.ShallowConc[index].Text = string.Empty;
        this.ChannelFlow[index].Text = string.Empty;
        checked
        {
          num1 = (short) unchecked ((int) num1 + 1);
        }
      }
      while ((int) num1 <= 3);
      // The total panels go back to their bare captions until the next compute.
      this.SHEETPANEL.Text = Resources.TR55_Sheet_flow_time___;
      this.SHALLOWPANEL.Text = Resources.TR55_Shallow_conc__flow_time___;
      this.CHANNELPANEL.Text = Resources.TR55_Channel_flow_time___;
      this.TCPANEL.Text = Resources.TR55_Time_of_conc___Tc___;
      // Puts the cursor on the first segment's sheet-flow n.
      this.SHEETN[0].Focus();
    }

    /// <summary>
    /// Centers the form on the primary screen, fills the three kinds of combo lists for every
    /// segment, and writes the unit-dependent captions. It runs before the first Activated event,
    /// which reads items from these lists.
    /// </summary>
    private void TR55_Load(object eventSender, EventArgs eventArgs)
    {
      checked
      {
        // The left edge is (screen width − form width) / 2, converted through twips and back; a
        // 1920-pixel screen and a 600-pixel form give 660. BoundsSpecified.Location makes the zero
        // width and height arguments ignored.
        this.SetBounds((int) Math.Round(VB6Compatability.TwipsToPixelsX((VB6Compatability.PixelsToTwipsX(Screen.PrimaryScreen.Bounds.Width) - VB6Compatability.PixelsToTwipsX(this.Width)) / 2.0)), (int) Math.Round(VB6Compatability.TwipsToPixelsY((VB6Compatability.PixelsToTwipsY(Screen.PrimaryScreen.Bounds.Height) - VB6Compatability.PixelsToTwipsY(this.Height)) / 2.0)), 0, 0, BoundsSpecified.Location);
        short num1 = 0;
        do
        {
          // Each list is cleared before being filled, so running Load again cannot leave duplicate
          // items.
          this.SHEETN[(int) num1].Items.Clear();
          // Twelve sheet-flow n values, written with the default ToString format of the current
          // culture. Item 0 is the fallback used in Compute and Activated.
          this.SHEETN[(int) num1].Items.Add((object) 0.011.ToString());
          this.SHEETN[(int) num1].Items.Add((object) 0.013.ToString());
          this.SHEETN[(int) num1].Items.Add((object) 0.016.ToString());
          this.SHEETN[(int) num1].Items.Add((object) 0.05.ToString());
          this.SHEETN[(int) num1].Items.Add((object) 0.06.ToString());
          this.SHEETN[(int) num1].Items.Add((object) 0.13.ToString());
          this.SHEETN[(int) num1].Items.Add((object) 0.15.ToString());
          this.SHEETN[(int) num1].Items.Add((object) 0.17.ToString());
          this.SHEETN[(int) num1].Items.Add((object) 0.24.ToString());
          this.SHEETN[(int) num1].Items.Add((object) 0.4.ToString());
          this.SHEETN[(int) num1].Items.Add((object) 0.41.ToString());
          this.SHEETN[(int) num1].Items.Add((object) 0.8.ToString());
          // The order matters: Paved at index 0 and Unpaved at index 1 are what TR55_Activated
          // selects by index.
          this.SHALLOWV[(int) num1].Items.Clear();
          this.SHALLOWV[(int) num1].Items.Add((object) Resources.ExpressApp_Paved);
          this.SHALLOWV[(int) num1].Items.Add((object) Resources.TR55_Unpaved);
          // Twenty-eight channel n values, each formatted with three decimals, from 0.015 to
          // 0.800.
          this.CHANNELN[(int) num1].Items.Clear();
          this.CHANNELN[(int) num1].Items.Add((object) 0.015.ToString("0.000"));
          this.CHANNELN[(int) num1].Items.Add((object) 0.016.ToString("0.000"));
          this.CHANNELN[(int) num1].Items.Add((object) 0.017.ToString("0.000"));
          this.CHANNELN[(int) num1].Items.Add((object) 0.018.ToString("0.000"));
          this.CHANNELN[(int) num1].Items.Add((object) 0.019.ToString("0.000"));
          this.CHANNELN[(int) num1].Items.Add((object) 0.02.ToString("0.000"));
          this.CHANNELN[(int) num1].Items.Add((object) 0.025.ToString("0.000"));
          this.CHANNELN[(int) num1].Items.Add((object) 0.03.ToString("0.000"));
          this.CHANNELN[(int) num1].Items.Add((object) 0.035.ToString("0.000"));
          this.CHANNELN[(int) num1].Items.Add((object) 0.04.ToString("0.000"));
          this.CHANNELN[(int) num1].Items.Add((object) 0.045.ToString("0.000"));
          this.CHANNELN[(int) num1].Items.Add((object) 0.05.ToString("0.000"));
          this.CHANNELN[(int) num1].Items.Add((object) 0.055.ToString("0.000"));
          this.CHANNELN[(int) num1].Items.Add((object) 0.06.ToString("0.000"));
          this.CHANNELN[(int) num1].Items.Add((object) 0.065.ToString("0.000"));
          this.CHANNELN[(int) num1].Items.Add((object) 0.07.ToString("0.000"));
          this.CHANNELN[(int) num1].Items.Add((object) 0.075.ToString("0.000"));
          this.CHANNELN[(int) num1].Items.Add((object) 0.08.ToString("0.000"));
          this.CHANNELN[(int) num1].Items.Add((object) 0.085.ToString("0.000"));
          this.CHANNELN[(int) num1].Items.Add((object) 0.09.ToString("0.000"));
          this.CHANNELN[(int) num1].Items.Add((object) 0.1.ToString("0.000"));
          this.CHANNELN[(int) num1].Items.Add((object) 0.2.ToString("0.000"));
          this.CHANNELN[(int) num1].Items.Add((object) 0.3.ToString("0.000"));
          this.CHANNELN[(int) num1].Items.Add((object) 0.4.ToString("0.000"));
          this.CHANNELN[(int) num1].Items.Add((object) 0.5.ToString("0.000"));
          this.CHANNELN[(int) num1].Items.Add((object) 0.6.ToString("0.000"));
          this.CHANNELN[(int) num1].Items.Add((object) 0.7.ToString("0.000"));
          this.CHANNELN[(int) num1].Items.Add((object) 0.8.ToString("0.000"));
          num1 = (short) unchecked ((int) num1 + 1);
        }
        while ((int) num1 <= 2);
        // The same limit that COMPUTEBUT_Click enforces, computed the same way, so the caption and
        // the check always match.
        short maxSheetLength = Conversions.ToShort(Interaction.IIf(UnitConvertersManager.IsSI, (object) Conversion.Fix(300f * LengthFt2M.Factor), (object) (short) 300));
        this.Label_SheetFlowLength.Text = string.Format(Resources.TR55_SheetFlowLength_Text, (object) LengthFt2M.Unit, (object) maxSheetLength);
        // The rainfall unit is wrapped in parentheses before being inserted into the caption.
        this.Label_2Yr24HrRain.Text = string.Format(Resources.TR55_2Yr24HrRain_Text, (object) ("(" + LengthIn2CM.Unit + ")"));
        // A single caption string is built with Module1.UnitFeet and used for both the
        // shallow-flow and channel-flow length labels.
        string str = string.Format(Resources.TR55_ShallowChannelFlowLength_Text, (object) Module1.UnitFeet);
        this.Label_ShallowFlowLength.Text = str;
        this.Label_ChannelFlowLength.Text = str;
        // Area and perimeter captions take their units from Module1 rather than from the length
        // converter used for the sheet-flow captions.
        this.Label_XSecArea.Text = string.Format(Resources.TR55_XSecArea_Text, (object) Module1.UnitArea);
        this.Label_WettedPerimeter.Text = string.Format(Resources.TR55_WettedPerimeter_Text, (object) Module1.UnitFeet);
      }
    }

    private void LookUpBut_Click(ref short Index)
    {
    }

    /// <summary>
    /// Selects the entered shallow-flow length box's text and calls EDITHYD.
    /// </summary>
    private void SHALLOWL_Enter(object eventSender, EventArgs eventArgs)
    {
      checked
      {
        int num = (int) unchecked ((short) this.SHALLOWL.IndexOf((TextBox) eventSender));
        this.SHALLOWL[num].SelectAll();
        this.EDITHYD();
      }
    }

    /// <summary>
    /// Selects the entered shallow-flow slope box's text and calls EDITHYD.
    /// </summary>
    private void SHALLOWS_Enter(object eventSender, EventArgs eventArgs)
    {
      checked
      {
        int num = (int) unchecked ((short) this.SHALLOWS.IndexOf((TextBox) eventSender));
        this.SHALLOWS[num].SelectAll();
        this.EDITHYD();
      }
    }

    /// <summary>
    /// Same pattern for the DropDownList surface-type combos.
    /// </summary>
    private void SHALLOWV_Enter(object eventSender, EventArgs eventArgs)
    {
      checked
      {
        int num = (int) unchecked ((short) this.SHALLOWV.IndexOf((ComboBox) eventSender));
        this.SHALLOWV[num].SelectAll();
        this.EDITHYD();
      }
    }

    /// <summary>
    /// Selects the entered sheet-flow length box's text and calls EDITHYD.
    /// </summary>
    private void SHEETL_Enter(object eventSender, EventArgs eventArgs)
    {
      checked
      {
        int num = (int) unchecked ((short) this.SHEETL.IndexOf((TextBox) eventSender));
        this.SHEETL[num].SelectAll();
        this.EDITHYD();
      }
    }

    /// <summary>
    /// Selects the n combo's editable text, so a typed value replaces it.
    /// </summary>
    private void SHEETN_Enter(object eventSender, EventArgs eventArgs)
    {
      checked
      {
        int num = (int) unchecked ((short) this.SHEETN.IndexOf((ComboBox) eventSender));
        this.SHEETN[num].SelectAll();
        this.EDITHYD();
      }
    }

    /// <summary>
    /// Along with selecting the text, fills in a default rainfall.
    /// </summary>
    private void SHEETP2_Enter(object eventSender, EventArgs eventArgs)
    {
      checked
      {
        int num = (int) unchecked ((short) this.SHEETP2.IndexOf((TextBox) eventSender));
        // A box holding zero or less is filled with Module1.SCSP[2].Value formatted with
        // Module1.UnitFormat. The default then shows already selected, so typing replaces it.
        if ((double) Module1.HHVal(this.SHEETP2[num].Text) <= 0.0)
          this.SHEETP2[num].Text = Module1.SCSP[2].Value.ToString(Module1.UnitFormat);
        this.SHEETP2[num].SelectAll();
        this.EDITHYD();
      }
    }

    /// <summary>
    /// Selects the entered sheet-flow slope box's text and calls EDITHYD.
    /// </summary>
    private void SHEETS_Enter(object eventSender, EventArgs eventArgs)
    {
      checked
      {
        int num = (int) unchecked ((short) this.SHEETS.IndexOf((TextBox) eventSender));
        this.SHEETS[num].SelectAll();
        this.EDITHYD();
      }
    }
  }
}
