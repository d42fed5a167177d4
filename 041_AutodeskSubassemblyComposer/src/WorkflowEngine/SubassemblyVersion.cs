/*
 * Keeps a subassembly version as two digit-only strings, Major and Minor, which ToString joins as
 * "Major.Minor". Each setter strips non-digit characters and rejects an empty result with a
 * message box, keeping the old value. On a real change it raises ModifyVersion. Setting Major to
 * anything other than "0" resets Minor to "0", so Major must be set before Minor. A static helper
 * separately compares a dotted version string against the fixed threshold 13.5.131.0.
 */
using System;
using System.Linq;
using System.Windows;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public class SubassemblyVersion : PropertyChangedBase
    {
        #region Private Fields
        private bool _canEdit;
        private string _major;
        private string _minor;
        #endregion

        #region Constructors
        public SubassemblyVersion()
        {
            // Major is set first because a nonzero Major resets Minor; "0" leaves Minor alone, and
            // Minor then becomes "1".
            Major = "0";
            Minor = "1";
            CanEdit = false;
        }

        public SubassemblyVersion(string version, bool EnableEdit)
        {
            // The string must contain at least one dot, or v[1] throws; parts after the second are
            // ignored. Because Major is assigned first, its reset of Minor to "0" is then
            // overwritten by v[1].
            string[] v = version.Split('.');
            Major = v[0];
            Minor = v[1];
            CanEdit = EnableEdit;
        }
        #endregion

        #region Public Events
        public event EventHandler<EventArgs> ModifyVersion;
        private void OnModifyVersion()
        {
            // Handlers receive null rather than an EventArgs instance.
            ModifyVersion?.Invoke(this, null);
        }
        #endregion

        #region Public Methods
        public bool CanEdit
        {
            get => _canEdit;
            set
            {
                _canEdit = value;
                NotifyPropertyChanged(nameof(CanEdit));
            }
        }
        public string Major
        {
            get => _major;
            set
            {
                // Example: "v2a" becomes "2", while "abc" becomes empty and is rejected below.
                value = string.Concat(value.Where(c => char.IsNumber(c)));

                if (!string.IsNullOrEmpty(value))
                {
                    if (_major != value)
                    {
                        _major = value;
                        // Example: changing Major from "1" to "2" forces Minor to "0", giving
                        // "2.0"; changing it to "0" keeps the current Minor.
                        if (value != "0")
                        {
                            Minor = "0";
                        }
                        NotifyPropertyChanged(nameof(Minor));
                        OnModifyVersion();
                    }
                }
                else
                {
                    // Major should not be empty
                    _ = MessageBox.Show(Resources.Message_VersionMajorRule, Resources.Message_VersionMajorCaption);
                }
            }
        }
        public string Minor
        {
            get => _minor;
            set
            {
                value = string.Concat(value.Where(c => char.IsNumber(c)));

                if (!string.IsNullOrEmpty(value))
                {
                    if (_minor != value)
                    {
                        _minor = value;
                        OnModifyVersion();
                    }
                }
                else
                {
                    // Minor should not be empty
                    _ = MessageBox.Show(Resources.Message_VersionMinorRule, Resources.Message_VersionMinorCaption);
                }
            }
        }

        /// <summary>
        /// The dummy shape added to breaking change is 13.5.131.1
        /// This method allows us to generically figure out if a certain version # is less that Dummy (That SubassemblyBuilder Does not Support the feature)
        /// or greater (SubassemblyBuilder does support the feature
        /// if it is the same, the sub is using other new features that shouldn't be on the subassembly
        /// </summary>
        /// <param name="SACVersion"></param>
        /// <returns></returns>
        public static bool IsAvailableInSACVersion(string SACVersion)
        {
            if (string.IsNullOrEmpty(SACVersion))
            {
                return false;
            }

            var versions = SACVersion.Split('.');
            var DigitsToCompare = new int[] { 13, 5, 131, 0 };

            var length = versions.Length > DigitsToCompare.Length ? DigitsToCompare.Length : versions.Length;

            try
            {
                for (var i = 0; i < length; i++)
                {
                    if (Int32.Parse(versions[i]) < DigitsToCompare[i])
                    {
                        return false;
                    }
                    if (Int32.Parse(versions[i]) > DigitsToCompare[i])
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }

            return false;
        }

        public override string ToString()
        {
            return Major + "." + Minor;
        }
        #endregion
    }
}
