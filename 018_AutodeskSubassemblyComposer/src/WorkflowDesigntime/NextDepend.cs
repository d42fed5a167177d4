/*
 * Fills in arguments of a point, aux point, link or aux link activity when a flowchart connection
 * is drawn to it from a point or aux point. It handles only a Next property found in the
 * designer's cached set, removing it first so each connection is processed once. Between two point
 * activities, it copies the source's PointNumber into an empty FromPoint and sets AutoLink.
 * Towards a link or aux link, it fills an empty StartPoint and EndPoint from the source's
 * FromPoint and PointNumber.
 */
using System;
using System.Activities;
using System.Activities.Presentation.Model;
using System.Text.RegularExpressions;
using Autodesk.SubassemblyComposer.ActivityLibrary;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// Next Depend:
    /// Create Point Activity connect to another Create Point Activity, automatically fill the fromPoint argument
    /// </summary>
    internal class NextDepend : ArgumentDependenceAttribute
    {
        public override void Execute(ActivityDesigntime designTime, ModelProperty modelProperty)
        {
            if (null != ActivityDesigntime.Instance && ActivityDesigntime.Instance.CachedAutoLinkModelProperty.Contains(modelProperty))
            {
                ActivityDesigntime.Instance.CachedAutoLinkModelProperty.Remove(modelProperty);
                // Only a Next edge between two FlowStep nodes qualifies; the activities themselves
                // are read from each step's Action.
                if (modelProperty.Name.Equals("Next")
                    && null != modelProperty.Value
                    && modelProperty.Parent.ItemType == typeof(System.Activities.Statements.FlowStep)
                    && modelProperty.Value.ItemType == typeof(System.Activities.Statements.FlowStep))
                {
                    ModelItem sourceModelItem = modelProperty.Parent.Properties["Action"].Value;
                    ModelItem targetModelItem = modelProperty.Value.Properties["Action"].Value;

                    if ((sourceModelItem.ItemType == typeof(CreatePoint) || sourceModelItem.ItemType == typeof(CreateAuxPoint))
                        && (targetModelItem.ItemType == typeof(CreatePoint) || targetModelItem.ItemType == typeof(CreateAuxPoint))
                        )
                    {
                        string fromPoint = ActivityHelpers.GetStringPropertyValue(sourceModelItem, "PointNumber");
                        ModelProperty fromPointModelProperty = targetModelItem.Properties["FromPoint"];
                        if (null != fromPointModelProperty && null == fromPointModelProperty.Value)
                        {
                            // An existing FromPoint is never overwritten, and an empty source
                            // point number leaves FromPoint null.
                            if (!string.IsNullOrEmpty(fromPoint)) // fromPoint in target activity is null, was defaultvalue
                            {
                                fromPointModelProperty.SetValue(new InArgument<string>(fromPoint));
                            }
                        }

                        // AutoLink is true for every pairing except an aux point followed by a
                        // point. It is written whether or not FromPoint was filled, replacing any
                        // earlier value.
                        bool autoLink = !(sourceModelItem.ItemType == typeof(CreateAuxPoint) && targetModelItem.ItemType == typeof(CreatePoint));

                        ModelProperty autoLinkModelProperty = targetModelItem.Properties["AutoLink"];
                        if (null != autoLinkModelProperty)
                        {
                            autoLinkModelProperty.SetValue(new InArgument<bool>(autoLink));
                        }
                    }
                    else if ((sourceModelItem.ItemType == typeof(CreatePoint) || sourceModelItem.ItemType == typeof(CreateAuxPoint)) && targetModelItem.ItemType == typeof(CreateAuxLink))
                    {// automatically fill startPoint according to sourceModelItem's FromPoint
                        // Both names come from the source: its FromPoint becomes the link start
                        // and its own PointNumber the end. For example, a source with FromPoint P1
                        // and PointNumber P2 gives a link from P1 to P2.
                        string sourcePointNumber = ActivityHelpers.GetStringPropertyValue(sourceModelItem, "FromPoint");
                        string targetPointNumber = ActivityHelpers.GetStringPropertyValue(sourceModelItem, "PointNumber");
                        SetStartAndEndPointName(sourcePointNumber, targetPointNumber, targetModelItem);
                    }
                    else if (sourceModelItem.ItemType == typeof(CreatePoint) && targetModelItem.ItemType == typeof(CreateLink))
                    {// automatically fill startPoint according to sourceModelItem's FromPoint
                        string sourcePointNumber = ActivityHelpers.GetStringPropertyValue(sourceModelItem, "FromPoint");
                        string targetPointNumber = ActivityHelpers.GetStringPropertyValue(sourceModelItem, "PointNumber");
                        if (!string.IsNullOrEmpty(sourcePointNumber)
                            && Regex.Match(sourcePointNumber, new PointAutoNumberingAttribute().IDPattern).Success)
                            SetStartAndEndPointName(sourcePointNumber, targetPointNumber, targetModelItem);
                    }
                }
            }
        }

        // Set start and end point name for new created CreateAuxLink or CreateLink element
        private void SetStartAndEndPointName(string startPointName, string endPointName, ModelItem modelItem)
        {
            ModelProperty startModelProperty = modelItem.Properties["StartPoint"];
            // Each end is written only while it is still null and the name is non-empty, so values
            // the user already set survive.
            if (null != startModelProperty && null == startModelProperty.Value)
            {
                if (!string.IsNullOrEmpty(startPointName)) // fromPoint in target activity is null, was defaultvalue
                {
                    startModelProperty.SetValue(new InArgument<string>(startPointName));
                }
            }
            ModelProperty endModelProperty = modelItem.Properties["EndPoint"];
            if (null != endModelProperty && null == endModelProperty.Value)
            {
                if (!string.IsNullOrEmpty(endPointName)) // create CreateAuxPoint or CreatePoint already create endpoint name
                {
                    endModelProperty.SetValue(new InArgument<string>(endPointName));
                }
            }
        }
    }
}
