using Microsoft.Win32;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;

namespace AeccHomePageInterop.Utils
{
    public static class PInvoke
    {
        #region PInvoke classes and functions
        
        // The host's native web-view bridge is not here; its stand-in delivers to the page.
        private static int acjsInvokeAsync(string name, string jsonArgs) => Autodesk.Civil.IDDA.Mgd.WebPage.InvokeAsync(name, jsonArgs);

        [DllImport("user32.dll", EntryPoint = "LoadString", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int LoadString(IntPtr hInst, int id, StringBuilder buf, int buflen);

        [DllImport("kernel32.dll", EntryPoint = "LoadLibrary", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr LoadLibrary(string path);

        [DllImport("kernel32.dll", EntryPoint = "FreeLibrary", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool FreeLibrary(IntPtr hInst);

        #endregion

        #region Public methods

        /// <summary>
        /// Sends an asynchronous call to the page's JavaScript through the host stub. The name must
        /// be of the object.method form.
        /// </summary>
        public static int AsyncCallback(string name, string jsonArgs)
        {
            // Only checks that a dot is present; the rest of the name is not validated before the
            // native call.
            if (!name.Contains("."))
            {
                throw new ArgumentException("The dispatch mechanism wants you to use this <object>.<method> syntax as name.")
                {
                    HelpLink = "https://samples.example/palette-javascript-dispatch.html"
                };
            }

            return acjsInvokeAsync(name, jsonArgs);
        }

        /// <summary>
        /// Retrieves string resources at the specified library (dll, exe, etc) and id positions.
        /// </summary>
        /// <param name="libraryName">The name of the library.</param>
        /// <param name="resourceIds">The ids of the string resources</param>
        /// <returns></returns>
        public static string[] GetStringResources(string libraryName, params int[] resourceIds)
        {
            using (LibraryLoader libLoader = new LibraryLoader(libraryName))
            {
                return resourceIds.Select(id => 
                {
                    // Strings longer than 1023 characters are cut off. A missing id gives an empty
                    // string.
                    StringBuilder stringbuilder = new StringBuilder(1024);
                    LoadString(libLoader.BaseAddress, id, stringbuilder, stringbuilder.Capacity);
                    return stringbuilder.ToString();
                }).ToArray();
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Loads the module through the dynamic linker if it is not loaded yet.
        /// </summary>
        /// <param name="moduleName">The name of the module.</param>
        private static void loadModule(string moduleName)
        {
            var dynamicLinker = SystemObjects.DynamicLinker;
            if (!dynamicLinker.IsModuleLoaded(moduleName))
            {
                dynamicLinker.LoadModule(moduleName, false, false);
            }
        }

        #endregion

        #region Private classes

        /// <summary>
        /// Owns the module handle only when it loaded the module itself; needToFree records that.
        /// </summary>
        class LibraryLoader : IDisposable
        {
            public string LibraryName { get; private set; }

            public IntPtr BaseAddress { get; private set; }

            private bool needToFree { get; set; }

            /// <summary>
            /// Initializes a new instance of the <see cref="LibraryLoader"/> class.
            /// </summary>
            /// <param name="libraryName">The name of the library. It could be the name of a DLL or EXE.</param>
            public LibraryLoader(string libraryName)
            {
                LibraryName = libraryName;

                var libraryBaseAddress = IntPtr.Zero;
                // check whether the library is already loaded, because we cannot directly load the AutoCAD library in product mode.
                if (tryToReuseLoadedLibrary(libraryName, ref libraryBaseAddress))
                {
                    needToFree = false;
                }
                else
                {
                    // LoadLibrary returns IntPtr.Zero on failure; Dispose then skips FreeLibrary,
                    // and LoadString calls go to a zero handle.
                    libraryBaseAddress = LoadLibrary(libraryName);
                    needToFree = true;
                }
                BaseAddress = libraryBaseAddress;
            }

            /// <summary>
            /// Releases unmanaged and - optionally - managed resources.
            /// Currently, the resource in this class is unmanaged resource which needs to free manually.
            /// </summary>
            public void Dispose()
            {
                // A module borrowed from the process is never freed, because this class does not
                // hold a reference count on it.
                if (needToFree && BaseAddress != IntPtr.Zero)
                    FreeLibrary(BaseAddress);
            }

            /// <summary>
            /// Try to get the loaded library's start memory address.
            /// </summary>
            /// <param name="libraryName">Name of the library</param>
            /// <param name="libraryBaseAddress">The library base address.</param>
            /// <returns>True, if found; False if not found.</returns>
            private bool tryToReuseLoadedLibrary(string libraryName, ref IntPtr libraryBaseAddress)
            {
                var moduleCollection = System.Diagnostics.Process.GetCurrentProcess().Modules;

                foreach (System.Diagnostics.ProcessModule module in moduleCollection)
                {
                    // Substring match, case-insensitive, on the full file path; the first module
                    // whose path contains the name wins, which can be a different module with a
                    // similar name.
                    if (module.FileName.ToUpper().Contains(libraryName.ToUpper()))
                    {
                        libraryBaseAddress = module.BaseAddress;
                        return true;
                    }
                }

                return false;
            }
        }

        #endregion
    }
}
