/*
 * Builds a link that follows a surface's cross-section between two horizontal offsets, with named
 * and coded start and end points, and adds them to the shared geometry. Roadway mode reads the
 * surface target and negates the offsets for the left side. Offset targets can replace those
 * offsets. It then samples the surface, or takes a single surface point when the offsets coincide,
 * shifts the result by depth and merges the sampled links into one. Layout mode skips the surface
 * and builds a flat link at minus the layout depth. The setters of the three name properties cache
 * the argument they replace, and the change handlers compare against that cache before raising
 * OnGeometryNameChanged.
 */
using System.Activities;
using System.Activities.Presentation.PropertyEditing;
using System.Activities.Validation;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Autodesk.SubassemblyComposer.ActivityLibrary.ActivityDesigner;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
	[Designer(typeof(StripSurfaceDesigner))]
	[StripSurfaceAutoNumbering]
	[System.Drawing.ToolboxBitmap(typeof(StripSurfaceActivity), "Resources.Icons.surface_link_create_toolbox.ico")]
	public class StripSurfaceActivity : SubassemblyActivity
	{
		#region Properties

		#region General

		[CustomCategory(typeof(Resource), "Category_Link", 1), CustomDisplayName(typeof(Resource), "DisplayName_LinkNumber", 1), Editor(typeof(StringTextBox), typeof(PropertyValueEditor))]
		[RequiredArgument, LinkAutoNumbering("StartPointName", "EndPointName")]
		public InArgument<string> LinkNumber
		{
			get
			{
				return PropertyCollection_Get(this.PropertyName(p => p.LinkNumber)) as InArgument<string>;
			}
			set
			{
				// The argument being replaced is cached before the new one is stored, so
				// LinkNumberOnChanged sees a different instance and reports this cached argument
				// as the old value.
				this._linkNumber = (PropertyCollection_Get(this.PropertyName(p => p.LinkNumber)) as InArgument<string>);
				PropertyCollection_Set(this.PropertyName(p => p.LinkNumber), value);
			}
		}
		protected void LinkNumberOnChanged(object value)
		{
			// A null value is ignored, so clearing the number raises no rename and the cache keeps
			// the previous argument; passing the cached instance again is also a no-op.
			if (value == null) return;
			if (value == (object)this._linkNumber) return;
			var oldValue = this._linkNumber;
			this._linkNumber = value as InArgument<string>;
			OnGeometryNameChanged(this.PropertyName(p => p.LinkNumber), oldValue, this._linkNumber);
		}

		[CustomCategory(typeof(Resource), "Category_Link", 1), CustomDisplayName(typeof(Resource), "DisplayName_LinkCodes", 2), Editor(typeof(LinkCodeComboBox), typeof(PropertyValueEditor))]
		[CanReferParameterName, CanReferVariableName, CanReferLinkCodeName]
		public List<InArgument<string>> LinkCodes
		{
			get
			{
				return PropertyCollection_Get(this.PropertyName(p => p.LinkCodes)) as List<InArgument<string>>;
			}
			set
			{
				PropertyCollection_Set(this.PropertyName(p => p.LinkCodes), value);
			}
		}

		[CustomCategory(typeof(Resource), "Category_GeometryProperties", 2), CustomDisplayName(typeof(Resource), "DisplayName_StripSurface_SurfaceTarget", 1), Editor(typeof(TargetComboBox<SurfaceTarget>), typeof(PropertyValueEditor))]
		[RequiredArgument, CanReferParameterName]
		public InArgument<SurfaceTarget> Surface
		{
			get
			{
				return PropertyCollection_Get(this.PropertyName(p => p.Surface)) as InArgument<SurfaceTarget>;
			}
			set
			{
				PropertyCollection_Set(this.PropertyName(p => p.Surface), value);
			}
		}

		[CustomCategory(typeof(Resource), "Category_GeometryProperties", 2), CustomDisplayName(typeof(Resource), "DisplayName_StripSurface_StartOffset", 2)]
		[RequiredArgument, CanReferParameterName, CanReferVariableName]
		public InArgument<double> StartOffset
		{
			get
			{
				return PropertyCollection_Get(this.PropertyName(p => p.StartOffset)) as InArgument<double>;
			}
			set
			{
				PropertyCollection_Set(this.PropertyName(p => p.StartOffset), value);
			}
		}

		[CustomCategory(typeof(Resource), "Category_GeometryProperties", 2), CustomDisplayName(typeof(Resource), "DisplayName_StripSurface_EndOffset", 3)]
		[RequiredArgument, CanReferParameterName, CanReferVariableName]
		public InArgument<double> EndOffset
		{
			get
			{
				return PropertyCollection_Get(this.PropertyName(p => p.EndOffset)) as InArgument<double>;
			}
			set
			{
				PropertyCollection_Set(this.PropertyName(p => p.EndOffset), value);
			}
		}

		[CustomCategory(typeof(Resource), "Category_GeometryProperties", 2), CustomDisplayName(typeof(Resource), "DisplayName_StripSuface_StartOffsetTarget", 4), Editor(typeof(TargetComboBox<OffsetTarget>), typeof(PropertyValueEditor))]
		[CanReferParameterName]
		public InArgument<OffsetTarget> StartOffsetTarget
		{
			get
			{
				return PropertyCollection_Get(this.PropertyName(p => p.StartOffsetTarget)) as InArgument<OffsetTarget>;
			}
			set
			{
				PropertyCollection_Set(this.PropertyName(p => p.StartOffsetTarget), value);
			}
		}

		[CustomCategory(typeof(Resource), "Category_GeometryProperties", 2), CustomDisplayName(typeof(Resource), "DisplayName_StripSuface_EndOffsetTarget", 5), Editor(typeof(TargetComboBox<OffsetTarget>), typeof(PropertyValueEditor))]
		[CanReferParameterName]
		public InArgument<OffsetTarget> EndOffsetTarget
		{
			get
			{
				return PropertyCollection_Get(this.PropertyName(p => p.EndOffsetTarget)) as InArgument<OffsetTarget>;
			}
			set
			{
				PropertyCollection_Set(this.PropertyName(p => p.EndOffsetTarget), value);
			}
		}

		[CustomCategory(typeof(Resource), "Category_GeometryProperties", 2), CustomDisplayName(typeof(Resource), "DisplayName_StripSurface_Depth", 6)]
		[RequiredArgument, CanReferParameterName, CanReferVariableName]
		public InArgument<double> Depth
		{
			get
			{
				return PropertyCollection_Get(this.PropertyName(p => p.Depth)) as InArgument<double>;
			}
			set
			{
				PropertyCollection_Set(this.PropertyName(p => p.Depth), value);
			}
		}

		/// <summary>
		/// Hidden from the property grid; when it is null or its value is not SASide.Left, offsets
		/// keep their sign, and for Left they are negated.
		/// </summary>
		[Browsable(false)]
		public InArgument<int> Side
		{
			get
			{
				return PropertyCollection_Get(this.PropertyName(p => p.Side)) as InArgument<int>;
			}
			set
			{
				PropertyCollection_Set(this.PropertyName(p => p.Side), value);
			}
		}

		#endregion

		#region Points

		[CustomCategory(typeof(Resource), "Category_StripSurface_Points", 3), CustomDisplayName(typeof(Resource), "DisplayName_StripSurface_StartPointName", 1), Editor(typeof(StringTextBox), typeof(PropertyValueEditor))]
		[RequiredArgument, PointAutoNumbering]
		public InArgument<string> StartPointName
		{
			get
			{
				return PropertyCollection_Get(this.PropertyName(p => p.StartPointName)) as InArgument<string>;
			}
			set
			{
				// Same caching as LinkNumber, so StartPointNameOnChanged can report the replaced
				// argument as the old name.
				this.startPointName = this.StartPointName;
				PropertyCollection_Set(this.PropertyName(p => p.StartPointName), value);
			}
		}
		protected void StartPointNameOnChanged(object value)
		{
			if (value == null) return;
			// Reference comparison with the cached argument; only a different instance raises a
			// name change.
			if (value as InArgument<string> == this.startPointName) return;
			var oldValue = this.startPointName;
			this.startPointName = (InArgument<string>)value;
			OnGeometryNameChanged(this.PropertyName(p => p.StartPointName), oldValue, this.startPointName);
		}

		[CustomCategory(typeof(Resource), "Category_StripSurface_Points", 3), CustomDisplayName(typeof(Resource), "DisplayName_StripSurface_StartPointCodes", 2), Editor(typeof(PointCodeComboBox), typeof(PropertyValueEditor))]
		[CanReferParameterName, CanReferVariableName, CanReferPointCodeName]
		public List<InArgument<string>> StartPointCodes
		{
			get
			{
				return PropertyCollection_Get(this.PropertyName(p => p.StartPointCodes)) as List<InArgument<string>>;
			}
			set
			{
				PropertyCollection_Set(this.PropertyName(p => p.StartPointCodes), value);
			}
		}

		[CustomCategory(typeof(Resource), "Category_StripSurface_Points", 3), CustomDisplayName(typeof(Resource), "DisplayName_StripSurface_EndPointName", 3), Editor(typeof(StringTextBox), typeof(PropertyValueEditor))]
		[RequiredArgument, PointAutoNumbering]
		public InArgument<string> EndPointName
		{
			get
			{
				return PropertyCollection_Get(this.PropertyName(p => p.EndPointName)) as InArgument<string>;
			}
			set
			{
				// Caches the replaced argument for EndPointNameOnChanged, in the same way as the
				// start point name.
				this.endPointName = this.EndPointName;
				PropertyCollection_Set(this.PropertyName(p => p.EndPointName), value);
			}
		}
		protected void EndPointNameOnChanged(object value)
		{
			if (value == null) return;
			if (value as InArgument<string> == this.endPointName) return;
			var oldValue = this.endPointName;
			this.endPointName = (InArgument<string>)value;
			OnGeometryNameChanged(this.PropertyName(p => p.EndPointName), oldValue, this.endPointName);
		}

		[CustomCategory(typeof(Resource), "Category_StripSurface_Points", 3), CustomDisplayName(typeof(Resource), "DisplayName_StripSurface_EndPointCodes", 4), Editor(typeof(PointCodeComboBox), typeof(PropertyValueEditor))]
		[CanReferParameterName, CanReferVariableName, CanReferPointCodeName]
		public List<InArgument<string>> EndPointCodes
		{
			get
			{
				return PropertyCollection_Get(this.PropertyName(p => p.EndPointCodes)) as List<InArgument<string>>;
			}
			set
			{
				PropertyCollection_Set(this.PropertyName(p => p.EndPointCodes), value);
			}
		}

		#endregion

		#region For Layout

		[CustomCategory(typeof(Resource), "Category_Misc", 100), CustomDisplayName(typeof(Resource), "DisplayName_StripSurface_DepthForLayoutMode", 2)]
		[RequiredArgument, CanReferParameterName, CanReferVariableName]
		public InArgument<double> DepthForLayoutMode
		{
			get
			{
				return PropertyCollection_Get(this.PropertyName(p => p.DepthForLayoutMode)) as InArgument<double>;
			}
			set
			{
				PropertyCollection_Set(this.PropertyName(p => p.DepthForLayoutMode), value);
			}
		}

		#endregion

		#endregion

		public StripSurfaceActivity()
		{
			// Registers change handlers for the three name properties with null initial values;
			// LinkCodes and the point code lists get no handler.
			this.PropertyCollection_Set(this.PropertyName(p => p.EndPointName), null, EndPointNameOnChanged);
			this.PropertyCollection_Set(this.PropertyName(p => p.LinkNumber), null, LinkNumberOnChanged);
			this.PropertyCollection_Set(this.PropertyName(p => p.StartPointName), null, StartPointNameOnChanged);

			// Depth and the layout depth default to zero, which leaves generated points unshifted.
			this.Depth = 0;
			this.DepthForLayoutMode = 0;
		}

		/// <summary>
		/// Example: StartOffset 2, EndOffset 5, Side Left, DepthForLayoutMode 0.5 gives startX -2
		/// and endX -5, so the link runs from (-2,-0.5) to (-5,-0.5).
		/// </summary>
		protected override void LayoutExecute(CodeActivityContext context)
		{
			// Geometry.
			Geometry geometry = context.GetValue(Geometry);

			// Precalculate parameters.
			int signSide = Side != null && context.GetValue(Side) == (int)SASide.Left ? -1 : +1;
			double startX = context.GetValue(StartOffset) * signSide;
			double endX = context.GetValue(EndOffset) * signSide;
			double _depth = context.GetValue(DepthForLayoutMode);

			// Equal offsets only raise a warning here, and a zero-length link is still produced
			// and stored.
			if (GeometryUtility.FuzzyEqual(startX, endX))
			{
				RecordErrorInfo(context, ErrorLevel.Warning, Resource.ErrorHandling_StripSurface_Degenerated);
			}

			Point startPoint = new Point(startX, -_depth);
			Point endPoint = new Point(endX, -_depth);
			Link link = new Link(startPoint, endPoint);

			// Memo properties.
			SetProductProperties(ref link, context, geometry);
		}

		protected override void RoadwayExecute(CodeActivityContext context)
		{
			// Geometry.
			var geometry = context.GetValue(Geometry);
			var surface = context.GetValue(this.Surface);
			// Without a valid surface an error is recorded and nothing is added to the geometry.
			if (surface == null || !surface.IsValid)
			{
				RecordErrorInfo(context, ErrorLevel.Error, Resource.ErrorHandling_StripSurface_SurfaceNotFound);
				return;
			}

			// Precalculate parameters.
			int signSide = Side != null && context.GetValue(Side) == (int)SASide.Left ? -1 : +1;
			double startX = context.GetValue(StartOffset) * signSide;
			double endX = context.GetValue(EndOffset) * signSide;

			// Map from offset target service.
			TryOffsetTarget(context.GetValue(this.StartOffsetTarget), ref startX, context);
			// Offset targets are applied after the side sign, so a target value replaces the
			// mirrored offset and is not itself negated.
			TryOffsetTarget(context.GetValue(this.EndOffsetTarget), ref endX, context);

			var depth = context.GetValue(Depth);
			Link link;
			// Sample section from surface.
			if (GeometryUtility.FuzzyEqual(startX, endX))
			{
				RecordErrorInfo(context, ErrorLevel.Warning, Resource.ErrorHandling_StripSurface_Degenerated);
				// When both offsets match, for example both 3.0, one surface point at 3.0 is used
				// for both ends instead of sampling a zero-width section.
				link = ProduceDegeneratedGeometry(surface, startX, depth);
			}
			else
			{
				link = ProduceGeometry(context, surface, startX, endX, depth);
			}

			// Null means sampling failed and ProduceGeometry has already recorded the error, so no
			// partial geometry is stored.
			if (link == null) return;

			// memo properties
			SetProductProperties(ref link, context, geometry);
		}

		/// <summary>
		/// Point.Origin.Offset is added because the surface is queried in its own offsets, while
		/// startX is relative to the origin. Both points copy the same coordinates; with a surface
		/// elevation of 10 and a depth of 0.3, both end up at Y 9.7.
		/// </summary>
		private Link ProduceDegeneratedGeometry(SurfaceTarget surface, double duplicatedX, double depth)
		{
			var startPoint = surface.getPointOnOffset(duplicatedX + Point.Origin.Offset);
			var endPoint = new Point(startPoint.X, startPoint.Y);
			if (depth != 0d)
			{
				startPoint.Y -= depth;
				endPoint.Y -= depth;
			}

			return new Link(startPoint, endPoint);
		}

		private Link ProduceGeometry(CodeActivityContext context, SurfaceTarget surface, double startX, double endX, double depth)
		{
			// Both ends are shifted by the origin offset, as in the degenerated case; a null or
			// empty sample list records an error and returns null.
			var links = surface.sampleSection(startX + Point.Origin.Offset, endX + Point.Origin.Offset);
			if (links == null || links.Count == 0)
			{
				RecordErrorInfo(context, ErrorLevel.Error, Resource.ErrorHandling_StripSurface_CantSample);
				return null;
			}

			// Offset duplicated links by depth.
			if (depth != 0)
			{
				// Sampled links are shifted by depth through GeometryUtility only when depth is
				// nonzero.
				GeometryUtility.OffsetLinks(ref links, depth);
			}

			return CombineLinks(links);
		}

		/// <summary>
		/// The link is added to the geometry before its end points are named. Only the first and
		/// last points get ids and codes, so intermediate sample points from a merged link keep
		/// none, though all of them are added.
		/// </summary>
		private void SetProductProperties(ref Link link, CodeActivityContext context, Geometry geometry)
		{
			// Auxiliary creation marks every point of the link, including intermediate ones, as
			// well as the link itself.
			if (IsCreatingAux)
			{
				foreach (var point in link.Points)
				{
					point.IsAuxiliary = true;
				}
			}

			link.ActivityId = context.GetValue(ActivityId);
			link.GeometryId = context.GetValue(LinkNumber);
			link.Codes = GetCodes(context, LinkCodes);
			link.IsAuxiliary = IsCreatingAux;
			// Display names are set only when a design-time instance exists.
			if (ActivityDesigntime.Instance != null)
				link.DisplayName = DisplayName;

			geometry.Links.Add(link);

			// Points
			var st = link.Points.First();
			st.ActivityId = context.GetValue(ActivityId);
			st.GeometryId = context.GetValue(StartPointName);
			st.Codes = GetCodes(context, StartPointCodes);
			if (ActivityDesigntime.Instance != null)
				st.DisplayName = DisplayName;

			var en = link.Points.Last();
			en.ActivityId = context.GetValue(ActivityId);
			en.GeometryId = context.GetValue(EndPointName);
			en.Codes = GetCodes(context, EndPointCodes);
			if (ActivityDesigntime.Instance != null)
				en.DisplayName = DisplayName;

			// Every point of the link is added, not just the two named ends.
			geometry.Points.AddRange(link.Points);
		}

		/// <summary>
		/// Each code list is bound as arguments under its property name before validation, so
		/// validation runs against the bound arguments.
		/// </summary>
		protected override void CacheMetadata(CodeActivityMetadata metadata)
		{
			base.CacheMetadata(metadata);

			this.BindCodeArguments(metadata, this.LinkCodes, this.PropertyName(p => p.LinkCodes));
			this.BindCodeArguments(metadata, this.StartPointCodes, this.PropertyName(p => p.StartPointCodes));
			this.BindCodeArguments(metadata, this.EndPointCodes, this.PropertyName(p => p.EndPointCodes));

			this.ValidateCodeArguments(metadata, this.LinkCodes);
			this.ValidateCodeArguments(metadata, this.StartPointCodes);
			this.ValidateCodeArguments(metadata, this.EndPointCodes);
		}

		/// <summary>
		/// Sets offsetTarget as generation offset if not null.
		/// </summary>
		/// <param name="x">X parameter to get modified.</param>
		/// <param name="context">Context.</param>
		private void TryOffsetTarget(OffsetTarget offsetTarget, ref double x, CodeActivityContext context)
		{
			if (offsetTarget != null && offsetTarget.IsValid)
			{
				try
				{
					// Subtracting the origin offset turns the target's absolute value into the
					// same origin-relative offset that startX and endX use.
					x = offsetTarget.Value - Point.Origin.Offset;
				}
				catch
				{
					// Any exception while reading the value leaves x unchanged and records only a
					// warning.
					RecordErrorInfo(context, ErrorLevel.Warning, Resource.ErrorHandling_CannotGetOffsetFromOffsetTarget);
				}
			}
		}

		/// <summary>
		/// Combine an ordered series of link from left to right into one.
		/// </summary>
		private Link CombineLinks(List<Link> links)
		{
			// A single sampled link is returned as it is. Otherwise consecutive links are assumed
			// to share an endpoint: A(p0,p1), B(p1,p2), C(p2,p3) become one link p0,p1,p2,p3.
			if (links.Count == 1) return links[0];

			var combined = new Link();
			for (int i = 0; i < links.Count; i++)
			{
				var link = links[i];
				if (i == 0)
				{
					combined.Points.Add(link.Points[0]);
					combined.Points.Add(link.Points[1]);
				}
				else
				{
					// Only the second point of each later link is taken; its first point would
					// duplicate the previous link's end.
					combined.Points.Add(link.Points[1]);
				}
			}

			return combined;
		}

		#region Private fields

		/// <summary>
		/// These caches hold the last name arguments the change handlers accepted, which supply the
		/// old value passed to OnGeometryNameChanged.
		/// </summary>
		private InArgument<string> _linkNumber;

		private InArgument<string> startPointName;

		private InArgument<string> endPointName;

		#endregion

		#region SubassemblyActivity Members

		/// <summary>
		/// Returns an empty list, so this activity adds no design-time validation errors of its
		/// own.
		/// </summary>
		public override List<ValidationError> SubValidateInDesigntime(int activityId)
		{
			return new List<ValidationError>();
		}

		#endregion

		#region GeometryGenerationActivity Members

		public override bool GeneratesPoint(string pointNumber)
		{
			try
			{
				// Only literal string names are compared. If the start name matches, the ||
				// returns true without checking the end name.
				return ((((System.Activities.Expressions.Literal<string>)StartPointName.Expression).Value) == pointNumber || ((System.Activities.Expressions.Literal<string>)EndPointName.Expression).Value == pointNumber);
			}
			catch
			{
				// A name that is null or not a literal makes the cast or access throw. The method
				// then returns false, even when the other name would have matched.
				return false;
			}
		}

		#endregion
	}
}
