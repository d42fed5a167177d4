/*
 * Gives the program static access to its dialog forms, assembly information, an application
 * context and a Computer services object. Each MyForms property hands back one form per dialog
 * type, keeping it until it is disposed and then building a new one on the next read. The static
 * fields are created when MyProject is first used.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.Devices;

namespace Express.My
{
    /// <summary>The program's default form instances, application information and computer services.</summary>
    internal static class MyProject
    {
        public static readonly MyForms Forms = new MyForms();
        public static readonly MyApplication Application = new MyApplication();
        public static readonly Computer Computer = new Computer();

        internal sealed class MyApplication
        {
            /// <summary>
            /// Describes the assembly that contains MyProject.
            /// </summary>
            public AssemblyInfo Info { get; } = new AssemblyInfo(typeof(MyProject).Assembly);

            /// <summary>The running application; its MainForm is the program window.</summary>
            public ApplicationContext ApplicationContext { get; } = new ApplicationContext();
        }

        /// <summary>One instance of each dialog, made again once it has been closed and disposed.</summary>
        internal sealed class MyForms
        {
            private COMPC compc;
            private DownloadForm downloadForm;
            private FAA faa;
            private IDFCOEFF idfcoeff;
            private IDFH35 idfh35;
            private IDFWEST idfwest;
            private LagKirpich lagKirpich;
            private SCSPrecip scsPrecip;
            private StaElev staElev;
            private TR55 tr55;

            /// <summary>
            /// The field is passed by ref so that a newly built form is stored back in the caller's
            /// field. The new() constraint requires each form to have a parameterless constructor.
            /// </summary>
            private static T Get<T>(ref T form) where T : Form, new()
            {
                // A disposed form cannot be shown again, so it is replaced instead of returned.
                if (form == null || form.IsDisposed)
                {
                    form = new T();
                }
                return form;
            }

            /// <summary>
            /// The first read of each property builds its form, and later reads return that same
            /// instance.
            /// </summary>
            public COMPC COMPC => Get(ref compc);
            public DownloadForm DownloadForm => Get(ref downloadForm);
            public FAA FAA => Get(ref faa);
            public IDFCOEFF IDFCOEFF => Get(ref idfcoeff);
            public IDFH35 IDFH35 => Get(ref idfh35);
            public IDFWEST IDFWEST => Get(ref idfwest);
            public LagKirpich LagKirpich => Get(ref lagKirpich);
            public SCSPrecip SCSPrecip => Get(ref scsPrecip);
            public StaElev StaElev => Get(ref staElev);
            public TR55 TR55 => Get(ref tr55);
        }
    }
}
