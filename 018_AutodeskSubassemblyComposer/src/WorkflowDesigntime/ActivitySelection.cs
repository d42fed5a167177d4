/*
 * Tracks the designer's current selection and builds filtered, bindable lists of the point,
 * non-auxiliary point, link and variable names that are valid at the selected activity, taken from
 * the manager's code path tree. SelectionChanged resets all state through Initialize, then creates
 * only the lists that the selected activity's type needs. A list left null turns the matching
 * Update method into a no-op. RefreshData refills whichever lists exist and is registered as a
 * global callback when the object is constructed. The class also records whether the workflow root
 * is among the selected objects.
 */
using System;
using System.Activities;
using System.Activities.Presentation;
using System.Activities.Presentation.Model;
using System.Activities.Presentation.Services;
using System.Activities.Presentation.View;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Data;
using Autodesk.SubassemblyComposer.ActivityLibrary;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    public delegate bool Filter(string name);

    internal class ActivitySelection
    {
        ActivityDesigntime _activityDesignTime = null;

        /// <summary>
        /// These backing lists stay null until a selection needs them; each view is created over
        /// the same list instance.
        /// </summary>
        private List<string> _validPointNames { get; set; }

        private List<string> _validNonAuxPointNames { get; set; }

        private List<string> _validLinkNames { get; set; }

        private List<string> _validVariableNames { get; set; }

        public ModelItem SelectedModelItem { get; private set; }

        public bool ContainRootActivity { get; private set; }

        public ListCollectionView ValidPointNamesView { get; private set; }

        public ListCollectionView ValidNonAuxPointNamesView { get; private set; }

        public ListCollectionView ValidLinkNamesView { get; private set; }

        public ListCollectionView ValidVariableNamesView { get; private set; }

        /// <summary>
        /// Assigning the callback replaces any earlier registration, so the most recently
        /// constructed selection object is the one refreshed.
        /// </summary>
        public ActivitySelection(ActivityDesigntime activityDesignTime)
        {
            _activityDesignTime = activityDesignTime;

            Initialize();

            ActivityLibraryAppCallbacks.RefreshSelectionDataCallback = new RefreshSelectionData(RefreshData);
        }

        /// <summary>
        /// Each update returns false without doing anything when its list is null, so only the
        /// pickers built for the current selection are refilled.
        /// </summary>
        public void RefreshData()
        {
            UpdateValidPointNames();
            UpdateValidNonAuxPointNames();
            UpdateValidLinkNames();
            UpdateValidVariableNames();
        }

        /// <summary>
        /// Initialize runs first so that lists and flags from the previous selection never carry
        /// over, including when the selection is null.
        /// </summary>
        public void SelectionChanged(Selection selection)
        {
            Initialize();

            if (selection == null)
            {
                return;
            }

            if (selection.PrimarySelection != null)
            {
                SelectedModelItem = selection.PrimarySelection;

                // IsSubclassOf excludes the base type itself, so only derived activity types get
                // these pickers.
                if (SelectedModelItem.ItemType.IsSubclassOf(typeof(SubassemblyActivity)) ||
                    SelectedModelItem.ItemType.IsSubclassOf(typeof(CustomCondition)))
                {
                    // Handle SubassemblyActivity & CustomCondition activity pickers
                    _validPointNames = new List<string>();
                    UpdateValidPointNames();
                    ValidPointNamesView = (ListCollectionView)CollectionViewSource.GetDefaultView(_validPointNames);
                    ValidPointNamesView.Filter = new Predicate<object>(PointContains);

                    _validNonAuxPointNames = new List<string>();
                    UpdateValidNonAuxPointNames();
                    ValidNonAuxPointNamesView = (ListCollectionView)CollectionViewSource.GetDefaultView(_validNonAuxPointNames);
                    ValidNonAuxPointNamesView.Filter = new Predicate<object>(PointContains);

                    _validLinkNames = new List<string>();
                    UpdateValidLinkNames();
                    ValidLinkNamesView = (ListCollectionView)CollectionViewSource.GetDefaultView(_validLinkNames);
                    ValidLinkNamesView.Filter = new Predicate<object>(LinkContains);
                }

                // This check is independent of the one above. A type that satisfies both gets its
                // point lists rebuilt here and also gains a variable list.
                if (SelectedModelItem.ItemType.IsSubclassOf(typeof(CustomActivity)))
                {
                    // Handle CustomActivity activity pickers
                    _validPointNames = new List<string>();
                    UpdateValidPointNames();
                    ValidPointNamesView = (ListCollectionView)CollectionViewSource.GetDefaultView(_validPointNames);
                    ValidPointNamesView.Filter = new Predicate<object>(PointContains);

                    _validNonAuxPointNames = new List<string>();
                    UpdateValidNonAuxPointNames();
                    ValidNonAuxPointNamesView = (ListCollectionView)CollectionViewSource.GetDefaultView(_validNonAuxPointNames);
                    ValidNonAuxPointNamesView.Filter = new Predicate<object>(PointContains);

                    _validVariableNames = new List<string>();
                    UpdateValidVariableNames();
                    ValidVariableNamesView = (ListCollectionView)CollectionViewSource.GetDefaultView(_validVariableNames);
                    ValidVariableNamesView.Filter = new Predicate<object>(VariableContains);
                }

                var designTimeObj = SelectedModelItem.GetCurrentValue() as CreatePoint;
                // Subscribing only while the event has no handlers stops reselecting the same
                // CreatePoint from adding the inspector refresh handler again.
                if (designTimeObj != null && designTimeObj.GeometryTypeChanged == null)
                {
                    designTimeObj.GeometryTypeChanged += designTimeObj.RefreshPropertyInspector;
                }
            }

            // This scan runs even when there is no primary selection. It stops at the first
            // selected object that equals the root's content value.
            foreach (var obj in selection.SelectedObjects)
            {
                ModelService service = _activityDesignTime.Context.Services.GetService<ModelService>();             
                ModelItem plInRoot = service.Root;
                if (obj.Equals(plInRoot.Content.Value))
                {
                    {
                        ContainRootActivity = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Resetting to null is what makes the Update methods skip the pickers that the new
        /// selection does not need.
        /// </summary>
        private void Initialize()
        {
            _validPointNames = null;
            _validLinkNames = null;
            _validVariableNames = null;
            _validNonAuxPointNames = null;
            ValidPointNamesView = null;
            ValidLinkNamesView = null;
            ValidVariableNamesView = null;
            SelectedModelItem = null;
            ContainRootActivity = false;
        }

        /// <summary>
        /// Hides names that match the auxiliary point auto-numbering pattern when the selected item
        /// is a CreateLink that is not creating auxiliary geometry. For every other selection, each
        /// point passes.
        /// </summary>
        private bool PointContains(object objName)
        {
            string filteredName = objName as string;

            // filter Aux points
            if ((SelectedModelItem.GetCurrentValue() is CreateLink)
                && !(SelectedModelItem.GetCurrentValue() as CreateLink).IsCreatingAux
                && Regex.Match(filteredName, (new AuxPointAutoNumberingAttribute()).IDPattern).Success)
            {
                return false;
            }

            return true;
        }

        private bool LinkContains(object objName)
        {
            return true;
        }

        private bool VariableContains(object objName)
        {
            return true;
        }

        /// <summary>
        /// out_of_create is true only for CreatePoint and GetMarkPointActivity selections. It goes
        /// to the helper together with the selected activity's id, which is 0 when no literal id is
        /// set.
        /// </summary>
        private bool UpdateValidPointNames()
        {
            if (_validPointNames == null)
            {
                return false;
            }

            bool out_of_create = (SelectedModelItem.GetCurrentValue() is CreatePoint) 
                || (SelectedModelItem.GetCurrentValue() is GetMarkPointActivity);
            int id = ActivityHelpers.GetActivityId(SelectedModelItem);
            return ValidGeometryNamesHelper.RefreshAllValidPointNames(_validPointNames, _activityDesignTime.CodePathTree, id, out_of_create);
        }

        /// <summary>
        /// Uses the same out_of_create and id inputs as UpdateValidPointNames, but fills the
        /// non-auxiliary list.
        /// </summary>
        private bool UpdateValidNonAuxPointNames()
        {
            if (_validPointNames == null)
            {
                return false;
            }

            bool out_of_create = (SelectedModelItem.GetCurrentValue() is CreatePoint) || (SelectedModelItem.GetCurrentValue() is GetMarkPointActivity);
            int id = ActivityHelpers.GetActivityId(SelectedModelItem);
            return ValidGeometryNamesHelper.RefreshNonAuxPointNames(_validNonAuxPointNames, _activityDesignTime.CodePathTree, id, out_of_create);
        }

        /// <summary>
        /// Fills the link list from the code path tree as seen from the selected activity's id.
        /// </summary>
        private bool UpdateValidLinkNames()
        {
            if (_validLinkNames == null)
            {
                return false;
            }

            int id = ActivityHelpers.GetActivityId(SelectedModelItem);
            return ValidGeometryNamesHelper.RefreshLinkNames(_validLinkNames, _activityDesignTime.CodePathTree, id);
        }

        /// <summary>
        /// Fills the variable list from the code path tree as seen from the selected activity's id.
        /// </summary>
        private bool UpdateValidVariableNames()
        {
            if (_validVariableNames == null)
            {
                return false;
            }

            int id = ActivityHelpers.GetActivityId(SelectedModelItem);
            return GetVariableNamesHelper.Refresh(_validVariableNames, _activityDesignTime.CodePathTree, id);
        }
    }
}
