/*
 * Holds the program's shared state as static fields of one partial class: physical constants,
 * general settings, unit labels, IDF coefficients and per-section arrays that calculations index
 * with Sc. The routines here either convert between text and values, reset or set up that state,
 * or persist user choices. Parsing follows VB's Val and output follows the quoted, comma-separated
 * layout of VB's Write #. Unit labels switch between US and SI, every array field can be zeroed
 * through reflection, and the last choices go to VB's per-user SaveSetting store.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.VisualBasic;
using Express.My.Resources;

namespace Express
{
    /// <summary>
    /// The program's shared state: one slot per section (index Sc, up to Max) for every input and result,
    /// the general settings read at start-up, and the shared routines that work on them.
    /// All values are kept in US customary units.
    /// </summary>
    internal static partial class Module1
    {
        /// <summary>
        /// Tab numbers start at 1, unlike the other enums, which start at 0.
        /// </summary>
        public enum ACTIVE_TAB : short { TAB_CULVERT = 1, TAB_CHANNEL = 2, TAB_INLET = 3, TAB_HYDRAULICJUMP = 4, TAB_WEIR = 5 }

        /// <summary>
        /// Each _COMBOBOX enum and its radio-index partner list the same types in the same order
        /// from 0, so a value casts across by number.
        /// </summary>
        public enum CHANNEL_COMBOBOX : short { BEND, BOX, CIRCULAR, ROUND, TRIANGULAR, TRAPEZOIDAL }

        public enum CHANNEL_RADIO_INDEXS : short { BEND_INDEX, BOX_INDEX, CIRCULAR_INDEX, ROUND_INDEX, TRIANGULAR_INDEX, TRAPEZOIDAL_INDEX }

        public enum INLET_COMBOBOX : short { CIRCULAR, FRAMED, LIP, RECTANGULAR, ROUND, TRIANGULAR }

        public enum INLET_RADIO_INDEXS : short { INLET_CIRCULAR_INDEX, INLET_FRAMED_INDEX, INLET_LIP_INDEX, INLET_RECTANGULAR_INDEX, INLET_ROUND_INDEX, INLET_TRIANGULAR_INDEX }

        public enum HYD_COMBOBOX : short { EXPANSION_SIDE, EXPANSION_BOTTOM, EXPANSION_BOTH }

        public enum HYD_RADIO_INDEXES : short { HYD_EXPANSION_SIDE, HYD_EXPANSION_BOTTOM, HYD_EXPANSION_BOTH }

        public enum WEIR_COMBOBOX : short { BROADCRESTED, CIPOLLETTI, COMPOUND, RECTANGULAR, TRAPEZOIDAL, V }

        public enum WEIR_RADIO_INDEXES : short { BROADCRESTED_INDEX, CIPOLLETTI_INDEX, COMPOUND_INDEX, RECTANGULAR_INDEX, TRAPEZOIDAL_INDEX, V_INDEX }

        /// <summary>Gravity, ft/s^2.</summary>
        public const float G = 32.2f;
        /// <summary>
        /// A float value of π; the barrel geometry uses Math.PI instead.
        /// </summary>
        public const float PI = 3.14159265f;
        /// <summary>Manning's constant for US customary units.</summary>
        public const float ManEq = 1.486f;
        /// <summary>Gutter constant of HEC-22 (Q = Kc/n Sx^1.67 Sl^0.5 T^2.67), US customary units.</summary>
        public const float GutterKc = 0.56f;
        public const float InchPerFt = 12f;
        /// <summary>Weir coefficient for flow over the embankment crest.</summary>
        public const float Cbcw = 3.0f;
        /// <summary>Number of return periods in an IDF table (1, 2, 3, 5, 10, 25, 50, 100 years).</summary>
        public const short IDF = 8;
        public const float SplashOverVel = 0f;

        public static short Max;
        /// <summary>
        /// Every culvert routine reads its inputs and writes its results at this index, so it must
        /// point at the wanted section before ComputeCulv runs.
        /// </summary>
        public static short Sc;
        public static short PN;
        public static short HydNPoints;
        public static short StageMax;
        public static short CHANNEL_RADIO;
        public static short INLET_RADIO;
        public static short HYD_RADIO;
        public static short WEIR_RADIO;

        public static string Msg = string.Empty;
        public static string Title = string.Empty;
        public static string FILN = string.Empty;
        public static string IDFTITLE = string.Empty;
        public static string PRECIPTITLE = string.Empty;
        public static string ChannelName = string.Empty;
        public static string CulvName = string.Empty;
        public static string HydName = string.Empty;
        public static string InletName = string.Empty;
        public static string WeirName = string.Empty;
        /// <summary>
        /// Evaluated once when the class is first used: the user's roaming application data folder
        /// plus Express. Nothing here creates the folder.
        /// </summary>
        public static string LocalRootFolderExpress = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Express");

        /// <summary>
        /// Set by ComputeCulv when rise, length, Manning's n or flow is zero or negative, and
        /// cleared at the start of each call.
        /// </summary>
        public static bool ErrorCalcStop;
        public static bool GoMetric;
        public static bool INeedSaved;
        public static bool RunButClicked;
        public static bool OMIT21;
        public static bool OMIT27;
        public static bool OMIT33;

        /// <summary>
        /// UpdateUnit sets this, together with GoMetric, to feet per shown length unit: 1 for US,
        /// and 1/0.3048 ≈ 3.2808 for SI.
        /// </summary>
        public static float SIFeet = 1f;
        public static float VD;
        public static float MNPS;
        public static float MXPS;
        public static float MinSlope;
        public static float CurbHeight;
        public static float NVI;
        public static float DesignD;
        public static float DInletLength;
        public static float DThroatHt;
        public static float DGrateArea;
        public static float DGrateWidth;
        public static float DGrateLength;
        public static float DSx;
        public static float DSw;
        public static float DGutterWidth;
        public static float DDepression;
        public static float DGutterNv;
        public static float GDepth;
        public static float GSpread;
        public static float GutterVel;
        public static float increm;
        public static float mdf;

        public static ExpressEnums.EnumIDFDuration H35;
        public static ExpressEnums.EnumIDFDuration NOAA;
        public static ExpressEnums.EnumIDFType IDFType;

        /// <summary>Inlet-control equation of the entrance chosen: form 1 or 2, and its K, M, c, Y, entrance loss Ke and slope factor.</summary>
        public static short EquationFrom;
        public static float HDS5K;
        public static float HDS5M;
        public static float HDS5c;
        public static float HDS5y;
        /// <summary>
        /// ComputeCulv reads this as Ke, in the outlet-control losses and in the inlet depth under
        /// outlet control.
        /// </summary>
        public static float JLC;
        /// <summary>
        /// Multiplies the barrel slope in both inlet-control equations. A negative factor lowers
        /// HW/D when the upstream invert is higher.
        /// </summary>
        public static float HDS5SCF;

        /// <summary>
        /// US labels hold until UpdateUnit replaces them.
        /// </summary>
        public static string UnitFeet = "ft";
        public static string UnitIn = "in";
        public static string UnitQ = "cfs";
        public static string UnitVel = "ft/s";
        public static string UnitArea = "sqft";
        public static string UnitAcre = "ac";
        public static string UnitVol = "cuft";
        public static string UnitSlope = "ft/ft";
        public static string UnitTime = "min";
        /// <summary>
        /// Two decimals in US and three in SI once UpdateUnit has run.
        /// </summary>
        public static string UnitFormat = "0.00";

        /// <summary>IDF coefficients per return period: B, D, E of i = B / (Tc + D)^E, and F.</summary>
        public static IntensityInhr2Cmhr B1;
        public static IntensityInhr2Cmhr B2;
        public static IntensityInhr2Cmhr B3;
        public static IntensityInhr2Cmhr B5;
        public static IntensityInhr2Cmhr B10;
        public static IntensityInhr2Cmhr B25;
        public static IntensityInhr2Cmhr B50;
        public static IntensityInhr2Cmhr B100;
        public static float D1;
        public static float D2;
        public static float D3;
        public static float D5;
        public static float D10;
        public static float D25;
        public static float D50;
        public static float D100;
        public static float E1;
        public static float E2;
        public static float E3;
        public static float E5;
        public static float E10;
        public static float E25;
        public static float E50;
        public static float E100;
        public static float F1;
        public static float F2;
        public static float F3;
        public static float F5;
        public static float F10;
        public static float F25;
        public static float F50;
        public static float F100;

        /// <summary>
        /// The per-section arrays are declared without initializers, so each is null until it is
        /// assigned. Wrapper elements are read through EngValue, as ComputeCulv does.
        /// </summary>
        public static AreaAc2Ha[] AR;
        public static float[] ARDN;
        public static float[] ARUP;
        public static float[] BS;
        public static LengthFt2M[] BWidth;
        public static float[] CD;
        public static AreaSqft2Sqm[,] CHANNELAREA;
        public static LengthFt2M[,] CHANNELFL;
        public static float[,] CHANNELNV;
        public static float[,] CHANNELSLOPE;
        public static LengthFt2M[,] CHANNELWP;
        public static float[] CN;
        public static LengthFt2M[] CRESTWIDTH;
        public static float[] Centroid;
        public static AreaSqft2Sqm[] ChArea;
        public static bool[] ChCurrentCalc;
        public static LengthFt2M[] ChDepth;
        public static LengthFt2M[] ChEGL;
        public static LengthFt2M[] ChInvEl;
        public static LengthFt2M[] ChKnownD;
        public static ExpressEnums.EnumChMethod[] ChMethod;
        public static float[] ChNVC;
        public static FlowCfs2Cms[] ChQ;
        public static float[] ChQINCR;
        public static FlowCfs2Cms[] ChQMIN;
        public static FlowCfs2Cms[] ChQMax;
        public static float[] ChSLINV;
        public static LengthFt2M[] ChTopWid;
        public static ExpressEnums.EnumChType[] ChType;
        public static float[,] ChUNVC;
        public static VelFts2Ms[] ChVel;
        public static LengthFt2M[] ChWp;
        public static LengthFt2M[] ChYc;
        public static AreaAc2Ha[,] CompA;
        public static float[,] CompCN;
        public static ExpressEnums.EnumCulvertEntrance[] CulvertEntrance;
        public static ExpressEnums.EnumCulvertType[] CulvertType;
        public static bool[] CurrentCalc;
        public static LengthFt2M[] DD;
        public static float[] DEPD;
        public static LengthIn2MM[] DEPINL;
        public static float[] DEPU;
        public static ExpressEnums.EnumDIST[] DIST;
        public static LengthFt2M[] DU;
        public static short[] DUR;
        public static LengthFt2M[] DepthDia;
        public static float[] ED;
        public static float[] EGD;
        public static float[] EGJ;
        public static float[] EGU;
        public static float[] EJ;
        public static float[] EU;
        public static short[] FI;
        public static AreaSqft2Sqm[] GAREA;
        public static LengthFt2M[] GTL;
        public static LengthFt2M[] GTW;
        public static float[] GUTTERNV;
        public static float[] GutterDepth;
        public static float[] GutterSpread;
        public static LengthFt2M[] GutterWidth;
        public static LengthFt2M[] HGD;
        public static LengthFt2M[] HGDN;
        public static LengthFt2M[] HGE;
        /// <summary>
        /// ComputeCulv writes the governing headwater elevation here; HGJ1 and HGJ2 hold the
        /// inlet-control and outlet-control candidates.
        /// </summary>
        public static LengthFt2M[] HGJ;
        public static float[] HGJ1;
        public static float[] HGJ2;
        public static LengthFt2M[] HGU;
        public static LengthFt2M[] HGUP;
        public static float[] HJ1;
        public static float[] HJ2;
        public static float[] HOut;
        public static float[] HVDN;
        public static float[] HVJ1;
        public static float[] HVJ2;
        public static float[] HVUP;
        public static LengthFt2M[] HYL;
        public static float[] Hyd;
        public static bool[] HydCurrentCalc;
        public static ExpressEnums.EnumHydType[] HydType;
        public static float[] Hydro;
        public static float[] INGS;
        public static LengthFt2M[] INGW;
        public static LengthFt2M[] INL;
        public static ExpressEnums.EnumINLSAG[] INLSAG;
        public static float[] INSW;
        public static float[] INSX;
        public static float[] INTENS;
        public static LengthIn2MM[] INTH;
        /// <summary>
        /// The upstream invert is filled by ComputeCulv from INVD, SLINV and RLC when it is zero or
        /// less.
        /// </summary>
        public static LengthFt2M[] INVD;
        public static LengthFt2M[] INVU;
        public static bool[] InCurrentCalc;
        public static LengthFt2M[] InlBypDepth;
        public static LengthFt2M[] InlBypSpread;
        /// <summary>
        /// True when ComputeCulv finds inlet control governs, ties included.
        /// </summary>
        public static bool[] InlControl;
        public static bool[] InlCtl;
        public static float[] InlEff;
        public static float[] InlGDepth;
        public static LengthFt2M[] InlGSpread;
        public static VelFts2Ms[] InlGVel;
        public static LengthFt2M[] InlIDepth;
        public static float[] InlISpread;
        public static LengthIn2MM[] InlMaxD;
        public static ExpressEnums.EnumInlMethod[] InlMethod;
        public static FlowCfs2Cms[] InlQ;
        public static FlowCfs2Cms[] InlQBY;
        public static FlowCfs2Cms[] InlQC;
        public static FlowCfs2Cms[] InlQMIN;
        public static FlowCfs2Cms[] InlQMax;
        public static VelFts2Ms[] InlSplashOverVel;
        public static ExpressEnums.EnumInlType[] InlType;
        public static bool[] InlWeirControl;
        /// <summary>
        /// Inlet-control HW/D from ComputeCulv, stored even when outlet control governs.
        /// </summary>
        public static float[] InletControl;
        public static float[] InletCtl;
        public static float[] InletDepth;
        public static float[] InletSpread;
        public static bool[] InletWeirControl;
        public static float[] JL;
        public static bool[] Jmp;
        public static float[] JmpL;
        public static float[] JmpLen;
        public static float[] JmpLoc;
        public static float[] JmpTh;
        /// <summary>
        /// ComputeCulv sets this false for each culvert it completes.
        /// </summary>
        public static bool[] Jump;
        /// <summary>
        /// BarrelSection treats Box as a rectangle and every other value as an ellipse of the
        /// section's rise and span.
        /// </summary>
        public static ExpressEnums.EnumLType[] LType;
        public static IntensityInhr2Cmhr[] MIN15;
        public static IntensityInhr2Cmhr[] MIN30;
        public static IntensityInhr2Cmhr[] MIN5;
        public static IntensityInhr2Cmhr[] MIN60;
        public static VolCuft2Cum[] MSTOR;
        public static short[] NB;
        public static float[] NDepth;
        public static float[] NVC;
        public static float[] OrifArea;
        /// <summary>
        /// Barrel rise, the D of the HDS-5 equations; ComputeCulv refuses zero or less.
        /// </summary>
        public static LengthFt2M[] PRISE;
        /// <summary>
        /// A span of zero or less is read as the rise, and ComputeCulv writes that value back.
        /// </summary>
        public static LengthFt2M[] PSPAN;
        public static float[] PStage;
        public static float[] PT;
        public static FlowCfs2Cms[] Q;
        public static float[] QBY;
        public static float[] QC;
        public static FlowCfs2Cms[] QCH;
        public static FlowCfs2Cms[] QINCR;
        public static FlowCfs2Cms[] QMIN;
        public static FlowCfs2Cms[] QMax;
        public static FlowCfs2Cms[] QPK;
        public static FlowCfs2Cms[] QT;
        public static FlowCfs2Cms[] QTarget;
        public static FlowCfs2Cms[] QTop;
        public static float[] QTotal;
        public static LengthFt2M[] RLC;
        public static float[] ReqDia;
        public static float[] ReqStor;
        public static float[] ReqTime;
        public static float[] ReqVel;
        public static IntensityInhr2Cmhr[] SCS6;
        public static IntensityInhr2Cmhr[] SCSP;
        public static float[] SEDN;
        public static float[] SEUP;
        public static LengthFt2M[,] SHALLOWFL;
        public static float[,] SHALLOWSLOPE;
        public static ExpressEnums.EnumSHALLOWVEL[,] SHALLOWVEL;
        public static LengthFt2M[,] SHEETFL;
        public static float[,] SHEETNV;
        public static LengthIn2CM[,] SHEETPRECIP;
        public static float[,] SHEETSLOPE;
        public static float[] SHF;
        /// <summary>
        /// ComputeCulv overwrites this with the slope between the two inverts, positive when the
        /// upstream invert is higher.
        /// </summary>
        public static float[] SLINV;
        public static float[] STDUR;
        public static float[] SideSlopeL;
        public static float[] SideSlopeR;
        public static LengthFt2M[,,] StaEl;
        /// <summary>
        /// The tailwater choice as text: blank, a named option, or an elevation that HHVal reads.
        /// </summary>
        public static string[] StartHG;
        public static float[] Sw;
        public static float[] Sx;
        public static short[] TC;
        public static LengthFt2M[] TOPELEV;
        public static LengthFt2M[] TOPWIDTH;
        public static float[] TOTP;
        public static short[] TPK;
        public static ExpressEnums.EnumTcMethod[] TcMethod;
        public static VelFts2Ms[] VDN;
        public static float[] VHJ1;
        public static float[] VHJ2;
        public static VolCuft2Cum[] VOL;
        public static float[] VOLIn;
        public static float[] VOLOut;
        public static VelFts2Ms[] VUP;
        public static VelFts2Ms[] VelD;
        public static VelFts2Ms[] VelU;
        public static AreaSqft2Sqm[] WeirArea;
        public static float[] WeirCoeff;
        public static ExpressEnums.EnumWeirCrest[] WeirCrest;
        public static bool[] WeirCurrentCalc;
        public static LengthFt2M[] WeirD;
        public static LengthFt2M[] WeirDepth;
        public static LengthFt2M[] WeirEGL;
        public static LengthFt2M[] WeirKnownD;
        public static LengthFt2M[] WeirL;
        public static ExpressEnums.EnumWeirMethod[] WeirMethod;
        public static FlowCfs2Cms[] WeirQ;
        public static short[] WeirQINCR;
        public static FlowCfs2Cms[] WeirQMax;
        public static LengthFt2M[] WeirTopWid;
        public static ExpressEnums.EnumWeirType[] WeirType;
        public static VelFts2Ms[] WeirVel;
        public static LengthFt2M[] Weira;
        public static LengthFt2M[] Weirx;
        public static float[] Weirz;

        /// <summary>The number at the start of a text, as VB's Val reads it (0 when there is none).</summary>
        public static float HHVal(string text)
        {
            // Val skips spaces and stops at the first character that cannot continue a number, so
            // "105.2 ft" gives 105.2 and "abc" gives 0. Null becomes empty first and also gives 0.
            // The double result is narrowed to float.
            return (float)Conversion.Val(text ?? string.Empty);
        }

        /// <summary>Writes one line of values: text in quotes, numbers and flags as they are, separated by commas.</summary>
        public static void HHWriteLine(TextWriter file, params object[] values)
        {
            var parts = new string[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                object v = values[i];
                if (v is string s)
                {
                    // Text is wrapped in quotes as it stands.
                    parts[i] = "\"" + s + "\"";
                }
                else if (v is bool b)
                {
                    // These are the boolean forms that VB's Input # reads back.
                    parts[i] = b ? "#TRUE#" : "#FALSE#";
                }
                else
                {
                    // The invariant culture keeps a dot as the decimal separator, so it cannot
                    // clash with the field commas. A null value becomes an empty field.
                    parts[i] = Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            // For example ("Pipe", 2.5f, true) gives "Pipe",2.5,#TRUE#.
            file.WriteLine(string.Join(",", parts));
        }

        /// <summary>Sets the unit names and number format for the unit system shown.</summary>
        public static void UpdateUnit()
        {
            // IsSI decides everything below. Lengths, flows, velocities, areas and volumes take
            // their labels from the wrapper types, while slope and format are chosen here and time
            // stays in minutes.
            bool si = UnitConvertersManager.IsSI;
            GoMetric = si;
            SIFeet = si ? 1f / 0.3048f : 1f;
            UnitFeet = LengthFt2M.Unit;
            UnitIn = LengthIn2MM.Unit;
            UnitQ = FlowCfs2Cms.Unit;
            UnitVel = VelFts2Ms.Unit;
            UnitArea = AreaSqft2Sqm.Unit;
            UnitAcre = AreaAc2Ha.Unit;
            UnitVol = VolCuft2Cum.Unit;
            UnitSlope = si ? "m/m" : "ft/ft";
            UnitTime = "min";
            UnitFormat = si ? "0.000" : "0.00";
        }

        /// <summary>Empties every input and result array, keeping their sizes.</summary>
        public static void ClearAllVariables()
        {
            // Reflection visits every public static field of Module1 across all its partial files.
            // Only arrays are cleared, so scalars, strings and settings keep their values.
            foreach (FieldInfo field in typeof(Module1).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                // A null field fails the pattern and is skipped. Arrays of any rank are cleared in
                // full to default values. Centroid is public too, so LoadCentroid must run again
                // afterwards.
                if (field.FieldType.IsArray && field.GetValue(null) is Array values)
                {
                    Array.Clear(values, 0, values.Length);
                }
            }
        }

        /// <summary>Remembers the section type last used on a task, for the next start.</summary>
        public static void SaveVariables(short task, short radioIndex)
        {
            // Stored per user under the Express application name as text; task 3 uses section
            // Task3, key Radio.
            Interaction.SaveSetting("Express", "Task" + task.ToString(), "Radio", radioIndex.ToString());
        }

        /// <summary>Remembers the hydrograph type last used with a TR-55 time of concentration.</summary>
        public static void SaveTR55(short task, short radioIndex)
        {
            // Here TR55 is the section and the task number forms the key, for example Task2.
            Interaction.SaveSetting("Express", "TR55", "Task" + task.ToString(), radioIndex.ToString());
        }

        /// <summary>The time fractions (0 to 1 in steps of 0.01) at which hydrograph volumes are summed for their centroid.</summary>
        public static void LoadCentroid()
        {
            // A fresh array on each call, with 101 entries so both 0 and 1 are included;
            // Centroid[25] is 0.25.
            Centroid = new float[101];
            for (int i = 0; i <= 100; i++)
            {
                Centroid[i] = i / 100f;
            }
        }

        /// <summary>Fills the area around a point of a plot with a colour (the device context is the plot's hdc).</summary>
        public static void FloodFill(int hdc, int x, int y, int color)
        {
            // If FromHdc returns null, nothing is filled.
            HydroPictureBox.FromHdc(hdc)?.FloodFill(x, y, color);
        }
    }
}
