/*
 * Keeps cant settings as an observable list of name and text value pairs, looked up by name, and
 * exposes them through a static facade. Adding a pair to the list hooks its change event, so
 * editing any pair's name or value raises a change notification for the whole CantParams
 * collection. Entries must exist, for example through InitializeDefaultValues, before
 * LayoutCantData's properties are read.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Collections.Specialized;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public class PreviewCantData : PropertyChangedBase
    {
        private ObservableCollection<PreviewCantParam> _cantParams;
        public PreviewCantData()
        {
            _cantParams = new ObservableCollection<PreviewCantParam>();
            _cantParams.CollectionChanged += OnCantParamsCollectionChanged;
        }

        /// <summary>
        /// Get-only, so callers add to this same collection and the CollectionChanged subscription
        /// made in the constructor stays in effect.
        /// </summary>
        [XmlArray]
        public ObservableCollection<PreviewCantParam> CantParams
        {
            get { return _cantParams; }
        }

        /// <summary>
        /// Linear search with an exact, case-sensitive name match; if names repeat the first wins,
        /// and an unknown name throws ArgumentOutOfRangeException.
        /// </summary>
        public virtual string GetValueAt(string param)
        {
            foreach (var c in _cantParams)
            {
                if (c.Name == param)
                {
                    return c.Value;
                }
            }
            throw new ArgumentOutOfRangeException(string.Format("{0} is not recognized", param.ToString()));
        }
        /// <summary>
        /// Appends five entries: pivot type at center line, both rails with empty values and both
        /// delta elevations at "0"; calling it twice adds duplicates, and GetValueAt then returns
        /// the first.
        /// </summary>
        public void InitializeDefaultValues()
        {
            var ct = new PreviewCantParam { Name = Resources.Cant_Pivot_Type, Value = Resources.Cant_Center_Line };
            _cantParams.Add(ct);

            ct = new PreviewCantParam { Name = Resources.Cant_Left_Rail, Value = "" };
            _cantParams.Add(ct);

            ct = new PreviewCantParam { Name = Resources.Cant_LeftRail_DeltaElevation, Value = "0" };
            _cantParams.Add(ct);

            ct = new PreviewCantParam { Name = Resources.Cant_Right_Rail, Value = "" };
            _cantParams.Add(ct);

            ct = new PreviewCantParam { Name = Resources.Cant_RightRail_DeltaElevation, Value = "0" };
            _cantParams.Add(ct);
        }


        private void OnCantParamChanged(object sender, EventArgs eventArgs)
        {
            this.NotifyPropertyChanged(p => p.CantParams);
        }

        private void OnCantParamsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            //when cant parameters are added, listen to their property changes.
            if (e.Action != NotifyCollectionChangedAction.Add)
                return;

            // Remove, Replace and Reset actions return above, so only items arriving through Add
            // get the handler.
            foreach (PreviewCantParam col in e.NewItems)
                col.PropertyChanged += OnCantParamChanged;
        }
    }

    public class PreviewCantParam : PropertyChangedBase
    {
        private string _name;
        private string _value;
        [XmlAttribute]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                this.NotifyPropertyChanged(p => p.Name);
            }
        }

        [XmlAttribute]
        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
                this.NotifyPropertyChanged(p => p.Value);
            }
        }
        public PreviewCantParam() { }
    }
    /// <summary>
    /// Each property reads the current Data on every call, so Data must be set before any read or a
    /// NullReferenceException follows.
    /// </summary>
    public static class LayoutCantData
    {
        public static PreviewCantData Data { get; set; }
        public static string CantPivotType => Data.GetValueAt(Resources.Cant_Pivot_Type);
        public static string LeftRail => Data.GetValueAt(Resources.Cant_Left_Rail);
        public static string LeftRailDeltaElevation => Data.GetValueAt(Resources.Cant_LeftRail_DeltaElevation);
        public static string RightRail => Data.GetValueAt(Resources.Cant_Right_Rail);
        public static string RightRailDeltaElevation => Data.GetValueAt(Resources.Cant_RightRail_DeltaElevation);
    }
}
