using System;
using System.Windows.Forms;
using Express;
using Xunit;

namespace Tests
{
    /// <summary>Part 035: the program window, and the channel, culvert and hydrograph calculators driven through its grid.</summary>
    [Collection("035 Express")]
    public class Express035Tests
    {
        /// <summary>Opens the program window on a task, fills the input column of the grid (row, text) and presses Run.</summary>
        private static void Run(ExpressForm form, RadioButton task, RadioButton section, params (int Row, string Text)[] inputs)
        {
            Express.MainMenu menu = form.Menu;
            task.Checked = true;
            section?.PerformClick();
            Application.DoEvents();
            foreach (var (row, text) in inputs)
            {
                menu.Grid.SetCellText(row, 2, text);
            }
            menu.RunBut.PerformClick();
            Application.DoEvents();
        }

        private static ExpressForm Open()
        {
            // Hosted, as in the CAD program: closing the window leaves the process running.
            Express.MainMenu.m_bRunningFromC3D = true;
            var form = new ExpressForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void MainWindow_Opens()
        {
            using (var form = Open())
            {
                Assert.True(form.Menu.Visible);
                Assert.True(form.Menu.TaskBut0.Checked);
                Assert.Equal(19, form.Menu.Grid.Rows);
                form.Close();
            }
        }

        /// <summary>Trapezoidal channel, b = 4 ft, z = 2:1, S = 0.5 %, n = 0.025, known depth 1.5 ft.
        /// By hand: A = (4 + 2 x 1.5) 1.5 = 10.50 sqft, P = 4 + 2 x 1.5 x 5^0.5 = 10.708 ft,
        /// Q = 1.486 / 0.025 x 10.5 x (10.5 / 10.708)^(2/3) x 0.005^0.5 = 43.56 cfs, V = Q / A = 4.148 ft/s.</summary>
        [Fact]
        public void Channel_KnownDepth_GivesManningFlow()
        {
            using (var form = Open())
            {
                Run(form, form.Menu.TaskBut1, form.Menu.RadioButton2,
                    (2, "4"), (3, "2;2"), (4, "3"), (5, "100"), (6, "0.5"), (7, "0.025"), (8, "Known Depth"), (9, "1.5"));
                Assert.True(Module1.ChCurrentCalc[Module1.Sc]);
                Assert.Equal(10.50, Module1.ChArea[1].EngValue, 2);
                Assert.Equal(10.708, Module1.ChWp[1].EngValue, 2);
                Assert.Equal(43.56, Module1.ChQ[1].EngValue, 1);
                Assert.Equal(4.148, Module1.ChVel[1].EngValue, 2);
                form.Close();
            }
        }

        private static (int, string)[] Culvert(string tailwater) => new[]
        {
            (1, "100"), (2, "50"), (4, "100.5"), (5, "24"), (6, "Circular"), (7, "24"), (8, "1"), (9, "0.012"),
            (10, "Circular Concrete"), (11, "Square edge w headwall C"), (12, "110"), (13, "20"), (14, "50"),
            (15, "20"), (16, "20"), (17, "1"), (18, tailwater),
        };

        /// <summary>24-in concrete pipe, square edge with headwall, L = 50 ft, n = 0.012, Q = 20 cfs, tailwater 103.0.
        /// Outlet control by hand: V = 20 / pi = 6.366 ft/s, losses (1 + 0.5 + 29 x 0.012^2 x 50 / 0.5^1.33) V^2/2g = 1.274 ft,
        /// HW = 100 + 3.0 + 1.274 = 104.27 (inlet control gives only 103.44).</summary>
        [Fact]
        public void Culvert_HighTailwater_IsOutletControlled()
        {
            using (var form = Open())
            {
                Run(form, form.Menu.TaskBut0, null, Culvert("103"));
                Assert.True(Module1.CurrentCalc[Module1.Sc]);
                Assert.False(Module1.InlCtl[1]);
                Assert.Equal(104.27, Module1.HGE[1].EngValue, 2);
                Assert.Equal(6.366, Module1.VelD[1].EngValue, 2);
                form.Close();
            }
        }

        /// <summary>The same culvert with a low tailwater: inlet control, submerged (Q / A D^0.5 = 4.50 > 4.0):
        /// HW/D = 0.0398 x 4.50^2 + 0.67 - 0.5 x 0.01 = 1.4715, HW = 100.5 + 2.943 = 103.44.</summary>
        [Fact]
        public void Culvert_LowTailwater_IsInletControlled()
        {
            using (var form = Open())
            {
                Run(form, form.Menu.TaskBut0, null, Culvert("100.5"));
                Assert.True(Module1.InlCtl[1]);
                Assert.Equal(103.44, Module1.HGE[1].EngValue, 2);
                form.Close();
            }
        }

        /// <summary>Rational hydrograph with the FAA Tc: C = 0.5, 10 ac, 1000 ft at 2 %:
        /// Tc = 1.8 (1.1 - 0.5) 1000^0.5 / 2^0.333 = 27.1, so 27 min; 10-yr IDF B = 60, D = 10, E = 0.8:
        /// i = 60 / 37^0.8 = 3.337 in/hr, Qp = C i A = 16.69 cfs at 27 min.</summary>
        [Fact]
        public void Hydrograph_RationalWithFaaTc_PeaksAtCiA()
        {
            using (var form = Open())
            {
                Module1.B10.EngValue = 60f;
                Module1.D10 = 10f;
                Module1.E10 = 0.8f;
                Module1.SHALLOWFL[Module1.Sc, 1].EngValue = 1000f;
                Module1.SHALLOWSLOPE[Module1.Sc, 1] = 2f;
                Run(form, form.Menu.TaskBut3, form.Menu.RadioButton12,
                    (2, "10"), (3, "0.5"), (4, "FAA"), (5, "1"), (9, "10"), (10, "0"));
                Assert.Equal(27, Module1.TC[Module1.Sc]);
                Assert.Equal(16.69, Module1.QPK[Module1.Sc].EngValue, 1);
                Assert.Equal(27, Module1.TPK[Module1.Sc]);
                form.Close();
            }
        }

        /// <summary>A long rational hydrograph, written in minutes, is headed in minutes: FAA Tc for C = 0.3,
        /// 12000 ft at 0.5 %: 1.8 (1.1 - 0.3) 12000^0.5 / 0.5^0.333 = 198.8, so 199 min; the hydrograph ends at
        /// 2 Tc = 398 min (6.6 hrs), and the peak row shows 199.</summary>
        [Fact]
        public void Hydrograph_LongRational_TimesAndHeaderInMinutes()
        {
            using (var form = Open())
            {
                Module1.B10.EngValue = 60f;
                Module1.D10 = 10f;
                Module1.E10 = 0.8f;
                Module1.SHALLOWFL[Module1.Sc, 1].EngValue = 12000f;
                Module1.SHALLOWSLOPE[Module1.Sc, 1] = 0.5f;
                Run(form, form.Menu.TaskBut3, form.Menu.RadioButton12,
                    (2, "10"), (3, "0.3"), (4, "FAA"), (5, "1"), (9, "10"), (10, "0"));
                Assert.Equal(199, Module1.TC[Module1.Sc]);
                Assert.True(Module1.STDUR[Module1.Sc] >= 6f);
                Assert.Equal("min", form.Menu.GridCR.GetCellText(2, 0));
                Assert.Equal("199", form.Menu.GridCR.GetCellText(3 + 199, 0));
                form.Close();
            }
        }

        /// <summary>Sharp-crested rectangular weir, L = 2 ft, 1 ft deep, passes at most 3.33 x 2 x 1^1.5 = 6.7 cfs:
        /// a known Q of 3 cfs computes, one of 1000 cfs cannot and leaves no current result.</summary>
        [Theory]
        [InlineData("3", true)]
        [InlineData("1000", false)]
        public void Weir_KnownQ_IsCurrentOnlyWhenItComputes(string flow, bool current)
        {
            using (var form = Open())
            {
                Run(form, form.Menu.TaskBut4, form.Menu.RadioButton14,
                    (2, "Sharp"), (3, "2"), (4, "1"), (8, "Known Q"), (9, flow));
                Assert.Equal(current, Module1.WeirCurrentCalc[Module1.Sc]);
                form.Close();
            }
        }

        /// <summary>Kirpich Tc screen: 1000 ft at 2 %: Tc = 0.0078 x 1000^0.77 x 0.02^-0.385 = 7.18, so 7 min.</summary>
        [Fact]
        public void KirpichScreen_SetsTc()
        {
            using (var form = Open())
            {
                Module1.TcMethod[Module1.Sc] = ExpressEnums.EnumTcMethod.MainMenu_Kirpich;
                using (var kirpich = new LagKirpich())
                {
                    kirpich.Show();
                    kirpich.Table[0, 0].Value = "1000";
                    kirpich.Table[1, 0].Value = "2";
                    kirpich.OKBUT.PerformClick();
                }
                Assert.Equal(7, Module1.TC[Module1.Sc]);
                form.Close();
            }
        }
    }
}
