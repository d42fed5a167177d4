/*
 * Supplies light or dark ribbon images through WPF binding. ObservableThemedImageSource is a
 * lazily created singleton that reads the COLORTHEME system variable and listens for changes. On
 * each change it raises PropertyChanged for "Images", so bindings on paths like Images[key] query
 * again. ThemedResourceImageSource's indexer reads the current theme on every lookup, adds "_DARK"
 * to the resource name for the dark theme, and turns the Icon or Bitmap it finds into a WPF
 * ImageSource.
 */
using Autodesk.AutoCAD.Windows.Data;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Drawing;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.ApplicationServices;

namespace Autodesk.Civil.IDDA.UI
{
    class ObservableThemedImageSource : INotifyPropertyChanged
    {
        /// <summary>
        /// Created on first access, with no locking. That first access also subscribes to theme
        /// changes.
        /// </summary>
        public static ObservableThemedImageSource Instance
        {
            get
            {
                if (mInstance == null)
                    mInstance = new ObservableThemedImageSource();
                return mInstance;
            }
        }

        static ObservableThemedImageSource mInstance = null;
        ColorThemeEnum mCurrentTheme;
        ThemedResourceImageSource mThemedImageSource;

        ObservableThemedImageSource()
        {
            // If the variable is missing, mCurrentTheme keeps the enum's default value and theme
            // changes are never tracked.
            SystemVariable themeSysVar = Application.UIBindings.SystemVariables["COLORTHEME"];
            if (themeSysVar != null)
            {
                // The boxed value is unboxed as short before the enum cast; unboxing throws
                // InvalidCastException if it holds any other type.
                mCurrentTheme = (ColorThemeEnum)(short)themeSysVar.Value;
                themeSysVar.PropertyChanged += new PropertyChangedEventHandler(NotifyColorThemeChanged);
            }
        }

        // NOTE: By exposing the current theme, this allows binding elements (such as a StatusBarTray) so that its 
        //       theme matches the current theme without requiring effort by the developer to do this.
        public ColorThemeEnum CurrentTheme { get { return mCurrentTheme; } }

        /// <summary>
        /// Raises "Images" rather than "CurrentTheme", because ribbon bindings use Images[key];
        /// re-reading that indexer picks up the newly stored theme.
        /// </summary>
        void NotifyColorThemeChanged(object sender, PropertyChangedEventArgs e)
        {
            SystemVariable themeSysVar = sender as SystemVariable;
            if (themeSysVar != null)
            {
                mCurrentTheme = (ColorThemeEnum)(short)themeSysVar.Value;
            }
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs("Images"));
        }

        public ThemedResourceImageSource Images
        {
            get
            {
                // Built once and reused; it holds no theme state, so a theme change needs no new
                // instance.
                if (mThemedImageSource == null)
                    mThemedImageSource = new ThemedResourceImageSource();
                return mThemedImageSource;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    class ThemedResourceImageSource
    {
        /// <summary>
        /// Frees the GDI handle created by Bitmap.GetHbitmap.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        internal static System.Windows.Media.ImageSource ToImageSource(Bitmap bitmap)
        {
            // GetHbitmap makes a new GDI bitmap owned by the caller. It is deleted once
            // CreateBitmapSourceFromHBitmap has built the WPF source from it.
            var bitmapPtr = bitmap.GetHbitmap();

            var bitmapSource = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(bitmapPtr, IntPtr.Zero, System.Windows.Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());

            DeleteObject(bitmapPtr);

            return bitmapSource;
        }

        /// <summary>
        /// The icon handle stays owned by the Icon and is not freed here.
        /// </summary>
        internal static System.Windows.Media.ImageSource ToImageSource(Icon icon)
        {
            return System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon(
                icon.Handle,
                System.Windows.Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());
        }

        /// <summary>
        /// Returns null when the resource is missing or is neither an Icon nor a Bitmap, so a
        /// binding then shows no image.
        /// </summary>
        internal static System.Windows.Media.ImageSource ToImageSource( string resourceName)
        {
            var obj = Autodesk.Civil.IDDA.Resources.Resources.ResourceManager.GetObject(resourceName, Autodesk.Civil.IDDA.Resources.Resources.Culture);
            if (obj is Icon )
                return ToImageSource((Icon)obj);
            else if (obj is Bitmap) 
                return ToImageSource((Bitmap)obj);

            return null;
        }

        public System.Windows.Media.ImageSource this[string value]
        {
            get
            {
                bool themeIsDark = ObservableThemedImageSource.Instance.CurrentTheme == ColorThemeEnum.Dark;
                // Under the dark theme, "DRAINAGE_ANALYSIS_16" looks up
                // "DRAINAGE_ANALYSIS_16_DARK". If that name is missing, the result is null; there
                // is no fallback to the light name.
                return ToImageSource(value + (themeIsDark ? "_DARK" : ""));
            }
        }
    }
}
