using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace Express
{
    public partial class MainMenu : UserControl
    {
        public void PlotWeir()
        {
            float centerX = default;
            float crestWidth = default;
            Pic1.Cls();
            {
                var IndexEnd = (short)((int)this.PicIndex);
                for (var I = (short)0; I <= IndexEnd; I++)
                    Pic2[(int)(I)].Visible = false;
            }

            if (Module1.WeirCurrentCalc[(int)(Module1.Sc)] == false | DiagBut.Checked)
            {
                SCROLLX.Visible = ImZoomed;
                SCROLLY.Visible = ImZoomed;
                ScrollPanel.Visible = ImZoomed;
                ZOOMOUTBUT.Enabled = false;
                ZOOMBUT.Enabled = false;
                REDRAW.Enabled = false;
                EGLBUT.Enabled = false;
                OutlineBut.Enabled = false;
                Pic1.Width = Panel.Width;
                Pic1.Height = (int)Math.Round(VB6Compatability.TwipsToPixelsY(Pic1Ht));
                Pic1.Cls();
                Pic1.Scale();
                if (PCBut.Checked)
                {
                    PictureIndex = 8;
                }
                else
                {
                    switch (Module1.WeirType[(int)(Module1.Sc)])
                    {
                        case ExpressEnums.EnumWeirType.ExpressApp_Rectangular:
                            {
                                PictureIndex = 21;
                                break;
                            }

                        case ExpressEnums.EnumWeirType.ExpressApp_Compound:
                            {
                                PictureIndex = 22;
                                break;
                            }

                        case ExpressEnums.EnumWeirType.ExpressApp_Circular:
                            {
                                PictureIndex = 23;
                                break;
                            }

                        case ExpressEnums.EnumWeirType.ExpressApp_V_Notch:
                            {
                                PictureIndex = 24;
                                break;
                            }

                        case ExpressEnums.EnumWeirType.ExpressApp_Trapezoidal:
                            {
                                PictureIndex = 25;
                                break;
                            }

                        case ExpressEnums.EnumWeirType.ExpressApp_Proportional:
                            {
                                PictureIndex = 26;
                                break;
                            }
                    }
                }

                Pic2[(int)(PictureIndex)].Left = (int)Math.Round(VB6Compatability.TwipsToPixelsX((VB6Compatability.PixelsToTwipsX(Pic1.Width) - VB6Compatability.PixelsToTwipsX(Pic2[(int)(PictureIndex)].Width)) * 0.5));
                Pic2[(int)(PictureIndex)].Top = (int)Math.Round(VB6Compatability.TwipsToPixelsY((VB6Compatability.PixelsToTwipsY(Pic1.Height) - VB6Compatability.PixelsToTwipsY(Pic2[(int)(PictureIndex)].Height)) * 0.5));
                Pic2[(int)(PictureIndex)].Visible = true;
            }
            else
            {
                Pic1.Cls();
                REDRAW.Enabled = true;
                ZOOMOUTBUT.Enabled = true;
                ZOOMBUT.Enabled = true;
                EGLBUT.Enabled = true;
                OutlineBut.Enabled = true;
                if (PCBut.Checked)
                {
                    WeirPCurvePlot();
                    EGLBUT.Enabled = false;
                    OutlineBut.Enabled = false;
                    return;
                }

                InterYScale = 0.0f;
                PADX = 0.0f;
                YScaleTicks = 0;
                Bottom_Renamed = 0.0f;
                DATUM = 0.0f;
                HT = 0.0f;
                IncV = 0.0f;
                SideSlopeD = 0.0f;
                SideSlopeU = 0.0f;
                LIMIT = 0;
                XMINV = 0.0f;
                Pic1.CreateHydroScreenGraphics();
                Pic1.Cls();
                YMAXV = -10000.0f;
                YMINV = 10000.0f;
                switch (Module1.WeirType[(int)(Module1.Sc)])
                {

                    case ExpressEnums.EnumWeirType.ExpressApp_Rectangular:
                    case ExpressEnums.EnumWeirType.ExpressApp_Circular:
                    case ExpressEnums.EnumWeirType.ExpressApp_Compound:
                    case ExpressEnums.EnumWeirType.ExpressApp_Proportional:
                        {
                            YMINV = 0.0f;
                            YMAXV = Module1.WeirD[(int)(Module1.Sc)].EngValue;
                            XMINV = 0.0f;
                            XMAXV = Module1.WeirL[(int)(Module1.Sc)].EngValue;
                            break;
                        }

                    case ExpressEnums.EnumWeirType.ExpressApp_Trapezoidal:
                        {
                            YMINV = 0.0f;
                            YMAXV = Module1.WeirD[(int)(Module1.Sc)].EngValue;
                            XMINV = 0.0f;
                            XMAXV = (Module1.WeirL[(int)(Module1.Sc)].EngValue + Module1.WeirD[(int)(Module1.Sc)].EngValue * 4.0f * 2.0f);
                            break;
                        }

                    case ExpressEnums.EnumWeirType.ExpressApp_V_Notch:
                        {
                            YMINV = 0.0f;
                            YMAXV = Module1.WeirD[(int)(Module1.Sc)].EngValue;
                            XMINV = 0.0f;
                            XMAXV = (float)(Module1.WeirD[(int)(Module1.Sc)].EngValue * Math.Tan(120.0f * (Module1.PI / 180.0f) * 0.5d) * 2.0d);
                            break;
                        }
                }

                if (Conversion.Fix(YMAXV + 1.0f) - YMAXV > 1.0f)
                {
                    YMAXV = Conversion.Fix(YMAXV);
                }
                else
                {
                    YMAXV = (float)(Conversion.Fix(YMAXV + 1.0f));
                }

                if (YMINV - Conversion.Fix(YMINV - 1.0f) > 1.0f)
                {
                    YMINV = Conversion.Fix(YMINV);
                }
                else
                {
                    YMINV = (float)(Conversion.Fix(YMINV - 1.0f));
                }

                DATUM = YMINV;
                HT = YMAXV;
                SetScreen();
                switch (Module1.WeirType[(int)(Module1.Sc)])
                {
                    case ExpressEnums.EnumWeirType.ExpressApp_Rectangular:
                        {
                            crestWidth = Module1.WeirL[(int)(Module1.Sc)].EngValue;
                            H = 0.0f;
                            K = 0.0f;
                            centerX = (float)(SCX + Module1.WeirL[(int)(Module1.Sc)].EngValue * 0.5d);
                            Pic1.ForeColor = WaterFill;
                            Pic1.DrawWidth = 1;
                            H = (float)(centerX - Module1.WeirTopWid[(int)(0)].EngValue * 0.5d);
                            K = Module1.WeirDepth[(int)(0)].EngValue;
                            Pic1.PSet(H, K);
                            K = 0.0f;
                            Pic1.Line(H, K, -1);
                            H = (float)(H + Module1.WeirL[(int)(Module1.Sc)].EngValue);
                            Pic1.Line(H, K, -1);
                            K = Module1.WeirDepth[(int)(0)].EngValue;
                            Pic1.Line(H, K, -1);
                            H = (float)(H - Module1.WeirTopWid[(int)(0)].EngValue);
                            Pic1.Line(H, K, -1);
                            break;
                        }

                    case ExpressEnums.EnumWeirType.ExpressApp_Compound:
                        {
                            crestWidth = Module1.WeirL[(int)(Module1.Sc)].EngValue;
                            H = 0.0f;
                            K = 0.0f;
                            centerX = (float)(SCX + Module1.WeirL[(int)(Module1.Sc)].EngValue * 0.5d);
                            Pic1.ForeColor = WaterFill;
                            Pic1.DrawWidth = 1;
                            H = (float)(centerX - Module1.WeirTopWid[(int)(0)].EngValue * 0.5d);
                            K = Module1.WeirDepth[(int)(0)].EngValue;
                            Pic1.PSet(H, K);
                            if (Module1.WeirDepth[(int)(0)].EngValue > Module1.Weira[(int)(Module1.Sc)].EngValue)
                            {
                                K = Module1.Weira[(int)(Module1.Sc)].EngValue;
                                Pic1.Line(H, K, -1);
                                H = (float)(H + (Module1.WeirL[(int)(Module1.Sc)].EngValue - Module1.Weirx[(int)(Module1.Sc)].EngValue) * 0.5d);
                                Pic1.Line(H, K, -1);
                                K = 0.0f;
                                Pic1.Line(H, K, -1);
                                H = (float)(H + Module1.Weirx[(int)(Module1.Sc)].EngValue);
                                Pic1.Line(H, K, -1);
                                K = Module1.Weira[(int)(Module1.Sc)].EngValue;
                                Pic1.Line(H, K, -1);
                                H = (float)(H + (Module1.WeirL[(int)(Module1.Sc)].EngValue - Module1.Weirx[(int)(Module1.Sc)].EngValue) * 0.5d);
                                Pic1.Line(H, K, -1);
                                K = Module1.WeirDepth[(int)(0)].EngValue;
                                Pic1.Line(H, K, -1);
                                H = (float)(centerX - Module1.WeirTopWid[(int)(0)].EngValue * 0.5d);
                                Pic1.Line(H, K, -1);
                            }
                            else
                            {
                                K = 0.0f;
                                Pic1.Line(H, K, -1);
                                H = (float)(H + Module1.Weirx[(int)(Module1.Sc)].EngValue);
                                Pic1.Line(H, K, -1);
                                K = Module1.WeirDepth[(int)(0)].EngValue;
                                Pic1.Line(H, K, -1);
                                H = (float)(H - Module1.WeirTopWid[(int)(0)].EngValue);
                                Pic1.Line(H, K, -1);
                            }

                            break;
                        }

                    case ExpressEnums.EnumWeirType.ExpressApp_Circular:
                        {
                            crestWidth = Module1.WeirL[(int)(Module1.Sc)].EngValue;
                            centerX = (float)(LIMIT * SCX * 0.5d);
                            Pic1.ForeColor = WaterFill;
                            Pic1.DrawWidth = 2;
                            H = (float)(centerX - Module1.WeirTopWid[(int)(0)].EngValue * 0.5d);
                            K = Module1.WeirDepth[(int)(0)].EngValue;
                            Pic1.PSet(H, K);
                            var leftStartK = (float)(Module1.WeirL[(int)(Module1.Sc)].EngValue * 0.5d - Module1.WeirDepth[(int)(0)].EngValue);
                            var leftEndK = (float)(Module1.WeirL[(int)(Module1.Sc)].EngValue * 0.5d);
                            K = leftStartK;
                            while (K <= leftEndK)
                            {
                                H = (float)(centerX - Math.Pow(Math.Pow(Module1.WeirL[(int)(Module1.Sc)].EngValue * 0.5d, 2.0d) - Math.Pow(K, 2.0d), 0.5d));
                                Pic1.Line(H, (float)(Module1.WeirL[(int)(Module1.Sc)].EngValue * 0.5d - K), -1);
                                K += 0.01f;
                            }

                            H = centerX;
                            K = 0.0f;
                            Pic1.Line(H, K, -1);
                            H = (float)(centerX + Module1.WeirTopWid[(int)(0)].EngValue * 0.5d);
                            K = Module1.WeirDepth[(int)(0)].EngValue;
                            Pic1.PSet(H, K);
                            var rightStartK = (float)(Module1.WeirL[(int)(Module1.Sc)].EngValue * 0.5d - Module1.WeirDepth[(int)(0)].EngValue);
                            var rightEndK = (float)(Module1.WeirL[(int)(Module1.Sc)].EngValue * 0.5d);
                            K = rightStartK;
                            while (K <= rightEndK)
                            {
                                H = (float)(centerX + Math.Pow(Math.Pow(Module1.WeirL[(int)(Module1.Sc)].EngValue * 0.5d, 2.0d) - Math.Pow(K, 2.0d), 0.5d));
                                Pic1.Line(H, (float)(Module1.WeirL[(int)(Module1.Sc)].EngValue * 0.5d - K), -1);
                                K += 0.01f;
                            }

                            H = centerX;
                            K = 0.0f;
                            Pic1.Line(H, K, -1);
                            H = (float)(centerX - Module1.WeirTopWid[(int)(0)].EngValue * 0.5d);
                            K = Module1.WeirDepth[(int)(0)].EngValue;
                            Pic1.PSet(H, K);
                            H = (float)(centerX + Module1.WeirTopWid[(int)(0)].EngValue * 0.5d);
                            Pic1.Line(H, K, -1);
                            break;
                        }

                    case ExpressEnums.EnumWeirType.ExpressApp_V_Notch:
                        {
                            crestWidth = (float)(Module1.WeirD[(int)(Module1.Sc)].EngValue * Math.Tan(Module1.WeirL[(int)(Module1.Sc)].EngValue * (Module1.PI / 180.0f) * 0.5d) * 2.0d);
                            H = 0.0f;
                            K = 0.0f;
                            centerX = (float)(LIMIT * SCX * 0.5d);
                            Pic1.ForeColor = WaterFill;
                            Pic1.DrawWidth = 1;
                            H = (float)(centerX - Module1.WeirTopWid[(int)(0)].EngValue * 0.5d);
                            K = Module1.WeirDepth[(int)(0)].EngValue;
                            Pic1.PSet(H, K);
                            K = 0.0f;
                            H = centerX;
                            Pic1.Line(H, K, -1);
                            H = (float)(centerX + Module1.WeirTopWid[(int)(0)].EngValue * 0.5d);
                            K = Module1.WeirDepth[(int)(0)].EngValue;
                            Pic1.Line(H, K, -1);
                            H = (float)(centerX - Module1.WeirTopWid[(int)(0)].EngValue * 0.5d);
                            Pic1.Line(H, K, -1);
                            break;
                        }

                    case ExpressEnums.EnumWeirType.ExpressApp_Trapezoidal:
                        {
                            crestWidth = Module1.WeirL[(int)(Module1.Sc)].EngValue + Module1.WeirD[(int)(Module1.Sc)].EngValue * Module1.Weirz[(int)(Module1.Sc)] * 2.0f;
                            H = 0.0f;
                            K = 0.0f;
                            centerX = (float)(LIMIT * SCX * 0.5d);
                            Pic1.ForeColor = WaterFill;
                            Pic1.DrawWidth = 1;
                            H = (float)(centerX - Module1.WeirTopWid[(int)(0)].EngValue * 0.5d);
                            K = Module1.WeirDepth[(int)(0)].EngValue;
                            Pic1.PSet(H, K);
                            K = 0.0f;
                            H = (float)(centerX - 0.5d * Module1.WeirL[(int)(Module1.Sc)].EngValue);
                            Pic1.Line(H, K, -1);
                            H = (float)(centerX + 0.5d * Module1.WeirL[(int)(Module1.Sc)].EngValue);
                            Pic1.Line(H, K, -1);
                            H = (float)(centerX + Module1.WeirTopWid[(int)(0)].EngValue * 0.5d);
                            K = Module1.WeirDepth[(int)(0)].EngValue;
                            Pic1.Line(H, K, -1);
                            H = (float)(centerX - Module1.WeirTopWid[(int)(0)].EngValue * 0.5d);
                            Pic1.Line(H, K, -1);
                            break;
                        }

                    case ExpressEnums.EnumWeirType.ExpressApp_Proportional:
                        {
                            crestWidth = (float)(Module1.WeirL[(int)(Module1.Sc)].EngValue * (1.0d - 0.315d * Math.Atan(Math.Pow((Module1.WeirD[(int)(Module1.Sc)].EngValue - Module1.Weira[(int)(Module1.Sc)].EngValue) / Module1.Weira[(int)(Module1.Sc)].EngValue, 0.5d))));
                            H = 0.0f;
                            K = 0.0f;
                            centerX = (float)(LIMIT * SCX * 0.5d);
                            Pic1.ForeColor = WaterFill;
                            Pic1.DrawWidth = 1;
                            H = (float)(centerX - Module1.WeirTopWid[(int)(0)].EngValue * 0.5d);
                            K = Module1.WeirDepth[(int)(0)].EngValue;
                            Pic1.PSet(H, K);
                            H = (float)(centerX + Module1.WeirTopWid[(int)(0)].EngValue * 0.5d);
                            Pic1.Line(H, K, -1);
                            if (Module1.WeirDepth[(int)(0)].EngValue > Module1.Weira[(int)(Module1.Sc)].EngValue)
                            {
                                var rightStartK = Module1.WeirDepth[(int)(0)].EngValue - Module1.Weira[(int)(Module1.Sc)].EngValue;
                                K = rightStartK;
                                while (K >= 0.0f)
                                {
                                    H = (float)(Module1.WeirL[(int)(Module1.Sc)].EngValue * (1.0d - 0.315d * Math.Atan(Math.Pow(K / Module1.Weira[(int)(Module1.Sc)].EngValue, 0.5d))));
                                    H = (float)(centerX + H * 0.5d);
                                    Pic1.Line(H, K + Module1.Weira[(int)(Module1.Sc)].EngValue, -1);
                                    K += -0.01f;
                                }

                                H = (float)(centerX + Module1.WeirL[(int)(Module1.Sc)].EngValue * 0.5d);
                                K = Module1.Weira[(int)(Module1.Sc)].EngValue;
                                Pic1.Line(H, K, -1);
                                K = 0.0f;
                                Pic1.Line(H, K, -1);
                                H = (float)(H - Module1.WeirL[(int)(Module1.Sc)].EngValue);
                                Pic1.Line(H, K, -1);
                                K = Module1.Weira[(int)(Module1.Sc)].EngValue;
                                Pic1.Line(H, K, -1);
                                var leftEndK = Module1.WeirDepth[(int)(0)].EngValue - Module1.Weira[(int)(Module1.Sc)].EngValue;
                                K = 0.0f;
                                while (K <= leftEndK)
                                {
                                    H = (float)(Module1.WeirL[(int)(Module1.Sc)].EngValue * (1.0d - 0.315d * Math.Atan(Math.Pow(K / Module1.Weira[(int)(Module1.Sc)].EngValue, 0.5d))));
                                    H = (float)(centerX - H * 0.5d);
                                    Pic1.Line(H, K + Module1.Weira[(int)(Module1.Sc)].EngValue, -1);
                                    K += 0.01f;
                                }

                                H = (float)(centerX - Module1.WeirTopWid[(int)(0)].EngValue * 0.5d);
                                K = Module1.WeirDepth[(int)(0)].EngValue;
                                Pic1.Line(H, K, -1);
                            }
                            else
                            {
                                H = (float)(centerX + Module1.WeirL[(int)(Module1.Sc)].EngValue * 0.5d);
                                K = Module1.WeirDepth[(int)(0)].EngValue;
                                Pic1.PSet(H, K);
                                K = 0.0f;
                                Pic1.Line(H, K, -1);
                                H = (float)(H - Module1.WeirL[(int)(Module1.Sc)].EngValue);
                                Pic1.Line(H, K, -1);
                                K = Module1.WeirDepth[(int)(0)].EngValue;
                                Pic1.Line(H, K, -1);
                            }

                            break;
                        }
                }

                Pic1.FillColor = WaterFill;
                Pic1.FillStyle = 0;
                Pic1.DrawMode = 13;
                H = centerX;
                K = (float)(Module1.WeirDepth[(int)(0)].EngValue * 0.5d);
                if (OutlineBut.Checked)
                {
                    ConvertToPixels();
                    Module1.FloodFill((int)Pic1.hdc, (int)Math.Round(H), (int)Math.Round(K), WaterFill);
                }

                Pic1.ForeColor = WaterColor;
                Pic1.DrawWidth = 2;
                Pic1.Line(centerX - Module1.WeirTopWid[(int)(0)].EngValue * 0.5d, Module1.WeirDepth[(int)(0)].EngValue, centerX + Module1.WeirTopWid[(int)(0)].EngValue * 0.5d, Module1.WeirDepth[(int)(0)].EngValue, -1, false, false);
                if (Pic1.ScaleX(Module1.WeirTopWid[(int)(0)].EngValue, (short)VB6Constants.vbUser, (short)VB6Constants.vbInches) > 0.2d)
                {
                    H = centerX;
                    K = Module1.WeirDepth[(int)(0)].EngValue - Pic1.ScaleY(0.05f, (short)VB6Constants.vbInches, (short)VB6Constants.vbUser);
                    Pic1.DrawWidth = 1;
                    Pic1.PSet(H, K);
                    Pic1.DrawWidth = 1;
                    H = (float)(H - Pic1.ScaleX(0.1f, (short)VB6Constants.vbInches, (short)VB6Constants.vbUser));
                    K = (float)(K - Pic1.ScaleY(0.1f, (short)VB6Constants.vbInches, (short)VB6Constants.vbUser));
                    Pic1.Line(H, K, -1);
                    H = (float)(H + 2.0f * Pic1.ScaleX(0.1f, (short)VB6Constants.vbInches, (short)VB6Constants.vbUser));
                    Pic1.Line(H, K, -1);
                    H = centerX;
                    K = Module1.WeirDepth[(int)(0)].EngValue - Pic1.ScaleY(0.05f, (short)VB6Constants.vbInches, (short)VB6Constants.vbUser);
                    Pic1.Line(H, K, -1);
                    if (Math.Abs(Pic1.ScaleY(0.12f, (short)VB6Constants.vbInches, (short)VB6Constants.vbUser)) < Module1.WeirDepth[(int)(0)].EngValue)
                    {
                        K = (float)(Module1.WeirDepth[(int)(0)].EngValue + Pic1.ScaleY(0.05f, (short)VB6Constants.vbInches, (short)VB6Constants.vbUser));
                        H = (float)(H - Pic1.ScaleX(0.15f, (short)VB6Constants.vbInches, (short)VB6Constants.vbUser));
                        Pic1.PSet(H, K);
                        H = (float)(H + Pic1.ScaleX(0.3f, (short)VB6Constants.vbInches, (short)VB6Constants.vbUser));
                        Pic1.Line(H, K, -1);
                        K = (float)(Module1.WeirDepth[(int)(0)].EngValue + Pic1.ScaleY(0.1f, (short)VB6Constants.vbInches, (short)VB6Constants.vbUser));
                        H = centerX;
                        H = (float)(H - Pic1.ScaleX(0.1f, (short)VB6Constants.vbInches, (short)VB6Constants.vbUser));
                        Pic1.PSet(H, K);
                        H = (float)(H + Pic1.ScaleX(0.2f, (short)VB6Constants.vbInches, (short)VB6Constants.vbUser));
                        Pic1.Line(H, K, -1);
                    }
                }

                H = 0.0f;
                K = 0.0f;
                switch (Module1.WeirType[(int)(Module1.Sc)])
                {
                    case ExpressEnums.EnumWeirType.ExpressApp_Rectangular:
                        {
                            Pic1.ForeColor = WeirColor;
                            Pic1.DrawWidth = 1;
                            H = SCX;
                            K = Module1.WeirD[(int)(Module1.Sc)].EngValue;
                            Pic1.PSet(H, K);
                            Pic1.DrawWidth = 2;
                            K = 0.0f;
                            Pic1.Line(H, K, -1);
                            H = (float)(H + Module1.WeirL[(int)(Module1.Sc)].EngValue);
                            Pic1.Line(H, K, -1);
                            K = Module1.WeirD[(int)(Module1.Sc)].EngValue;
                            Pic1.Line(H, K, -1);
                            break;
                        }

                    case ExpressEnums.EnumWeirType.ExpressApp_Compound:
                        {
                            Pic1.ForeColor = WeirColor;
                            Pic1.DrawWidth = 1;
                            H = SCX;
                            K = Module1.WeirD[(int)(Module1.Sc)].EngValue;
                            Pic1.PSet(H, K);
                            Pic1.DrawWidth = 2;
                            K = Module1.Weira[(int)(Module1.Sc)].EngValue;
                            Pic1.Line(H, K, -1);
                            H = (float)(H + (Module1.WeirL[(int)(Module1.Sc)].EngValue - Module1.Weirx[(int)(Module1.Sc)].EngValue) * 0.5d);
                            Pic1.Line(H, K, -1);
                            K = 0.0f;
                            Pic1.Line(H, K, -1);
                            H = (float)(H + Module1.Weirx[(int)(Module1.Sc)].EngValue);
                            Pic1.Line(H, K, -1);
                            K = Module1.Weira[(int)(Module1.Sc)].EngValue;
                            Pic1.Line(H, K, -1);
                            H = (float)(H + (Module1.WeirL[(int)(Module1.Sc)].EngValue - Module1.Weirx[(int)(Module1.Sc)].EngValue) * 0.5d);
                            Pic1.Line(H, K, -1);
                            K = Module1.WeirD[(int)(Module1.Sc)].EngValue;
                            Pic1.Line(H, K, -1);
                            break;
                        }

                    case ExpressEnums.EnumWeirType.ExpressApp_Circular:
                        {
                            centerX = (float)(LIMIT * SCX * 0.5d);
                            Pic1.ForeColor = WeirColor;
                            Pic1.DrawWidth = 2;
                            H = (float)(centerX - Module1.WeirL[(int)(Module1.Sc)].EngValue * 0.5d);
                            K = (float)(Module1.WeirL[(int)(Module1.Sc)].EngValue * 0.5d);
                            Pic1.PSet(H, K);
                            var leftEndK = (float)(Module1.WeirL[(int)(Module1.Sc)].EngValue * 0.5d);
                            K = 0.0f;
                            while (K <= leftEndK)
                            {
                                H = (float)(centerX - Math.Pow(Math.Pow(Module1.WeirL[(int)(Module1.Sc)].EngValue * 0.5d, 2.0d) - Math.Pow(K, 2.0d), 0.5d));
                                Pic1.Line(H, (float)(Module1.WeirL[(int)(Module1.Sc)].EngValue * 0.5d - K), -1);
                                K += 0.01f;
                            }

                            H = centerX;
                            K = 0.0f;
                            Pic1.Line(H, K, -1);
                            H = (float)(centerX + Module1.WeirL[(int)(Module1.Sc)].EngValue * 0.5d);
                            K = (float)(Module1.WeirL[(int)(Module1.Sc)].EngValue * 0.5d);
                            Pic1.PSet(H, K);
                            var rightEndK = (float)(Module1.WeirL[(int)(Module1.Sc)].EngValue * 0.5d);
                            K = 0.0f;
                            while (K <= rightEndK)
                            {
                                H = (float)(centerX + Math.Pow(Math.Pow(Module1.WeirL[(int)(Module1.Sc)].EngValue * 0.5d, 2.0d) - Math.Pow(K, 2.0d), 0.5d));
                                Pic1.Line(H, (float)(Module1.WeirL[(int)(Module1.Sc)].EngValue * 0.5d - K), -1);
                                K += 0.01f;
                            }

                            H = centerX;
                            K = 0.0f;
                            Pic1.Line(H, K, -1);
                            break;
                        }

                    case ExpressEnums.EnumWeirType.ExpressApp_V_Notch:
                        {
                            H = 0.0f;
                            K = 0.0f;
                            Pic1.ForeColor = WeirColor;
                            Pic1.DrawWidth = 1;
                            H = (float)(centerX - Module1.WeirD[(int)(Module1.Sc)].EngValue * Math.Tan(Module1.WeirL[(int)(Module1.Sc)].EngValue * (Module1.PI / 180.0f) * 0.5d));
                            K = Module1.WeirD[(int)(Module1.Sc)].EngValue;
                            Pic1.PSet(H, K);
                            Pic1.DrawWidth = 2;
                            K = 0.0f;
                            H = centerX;
                            Pic1.Line(H, K, -1);
                            H = (float)(centerX + Module1.WeirD[(int)(Module1.Sc)].EngValue * Math.Tan(Module1.WeirL[(int)(Module1.Sc)].EngValue * (Module1.PI / 180.0f) * 0.5d));
                            K = Module1.WeirD[(int)(Module1.Sc)].EngValue;
                            Pic1.Line(H, K, -1);
                            break;
                        }

                    case ExpressEnums.EnumWeirType.ExpressApp_Trapezoidal:
                        {
                            Pic1.ForeColor = WeirColor;
                            Pic1.DrawWidth = 1;
                            H = (float)(centerX - crestWidth * 0.5d);
                            K = Module1.WeirD[(int)(Module1.Sc)].EngValue;
                            Pic1.PSet(H, K);
                            Pic1.DrawWidth = 2;
                            K = 0.0f;
                            H = (float)(centerX - Module1.WeirL[(int)(Module1.Sc)].EngValue * 0.5d);
                            Pic1.Line(H, K, -1);
                            H = (float)(centerX + Module1.WeirL[(int)(Module1.Sc)].EngValue * 0.5d);
                            Pic1.Line(H, K, -1);
                            H = (float)(centerX + crestWidth * 0.5d);
                            K = Module1.WeirD[(int)(Module1.Sc)].EngValue;
                            Pic1.Line(H, K, -1);
                            break;
                        }

                    case ExpressEnums.EnumWeirType.ExpressApp_Proportional:
                        {
                            Pic1.ForeColor = WeirColor;
                            crestWidth = (float)(Module1.WeirL[(int)(Module1.Sc)].EngValue * (1.0d - 0.315d * Math.Atan(Math.Pow((Module1.WeirD[(int)(Module1.Sc)].EngValue - Module1.Weira[(int)(Module1.Sc)].EngValue) / Module1.Weira[(int)(Module1.Sc)].EngValue, 0.5d))));
                            H = 0.0f;
                            K = 0.0f;
                            centerX = (float)(LIMIT * SCX * 0.5d);
                            Pic1.DrawWidth = 1;
                            H = (float)(centerX - crestWidth * 0.5d);
                            K = Module1.WeirD[(int)(Module1.Sc)].EngValue;
                            Pic1.PSet(H, K);
                            Pic1.DrawWidth = 2;
                            var leftStartK = Module1.WeirD[(int)(Module1.Sc)].EngValue - Module1.Weira[(int)(Module1.Sc)].EngValue;
                            K = leftStartK;
                            while (K >= 0.0f)
                            {
                                H = (float)(Module1.WeirL[(int)(Module1.Sc)].EngValue * (1.0d - 0.315d * Math.Atan(Math.Pow(K / Module1.Weira[(int)(Module1.Sc)].EngValue, 0.5d))));
                                H = (float)(centerX - H * 0.5d);
                                Pic1.Line(H, K + Module1.Weira[(int)(Module1.Sc)].EngValue, -1);
                                K += -0.01f;
                            }

                            H = (float)(centerX - Module1.WeirL[(int)(Module1.Sc)].EngValue * 0.5d);
                            K = Module1.Weira[(int)(Module1.Sc)].EngValue;
                            Pic1.Line(H, K, -1);
                            H = (float)(centerX + crestWidth * 0.5d);
                            K = Module1.WeirD[(int)(Module1.Sc)].EngValue;
                            Pic1.DrawWidth = 1;
                            Pic1.PSet(H, K);
                            Pic1.DrawWidth = 2;
                            var rightStartK = Module1.WeirD[(int)(Module1.Sc)].EngValue - Module1.Weira[(int)(Module1.Sc)].EngValue;
                            K = rightStartK;
                            while (K >= 0.0f)
                            {
                                H = (float)(Module1.WeirL[(int)(Module1.Sc)].EngValue * (1.0d - 0.315d * Math.Atan(Math.Pow(K / Module1.Weira[(int)(Module1.Sc)].EngValue, 0.5d))));
                                H = (float)(centerX + H * 0.5d);
                                Pic1.Line(H, K + Module1.Weira[(int)(Module1.Sc)].EngValue, -1);
                                K += -0.01f;
                            }

                            H = (float)(centerX + Module1.WeirL[(int)(Module1.Sc)].EngValue * 0.5d);
                            K = Module1.Weira[(int)(Module1.Sc)].EngValue;
                            Pic1.Line(H, K, -1);
                            H = (float)(centerX + Module1.WeirL[(int)(Module1.Sc)].EngValue * 0.5d);
                            K = Module1.Weira[(int)(Module1.Sc)].EngValue;
                            Pic1.PSet(H, K);
                            K = 0.0f;
                            Pic1.Line(H, K, -1);
                            H = (float)(H - Module1.WeirL[(int)(Module1.Sc)].EngValue);
                            Pic1.Line(H, K, -1);
                            K = Module1.Weira[(int)(Module1.Sc)].EngValue;
                            Pic1.Line(H, K, -1);
                            break;
                        }
                }

                Pic1.ForeColor = WeirColor;
                Pic1.DrawWidth = 1;
                H = (float)(centerX - crestWidth * 0.5d);
                K = Module1.WeirD[(int)(Module1.Sc)].EngValue;
                Pic1.PSet(H, K);
                Pic1.DrawWidth = 2;
                H = XMINV;
                Pic1.Line(H, K, -1);
                K = StartY;
                Pic1.Line(H, K, -1);
                H = LIMIT * SCX;
                Pic1.Line(H, K, -1);
                K = Module1.WeirD[(int)(Module1.Sc)].EngValue;
                Pic1.Line(H, K, -1);
                H = (float)(centerX + crestWidth * 0.5d);
                Pic1.Line(H, K, -1);
                Pic1.FillColor = Information.QBColor(15);
                Pic1.FillStyle = 0;
                if (OutlineBut.Checked)
                {
                    Pic1.DrawMode = 13;
                    H = (float)(SCX * 0.5d);
                    K = 0.0f;
                    ConvertToPixels();
                    Module1.FloodFill((int)Pic1.hdc, (int)Math.Round(H), (int)Math.Round(K), WeirColor);
                    K = 0.0f;
                    H = (float)(LIMIT * SCX - SCX * 0.5d);
                    ConvertToPixels();
                    Module1.FloodFill((int)Pic1.hdc, (int)Math.Round(H), (int)Math.Round(K), WeirColor);
                    Pic1.FillColor = WeirColor;
                    Pic1.FillStyle = 5;
                    Pic1.DrawMode = 13;
                    H = (float)(SCX * 0.5d);
                    K = 0.0f;
                    ConvertToPixels();
                    Module1.FloodFill((int)Pic1.hdc, (int)Math.Round(H), (int)Math.Round(K), WeirColor);
                    K = 0.0f;
                    H = (float)(LIMIT * SCX - SCX * 0.5d);
                    ConvertToPixels();
                    Module1.FloodFill((int)Pic1.hdc, (int)Math.Round(H), (int)Math.Round(K), WeirColor);
                }

                if (EGLBUT.Checked)
                {
                    Pic1.ForeColor = Information.QBColor(0);
                    Pic1.DrawWidth = 1;
                    Pic1.DrawStyle = 1;
                    Pic1.Line(centerX - Module1.WeirTopWid[(int)(0)].EngValue * 0.5d, Module1.WeirEGL[(int)(0)].EngValue, centerX + Module1.WeirTopWid[(int)(0)].EngValue * 0.5d, Module1.WeirEGL[(int)(0)].EngValue, -1, false, false);
                    Pic1.DrawStyle = 0;
                }

                Pic1.EndDraw();
            }
        }
    }
}
