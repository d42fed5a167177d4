/*
 * Base class for subassembly workflow activities. Property values live in a private dictionary
 * keyed by property name, and each name can have one change callback. At run time, Execute first
 * records any queued API errors, then dispatches to LayoutExecute or RoadwayExecute by run mode,
 * turning any exception into one generic error. Errors go into the SubassemblyErrorCenter
 * argument, tagged with the activity's DisplayName. At design time, CacheMetadata adds validation
 * errors, and geometry-name properties are checked by a name helper before they are stored.
 */
using System;
using System.Activities;
using System.Activities.Expressions;
using System.Activities.Presentation;
using System.Activities.Presentation.Model;
using System.Activities.Presentation.PropertyEditing;
using System.Activities.Validation;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Xaml;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEngine;


namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
	public abstract class CustomActivity : CodeActivity, IDesigntimeValidate, IRecordError
	{
		public EventHandler<EventArgs> GeometryTypeChanged;

		[CustomCategory(typeof(Resource), "Category_Misc", 100)]
		[CustomDisplayName(typeof(Resource), "Comment", 1)]
		[Editor(typeof(CommentTextBox), typeof(PropertyValueEditor))]
		public string DisplayName
		{
			// This relies on the constructor having seeded the entry; ToString is called on
			// whatever value is stored.
			get { return PropertyCollection_Get(this.PropertyName(p => p.DisplayName)).ToString(); }
			set
			{
				// Storing the value also runs DisplayNameOnChanged, which was registered in the
				// constructor and copies the value into base.DisplayName.
				PropertyCollection_Set(this.PropertyName(p => p.DisplayName), value);
			}
		}

		/// <summary>
		/// A null value is ignored here, but it still stays in the dictionary. The property grid
		/// refreshes only when the value differs from base.DisplayName, so setting the same text
		/// twice causes no refresh.
		/// </summary>
		private void DisplayNameOnChanged(object value)
		{
			if (value == null) { return; }
			if (!base.DisplayName.Equals(value))
			{
				base.DisplayName = value.ToString();
				this.RefreshPropertyInspector(this, null);
			}
		}

		[Browsable(false)]
		
		[RequiredArgument]
		public InArgument<int> ActivityId
		{
			get
			{
				// Returns null until an ActivityId has been assigned.
				return PropertyCollection_Get(this.PropertyName(p => p.ActivityId)) as InArgument<int>;
			}
			set { PropertyCollection_Set(this.PropertyName(p => p.ActivityId), value); }
		}

		[RequiredArgument]
		[Browsable(false)]
		public InOutArgument<SubassemblyErrorCenter> SubassemblyErrorCenter
		{
			get { return PropertyCollection_Get(this.PropertyName(p => p.SubassemblyErrorCenter)) as InOutArgument<SubassemblyErrorCenter>; }
			set { PropertyCollection_Set(this.PropertyName(p => p.SubassemblyErrorCenter), value); }
		}

		[RequiredArgument]
		[Browsable(false)]
		public InOutArgument<SubassemblyRunMode> SubassemblyRunMode
		{
			get { return PropertyCollection_Get(this.PropertyName(p => p.SubassemblyRunMode)) as InOutArgument<SubassemblyRunMode>; }
			set { PropertyCollection_Set(this.PropertyName(p => p.SubassemblyRunMode), value); }
		}

		/// <summary>
		/// _propertyCollection backs every stored property. _propertyChangeActions keeps the first
		/// callback registered per name; later registrations for that name are ignored.
		/// </summary>
		private Dictionary<string, object> _propertyCollection = new Dictionary<string, object>();
		private Dictionary<string, Action<object>> _propertyChangeActions = new Dictionary<string, Action<object>>();
		protected CustomActivity()
		{
			ShowErrors = true;

			// Registering the callback runs it at once with base.DisplayName. Because the values
			// are equal, that first run neither copies nor refreshes.
			this.PropertyCollection_Set(this.PropertyName(p => this.DisplayName),
										base.DisplayName,
										DisplayNameOnChanged);
		}

		#region IRecordError
		public void RecordErrorInfo(ActivityContext context, ErrorLevel level, string msg)
		{
			// Throws when no error center is bound.
			SubassemblyErrorCenter _ErrorCenter = context.GetValue(this.SubassemblyErrorCenter);
			if (_ErrorCenter == null)
			{
				throw new NullReferenceException("SubassemblyErrorCenter is not available");
			}
			// The entry is tagged with the comment text in DisplayName, and the current ShowErrors
			// flag is copied onto it.
			string uniqueId = this.DisplayName;
			_ErrorCenter.mErrorInfoList.Add(new SubassemblyErrorInfo(level, uniqueId, msg, ShowErrors));
		}


		[Browsable(false)]
		public bool ShowErrors
		{
			get
			{
				object o = PropertyCollection_Get(this.PropertyName(p => p.ShowErrors));
				// An unset value reads as false; the constructor sets it to true.
				return o==null ? false : (bool)o;
			}
			set
			{
				PropertyCollection_Set(this.PropertyName(p => p.ShowErrors), value);
			}
		}
		#endregion

		#region Validation

		protected override void CacheMetadata(CodeActivityMetadata metadata)
		{
			base.CacheMetadata(metadata);

			// Design-time errors are added only inside the designer and not while it is
			// refreshing. This assumes ActivityId's expression is a Literal<int>.
			if (ActivityDesigntime.Instance != null && !ActivityDesigntime.Instance.IsRefreshing)
			{
				int id = (ActivityId.Expression as Literal<int>).Value;
				var valids = this.ValidateInDesigntime(id);
				foreach (var err in valids)
				{
					metadata.AddValidationError(err);
				}
			}

		}
		/// <summary>
		/// Returns an empty list by default; overrides add their own design-time errors.
		/// </summary>
		public virtual List<System.Activities.Validation.ValidationError> SubValidateInDesigntime(int activityId)
		{
			return new List<System.Activities.Validation.ValidationError>();
		}
		#endregion

		private void CheckAPIErrors(CodeActivityContext context)
		{
			// Each queued API error is recorded as an Error, and the queue is then cleared so the
			// same errors are not reported on the next execution.
			if (ApiErrorCollection.IsEmpty) return;

			var errors = ApiErrorCollection.GetAllErrors();
			foreach (var error in errors)
			{
				this.RecordErrorInfo(context, ErrorLevel.Error, error);
			}
			ApiErrorCollection.Clear();
		}

		protected override void Execute(CodeActivityContext context)
		{
			// Any exception from either branch becomes a single generic error, and the exception
			// itself is not recorded.
			try
			{
				CheckAPIErrors(context);
				SubassemblyRunMode mode = context.GetValue(this.SubassemblyRunMode);
				// Only LayoutMode goes to LayoutExecute; every other mode runs RoadwayExecute.
				if (mode == WorkflowEngine.SubassemblyRunMode.LayoutMode)
				{
					LayoutExecute(context);
				}
				else
				{
					RoadwayExecute(context);
				}
			}
			catch
			{
				this.RecordErrorInfo(context, ErrorLevel.Error, Resource.ErrorHandling_CustomActivity_UnknownError);
			}
		}
		/// <summary>
		/// For geometry-name properties in the designer, the name helper may rewrite the
		/// expression. If it rejects the name, the method returns early: nothing is stored and no
		/// callback runs. Otherwise the value is inserted or replaced, a callback is registered
		/// only the first time, and the stored callback runs on every set, including the
		/// registering call.
		/// </summary>
		public void PropertyCollection_Set(string propertyName, object propertyValue, Action<object> onPropertyChanged = null)
		{
			//fix Name with '.' problem
			if (isNameProperty(propertyName) && ActivityDesigntime.Instance != null)
			{
				//when first add, ActivityId is null
				if (this.ActivityId != null && propertyValue as InArgument<string> != null && ((InArgument<string>)propertyValue).Expression != null)
				{
					if (!ActivityDesigntime.Instance.IsRefreshing)
					{
						var modelItem = FindActivityOnIdHelper.Execute((ActivityId.Expression as Literal<int>).Value);
						if (modelItem != null)
						{
							var helper = new GeometryNameChangedHelper(ActivityDesigntime.Instance.CodePathTree, modelItem, propertyName);
							string nameValue = ((InArgument<string>)propertyValue).Expression.ToString();
							var shouldReplace = helper.VerifyGeometryName(ref nameValue);
							if (shouldReplace)
								((InArgument<string>)propertyValue).Expression = nameValue;
							else
							{
								return;
							}
						}
					}
				}
			}
			if (!_propertyCollection.ContainsKey(propertyName))
			{
				_propertyCollection.Add(propertyName, propertyValue);
			}
			else
			{
				_propertyCollection[propertyName] = propertyValue;
			}
			if (onPropertyChanged != null && !_propertyChangeActions.ContainsKey(propertyName))
			{
				_propertyChangeActions.Add(propertyName, onPropertyChanged);
			}
			//Execute every time the corresponding value ts changed.
			if (_propertyChangeActions.ContainsKey(propertyName))
			{
				_propertyChangeActions[propertyName](propertyValue);
			}
		}



		/// <summary>
		/// The eight property names that go through the geometry-name check in
		/// PropertyCollection_Set.
		/// </summary>
		private bool isNameProperty(string propertyName)
		{
			switch (propertyName)
			{
				case "AutoLinkGeometryName":
				case "EndPointName":
				case "LinkNumber":
				case "LoopNumber":
				case "OffsetNumber":
				case "PointNumber":
				case "ShapeNumber":
				case "StartPointName":
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Returns null for names that have never been set.
		/// </summary>
		public object PropertyCollection_Get(string propertyName)
		{
			//return value if exists.
			//else return null.
			if (_propertyCollection.ContainsKey(propertyName))
			{
				return _propertyCollection[propertyName];
			}
			return null;
		}

		/// <summary>
		/// Has an event-handler signature so it can be attached to events; outside the designer it
		/// does nothing.
		/// </summary>
		public void RefreshPropertyInspector(object sender, EventArgs e)
		{
			if (ActivityDesigntime.Instance != null)
			{
				ActivityDesigntime.Instance.RefreshPropertyGrid();
			}
		}

		/// <summary>
		/// Both point queries return false unless a subclass overrides them.
		/// </summary>
		public virtual bool GeneratesPoint(string pointNumber) => false;

		public virtual bool DependsOnPoint(string pointNumber) => false;

        /// <summary>
        /// Execute chooses which of these two runs, based on the bound run mode.
        /// </summary>
        protected abstract void LayoutExecute(CodeActivityContext context);
        protected abstract void RoadwayExecute(CodeActivityContext context);
    }
}
