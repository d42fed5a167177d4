using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Express
{
    public partial class MainMenu : UserControl
    {

        public virtual ToolStripMenuItem MNUIDFEastern
        {
            get
            {
                return _MNUIDFEastern;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = MNUIDFEastern_Click;
                var withEventsField__MNUIDFEastern = _MNUIDFEastern;
                if (withEventsField__MNUIDFEastern is object)
                {
                    withEventsField__MNUIDFEastern.Click -= value_Click;
                }

                _MNUIDFEastern = value;
                withEventsField__MNUIDFEastern = _MNUIDFEastern;
                if (withEventsField__MNUIDFEastern is object)
                {
                    withEventsField__MNUIDFEastern.Click += value_Click;
                }

            }
        }

        public virtual ToolStripMenuItem MNUIDFWestern
        {
            get
            {
                return _MNUIDFWestern;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = MNUIDFWestern_Click;
                var withEventsField__MNUIDFWestern = _MNUIDFWestern;
                if (withEventsField__MNUIDFWestern is object)
                {
                    withEventsField__MNUIDFWestern.Click -= value_Click;
                }

                _MNUIDFWestern = value;
                withEventsField__MNUIDFWestern = _MNUIDFWestern;
                if (withEventsField__MNUIDFWestern is object)
                {
                    withEventsField__MNUIDFWestern.Click += value_Click;
                }

            }
        }

        public virtual ToolStripMenuItem MNUIDFNew
        {
            get
            {
                return _MNUIDFNew;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _MNUIDFNew = value;
            }
        }

        public virtual ToolStripMenuItem MNUIDF
        {
            get
            {
                return _MNUIDF;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _MNUIDF = value;
            }
        }

        public virtual ToolStripMenuItem MNUSCSPrecip
        {
            get
            {
                return _MNUSCSPrecip;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = MNUSCSPrecip_Click;
                var withEventsField__MNUSCSPrecip = _MNUSCSPrecip;
                if (withEventsField__MNUSCSPrecip is object)
                {
                    withEventsField__MNUSCSPrecip.Click -= value_Click;
                }

                _MNUSCSPrecip = value;
                withEventsField__MNUSCSPrecip = _MNUSCSPrecip;
                if (withEventsField__MNUSCSPrecip is object)
                {
                    withEventsField__MNUSCSPrecip.Click += value_Click;
                }

            }
        }

        public virtual ToolStripMenuItem MNUEdit
        {
            get
            {
                return _MNUEdit;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _MNUEdit = value;
            }
        }

        public virtual ToolStripMenuItem MNUhydroWEB
        {
            get
            {
                return _MNUhydroWEB;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = MNUhydroWEB_Click;
                var withEventsField__MNUhydroWEB = _MNUhydroWEB;
                if (withEventsField__MNUhydroWEB is object)
                {
                    withEventsField__MNUhydroWEB.Click -= value_Click;
                }

                _MNUhydroWEB = value;
                withEventsField__MNUhydroWEB = _MNUhydroWEB;
                if (withEventsField__MNUhydroWEB is object)
                {
                    withEventsField__MNUhydroWEB.Click += value_Click;
                }

            }
        }

        public virtual ToolStripMenuItem MNUWebHomePage
        {
            get
            {
                return _MNUWebHomePage;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = MNUWebHomePage_Click;
                var withEventsField__MNUWebHomePage = _MNUWebHomePage;
                if (withEventsField__MNUWebHomePage is object)
                {
                    withEventsField__MNUWebHomePage.Click -= value_Click;
                }

                _MNUWebHomePage = value;
                withEventsField__MNUWebHomePage = _MNUWebHomePage;
                if (withEventsField__MNUWebHomePage is object)
                {
                    withEventsField__MNUWebHomePage.Click += value_Click;
                }

            }
        }

        public virtual ToolStripMenuItem MNUWebTechSupport
        {
            get
            {
                return _MNUWebTechSupport;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = MNUWebTechSupport_Click;
                var withEventsField__MNUWebTechSupport = _MNUWebTechSupport;
                if (withEventsField__MNUWebTechSupport is object)
                {
                    withEventsField__MNUWebTechSupport.Click -= value_Click;
                }

                _MNUWebTechSupport = value;
                withEventsField__MNUWebTechSupport = _MNUWebTechSupport;
                if (withEventsField__MNUWebTechSupport is object)
                {
                    withEventsField__MNUWebTechSupport.Click += value_Click;
                }

            }
        }

        public virtual ToolStripMenuItem MNUWebUpdateCheck
        {
            get
            {
                return _MNUWebUpdateCheck;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = MNUWebUpdateCheck_Click;
                var withEventsField__MNUWebUpdateCheck = _MNUWebUpdateCheck;
                if (withEventsField__MNUWebUpdateCheck is object)
                {
                    withEventsField__MNUWebUpdateCheck.Click -= value_Click;
                }

                _MNUWebUpdateCheck = value;
                withEventsField__MNUWebUpdateCheck = _MNUWebUpdateCheck;
                if (withEventsField__MNUWebUpdateCheck is object)
                {
                    withEventsField__MNUWebUpdateCheck.Click += value_Click;
                }

            }
        }

        public virtual ToolStripMenuItem MNUGoOnline
        {
            get
            {
                return _MNUGoOnline;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _MNUGoOnline = value;
            }
        }

        public virtual ToolStripMenuItem MNUHELP
        {
            get
            {
                return _MNUHELP;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _MNUHELP = value;
            }
        }

        public virtual MenuStrip MainMenu1
        {
            get
            {
                return _MainMenu1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _MainMenu1 = value;
            }
        }
    }
}
