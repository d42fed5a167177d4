/*
 * Finds the intersection of two named links in the geometry, with each link optionally extended.
 * Execute resolves both links and, for the first one that cannot be found, records an error and
 * returns null. Otherwise it passes both links, their extend flags and the side to
 * GeometryFactory. If more than one intersection results, only the one nearest the first link's
 * start point is returned. The four arguments are kept in the base class's property store and
 * shown in the designer, and this class adds no design-time validation of its own.
 */
using System;
using System.Activities;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using Autodesk.SubassemblyComposer.GeomMath;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    internal class IntersectionTwoLinks : CreationRuleBase, IIntersectionRule
    {
        #region InArguments

        [CustomCategory(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "Category_GeometryProperties2", 3)]
        [CustomDisplayName(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "DisplayName_Link1", 2)]
        [Editor(typeof(LinkComboBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        [RequiredArgument]
        [CanReferGeometryName]
        public InArgument<string> FirstLink1
        {
            // Stored under the property name taken from the lambda; holds the name of the first
            // link, whose start point later decides which intersection is kept.
            get { return GetPropertyValue(ObjectExt.PropertyName<IntersectionTwoLinks, InArgument<string>>(this, (expr) => expr.FirstLink1)) as InArgument<string>; }
            set { SetPropertyValue(ObjectExt.PropertyName<IntersectionTwoLinks, InArgument<string>>(this, (expr) => expr.FirstLink1), value); }
        }

        [CustomCategory(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "Category_GeometryProperties2", 3)]
        [CustomDisplayName(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "DisplayName_Link2", 3)]
        [Editor(typeof(LinkComboBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        [RequiredArgument]
        [CanReferGeometryName]
        public InArgument<string> SecondLink1
        {
            get { return GetPropertyValue(ObjectExt.PropertyName<IntersectionTwoLinks, InArgument<string>>(this, (expr) => expr.SecondLink1)) as InArgument<string>; }
            set { SetPropertyValue(ObjectExt.PropertyName<IntersectionTwoLinks, InArgument<string>>(this, (expr) => expr.SecondLink1), value); }
        }

        [CustomCategory(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "Category_GeometryProperties2", 3)]
        [CustomDisplayName(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "DisplayName_ExtendLink1", 4)]
        [Editor(typeof(InlineCheckBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        public InArgument<bool> ExtendFirstLink1
        {
            get { return GetPropertyValue(ObjectExt.PropertyName<IntersectionTwoLinks, InArgument<bool>>(this, (expr) => expr.ExtendFirstLink1)) as InArgument<bool>; }
            set { SetPropertyValue(ObjectExt.PropertyName<IntersectionTwoLinks, InArgument<bool>>(this, (expr) => expr.ExtendFirstLink1), value); }
        }

        [CustomCategory(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "Category_GeometryProperties2", 3)]
        [CustomDisplayName(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "DisplayName_ExtendLink2", 5)]
        [Editor(typeof(InlineCheckBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        public InArgument<bool> ExtendSecondLink1
        {
            get { return GetPropertyValue(ObjectExt.PropertyName<IntersectionTwoLinks, InArgument<bool>>(this, (expr) => expr.ExtendSecondLink1)) as InArgument<bool>; }
            set { SetPropertyValue(ObjectExt.PropertyName<IntersectionTwoLinks, InArgument<bool>>(this, (expr) => expr.ExtendSecondLink1), value); }
        }

        #endregion


        public IntersectionTwoLinks()
            : base()
        {
            // Both link names default to empty strings and both extend flags to false; Init runs
            // after every argument has a default.
            this.FirstLink1 = new InArgument<string>() { Expression = "" };
            this.SecondLink1 = new InArgument<string>() { Expression = "" };
            this.ExtendFirstLink1 = new InArgument<bool>() { Expression = false };
            this.ExtendSecondLink1 = new InArgument<bool>() { Expression = false };

            this.Init();
        }

        /// <summary>
        /// Returns null after recording an error when either link name cannot be resolved;
        /// otherwise it returns the factory's list when that holds at most one point, or a
        /// single-item list.
        /// </summary>
        public List<Point> Execute(CodeActivityContext context, Geometry geom, int side, IRecordError recordError)
        {
            // The first link is resolved and checked before the second is looked up, so when both
            // are missing only the first error is recorded.
            Link l1 = geom.GetLink(context.GetValue<string>(this.FirstLink1));
            if (null == l1)
            {
                string message = string.Format(Resource.ErrorHandling_IntersectionTwoLinks_FirstLink1, context.GetValue<string>(this.FirstLink1));
                recordError.RecordErrorInfo(context, ErrorLevel.Error, message);
                return null;
            }

            Link l2 = geom.GetLink(context.GetValue<string>(this.SecondLink1));
            if (null == l2)
            {
                string message = string.Format(Resource.ErrorHandling_IntersectionTwoLinks_SecondLink1, context.GetValue<string>(this.SecondLink1));
                recordError.RecordErrorInfo(context, ErrorLevel.Error, message);
                return null;
            }

            // Each extend flag applies only to its own link, so one link can be extended while the
            // other is not.
            bool bExtendL1 = context.GetValue<bool>(this.ExtendFirstLink1);
            bool bExtendL2 = context.GetValue<bool>(this.ExtendSecondLink1);


            // Side is passed straight through to the factory; this rule does no mirroring of its
            // own.
            List<Point> pts = GeometryFactory.LinkIntersection(l1, l2, bExtendL1, bExtendL2, side);
            // Zero or one intersections are returned unchanged, so an empty list rather than null
            // means no intersection was found.
            if (pts.Count <= 1)
                return pts;

            // Distance is measured from the first link's start point, so swapping the first and
            // second links can change which point is kept when several exist.
            Point ptNearest = GeometryFactory.GetNearestIntersection(l1.StartPoint, pts);
            return new List<Point>() { ptNearest };
        }
    }
}
