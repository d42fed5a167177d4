/*
 * Carries the design-time checks that condition and rule classes reach through the
 * IDesigntimeValidate interface. ValidateInDesigntime reports only the loop error when an activity
 * sits inside a loop, and otherwise the implementer's own SubValidateInDesigntime errors. The
 * remaining helpers read the text of argument expressions, check single point and link names
 * against pattern tests and lists of known names, and scan inline Visual Basic expressions for
 * geometry names that appear in neither list. All of them assume the ActivityDesigntime instance
 * exists.
 */
using System;
using System.Activities;
using System.Activities.Expressions;
using System.Activities.Validation;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Microsoft.VisualBasic.Activities;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    /// <summary>
    /// Extension for designtime validation.
    /// </summary>
    static class DesigntimeValidationExtension
    {
        /// <summary>
        /// Validate something in designtime.
        /// </summary>
        /// <param name="activityId">the activity id</param>
        /// <param name="myInterface">interface for designtime validation</param>
        public static List<ValidationError> ValidateInDesigntime(this IDesigntimeValidate myInterface, int activityId)
        {
            List<ValidationError> errors = new List<ValidationError>();

            // The loop check comes first and short-circuits, so an activity in a loop gets exactly
            // one error and none of its own checks.
            var errorForLoop = myInterface.IsInLoop(activityId);

            if (errorForLoop != null)
            {
                errors.Add(errorForLoop);
            }
            else
            {
                // We donot validate the activityInLoop
                errors.AddRange(myInterface.SubValidateInDesigntime(activityId));
            }

            return errors;
        }

        /// <summary>
        /// Check to see if this activity is in loop
        /// </summary>
        public static ValidationError IsInLoop(this IDesigntimeValidate myInterface, int activityId)
        {
            ValidationError validationError = null;
            // Reports the loop only while CodePathTree is null and the id is listed in
            // ActivitiesInLoop; dereferences ActivityDesigntime.Instance without a null check.
            if (ActivityDesigntime.Instance.CodePathTree == null && ActivityDesigntime.Instance.ActivitiesInLoop.Contains(activityId))
            {
                validationError = new ValidationError(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource.Message_Validate_Loop, false, "");
            }

            return validationError;
        }

        /// <summary>
        /// Returns the raw text of an inline Visual Basic expression, the value of a string
        /// literal, ToString for any other expression, or null when the argument was never set.
        /// </summary>
        private static string ExtractStringFromExpression(Activity<string> expression)
        {
            if (expression == null)
            {
                return null;
            }

            var vbv = expression as VisualBasicValue<string>;
            if (vbv != null)
            {
                return vbv.ExpressionText;
            }

            var literal = expression as Literal<string>;
            if (literal != null)
            {
                return literal.Value;
            }

            return expression.ToString();
        }

        /// <summary>
        /// An unset or empty point argument passes. A set name fails unless it matches a regular or
        /// loop-end point pattern and is also an exact, case-sensitive member of validPointNames.
        /// </summary>
        public static bool PointArgumentValidate(this IDesigntimeValidate myInterface, InArgument<string> pointArgument, ObservableCollection<string> validPointNames)
        {
            var pointName = ExtractStringFromExpression(pointArgument?.Expression);
            if (pointName != null && !String.IsNullOrEmpty(pointName))
            {
                if (!(GeometryNamePatterns.IsRegularPointName(pointName) || GeometryNamePatterns.IsLoopEndPointName(pointName))
                    || !validPointNames.Contains(pointName))
                {
                    //Invalid point
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Unlike PointArgumentValidate, an unset or empty link argument fails; a set name must
        /// match the link pattern and appear in validNames.
        /// </summary>
        public static bool LinkArgumentValidate(this IDesigntimeValidate myInterface, InArgument<string> linkArgument, ObservableCollection<string> validNames)
        {
            var linkName = ExtractStringFromExpression(linkArgument?.Expression);

            if (linkName != null && !String.IsNullOrEmpty(linkName))
            {
                if (!GeometryNamePatterns.IsLinkName(linkName) || !validNames.Contains(linkName))
                {
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// validate the geometry name in expression.
        /// Do NOT validate if the expression is not an inline expression.
        /// </summary>
        /// <typeparam name="T">the type of argument</typeparam>
        /// <param name="myInterface">designtimevalidation interface</param>
        /// <param name="argument">InArgument</param>
        /// <param name="validPointNames">valid point names</param>
        /// <param name="validLinkNames">valid link names</param>
        /// <returns>error list</returns>
        public static Collection<string> ValidateGeometryNameInExpression<T>(this IDesigntimeValidate myInterface, InArgument<T> argument,
            Collection<string> validPointNames, Collection<string> validLinkNames)
        {
            // Only inline Visual Basic expressions are scanned; literals, unset arguments and
            // other expression types return an empty collection.
            Collection<string> errorNames = new Collection<string>();

            if (argument != null && argument.Expression != null)
            {
                var vbv = argument.Expression as VisualBasicValue<T>;
                if (vbv != null)
                {
                    // Find if any geometry names are in expression
                    var regrex = System.Text.RegularExpressions.Regex.Match(vbv.ExpressionText, GeometryNamePatterns.GeometryNameInExpressionPattern);
                    // Each regex match is reduced to a bare name. For example, "(p1." loses its
                    // trailing dot and leading parenthesis and becomes "P1", which is then looked
                    // up in upper-cased form.
                    while (regrex.Success)
                    {
                        // Don't match for '('
                        string sName = regrex.Value.TrimEnd('.');
                        sName = sName.TrimStart('(');
                        sName = sName.TrimStart('+');
                        sName = sName.TrimStart('-');
                        sName = sName.TrimStart('*');
                        sName = sName.TrimStart('/');
                        sName = sName.ToUpper();

                        // A name is reported only when it is in neither list, and a null list
                        // suppresses the report. A name that matches several times is reported
                        // once per match.
                        if (validPointNames != null && !validPointNames.Contains(sName))
                        {
                            if (validLinkNames != null && !validLinkNames.Contains(sName))
                            {
                                // this is error
                                errorNames.Add(sName);
                            }
                        }

                        regrex = regrex.NextMatch();
                    }
                }
            }

            return errorNames;
        }
    }
}
