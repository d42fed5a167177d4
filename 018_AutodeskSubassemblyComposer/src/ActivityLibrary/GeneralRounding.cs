/*
 * Rounds the corner where a line from a point off a surface meets that surface. Execute samples
 * the surface from the on-surface point, over a distance of RoundParameter, heading away from the
 * off-surface point. It then asks the subclass's GetRoundingCurve for the curve points and returns
 * them as a Link, with the curve status in the ref result. The subclasses differ only in which
 * GeometryUtility curve they build.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System;
using System.Activities;
using System.Activities.Validation;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    internal abstract class GeneralRounding : CreationRuleBase, IDaylightRoundRule
    {
        /// <summary>
        /// Subclasses fill curveRet with the curve points around cornerPt between pt1 and pt2; an
        /// empty or null list makes Execute return null.
        /// </summary>
        protected abstract GeometryUtility.RoundResult GetRoundingCurve(Point cornerPt, Point pt1, Point pt2, bool roundByLenth, double roundParam, int sampleCount, ref List<Point> curveRet);

        /// <summary>
        /// Chooses how RoundParameter is read; only ByLength sets the length flag passed to
        /// GetRoundingCurve, and every other value is treated as non-length.
        /// </summary>
        [RequiredArgument]
        [System.ComponentModel.Editor(typeof(RoundByCombobox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        [CustomCategory(typeof(Resources.Resource), "Category_GeometryType", 2)]
        [CustomDisplayName(typeof(Resources.Resource), "DisplayName_DaylightRound_RoundBy", 2)]
        public InArgument<RoundByEnum> RoundBy
        {
            get { return GetPropertyValue(this.PropertyName(p => p.RoundBy)) as InArgument<RoundByEnum>; }
            set { SetPropertyValue(this.PropertyName(p => p.RoundBy), value); }
        }

        /// <summary>
        /// Besides shaping the curve, this distance also sets how far along the surface Execute
        /// samples.
        /// </summary>
        [CustomCategory(typeof(Resources.Resource), "Category_GeometryType", 2)]
        [CustomDisplayName(typeof(Resources.Resource), "DisplayName_DaylightRound_RoundParameter", 3)]
        [RequiredArgument]
        [CanReferParameterName]
        [CanReferVariableName]
        public InArgument<double> RoundParameter
        {
            get { return GetPropertyValue(this.PropertyName(p => p.RoundParameter)) as InArgument<double>; }
            set { SetPropertyValue(this.PropertyName(p => p.RoundParameter), value); }
        }

        protected GeneralRounding()
            : base()
        {
            RoundBy = new InArgument<RoundByEnum>() { Expression = RoundByEnum.ByRadius };
            RoundParameter = new InArgument<double>() { Expression = 3.0 };
            Init();
        }

        public Link Execute(CodeActivityContext context, Point ptOutSurface, Point ptOnSurface, SurfaceTarget surface, int sampleCount, ref GeometryUtility.RoundResult result)
        {
            // All three inputs are required; a missing one throws instead of recording an error.
            if (ptOutSurface == null || ptOnSurface == null || surface == null)
            {
                throw new ArgumentNullException();
            }

            RoundByEnum roundBy = context.GetValue(RoundBy);
            double roundParam = context.GetValue(RoundParameter);

            // Sampling runs from the on-surface point away from the off-surface point: with
            // offsets 2 and 5 and a parameter of 3, the sign is 1 and the section spans 5 to 8;
            // with offsets 8 and 5 it spans 5 to 2.
            double guessStationSign = (ptOutSurface.Offset < ptOnSurface.Offset) ? 1.0 : -1.0;
            var secTopSectionLst = surface.sampleSection(ptOnSurface.Offset, ptOnSurface.Offset + guessStationSign * roundParam);

            // No sampled section means no curve, and result is left unchanged.
            if (null == secTopSectionLst || 0 == secTopSectionLst.Count)
            {
                return null;
            }

            bool roundByLenth = (RoundByEnum.ByLength == roundBy);
            List<Point> anlist = new List<Point>();
            // The second point of the first sampled section is the neighbour on the surface side
            // of the corner.
            result = GetRoundingCurve(ptOnSurface, ptOutSurface, secTopSectionLst[0].Points[1], roundByLenth, roundParam, sampleCount, ref anlist);


            if (null == anlist || 0 == anlist.Count)
            {
                return null;
            }

            var curveLink = new Link();
            curveLink.Points.AddRange(anlist);
            return curveLink;
        }

        public override List<ValidationError> DesigntimeValidation(IDesigntimeValidate validate, ObservableCollection<string> validPointNames, ObservableCollection<string> validLinkNames)
        {
            var errors = new List<ValidationError>();

            // Each missing argument yields its own error keyed by the property name; only
            // RoundParameter's expression is then checked for geometry names.
            if (RoundBy == null || RoundBy.Expression == null)
            {
                string error = string.Format(Resources.Resource.Message_Validate_NotSupplied, "RoundBy");
                errors.Add(new ValidationError(error, false, "RoundBy"));
            }

            if (RoundParameter == null || RoundParameter.Expression == null)
            {
                string error = string.Format(Resources.Resource.Message_Validate_NotSupplied, "RoundParameter");
                errors.Add(new ValidationError(error, false, "RoundParameter"));
            }

            Collection<string> pts = null, lnks = null;
            geometryNamesUppCase(validPointNames, validLinkNames, ref pts, ref lnks);
            validateGeometryNameInExpression(validate, pts, lnks, RoundParameter, Resources.Resource.DisplayName_DaylightRound_RoundParameter, errors);

            return errors;
        }

    }
}
