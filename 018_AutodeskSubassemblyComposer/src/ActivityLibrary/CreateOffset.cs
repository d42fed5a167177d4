using System;
using System.Activities;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.GeomMath;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Microsoft.VisualBasic.Activities;
using System.Activities.Expressions;
using System.Activities.Presentation.Model;
using System.Activities.Statements;
using System.Activities.Validation;
using System.Collections.ObjectModel;
using System.Activities.Presentation.PropertyEditing;
using System.ComponentModel.Design;
using Point = Autodesk.SubassemblyComposer.WorkflowEngine.Point;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    /// <summary>
    /// Shown with the sequence designer, so the generated CreatePoint and CreateLink children
    /// appear as the steps held in Activities.
    /// </summary>
    [ToolboxBitmap(typeof(CreateOffset), @"Resources.Icons.offset_create_toolbox.ico")]
    [Designer("System.Activities.Core.Presentation.SequenceDesigner, System.Activities.Core.Presentation, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35")]
    [CreateOffsetAutoNumbering]
    public class CreateOffset : SubassemblyActivity
    {
        /// <summary>
        /// Property name attached to the validation error that ConstructTempOffset returns when a
        /// listed link cannot be resolved, so the error is tied to the Links property.
        /// </summary>
        public const string c_Links = "Links";
        /// <summary>
        /// Separator between link names in the literal Links text; ComponentNames splits on it, so
        /// "L1,L2" becomes the two names L1 and L2.
        /// </summary>
        public const char linksSeparator = ',';
        /// <summary>
        /// Holds the generated child activities; Activities exposes its collection, and validation
        /// and InternalExecute walk that collection to find each point's and link's settings.
        /// </summary>
        public Sequence innerSequence = new Sequence();
        /// <summary>
        /// Source links for design-time validation: SubValidateInDesigntime reports an error when
        /// two or more of them cannot be ordered by SortLinks into a single open chain or closed
        /// loop.
        /// </summary>
        public List<Link> linksToOffset = new List<Link>();
        /// <summary>
        /// Output list that ComputeOffset clears and fills when passed as its offsetLinks argument;
        /// CreateOffsetActivities turns each entry into a CreateLink child after the application
        /// callback has run.
        /// </summary>
        public List<Link> offsetLinks = new List<Link>();
        /// <summary>
        /// Output points matching offsetLinks; when ComputeOffset fills both, every link is built
        /// from these same point objects, and CreateOffsetActivities turns each entry into a
        /// CreatePoint child named by its GeometryId.
        /// </summary>
        public List<Point> offsetPoints = new List<Point>();

        /// <summary>
        /// Last OffsetNumber argument seen by OffsetNumberOnChanged; it is the old value handed to
        /// OnGeometryNameChanged when a different argument arrives.
        /// </summary>
        private InArgument<string> _offsetNumber;

        /// <summary>
        /// Passes OffsetNumberOnChanged to the property collection together with the OffsetNumber
        /// entry, as the callback for changes to that entry.
        /// </summary>
        public CreateOffset()
        {
            PropertyCollection_Set(this.PropertyName(p => p.OffsetNumber), _offsetNumber, (value) => OffsetNumberOnChanged(value));
        }

        #region Properties

        /// <summary>
        /// Name of the offset itself; InternalExecute copies its value into the Offset's
        /// GeometryId. Its presence also gates regeneration: the Links and OffsetDistance setters
        /// rebuild the children only while it is non-null.
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_Offset", 1)]
        [CustomDisplayName(typeof(Resource), "DisplayName_OffsetNumber", 1)]
        [Editor(typeof(StringTextBox), typeof(PropertyValueEditor))]
        [RequiredArgument]
        [OffsetAutoNumbering]
        public InArgument<string> OffsetNumber
        {
            get
            {
                return PropertyCollection_Get(this.PropertyName(p => p.OffsetNumber)) as InArgument<string>;
            }
            set
            {
                _offsetNumber = OffsetNumber;
                PropertyCollection_Set(this.PropertyName(p => p.OffsetNumber), value);
            }
        }

        /// <summary>
        /// Returns the inner sequence's own collection, not a copy, so adding to it or clearing it
        /// changes the children that validation and execution iterate.
        /// </summary>
        [Browsable(false)]
        public Collection<Activity> Activities => innerSequence.Activities;

        /// <summary>
        /// Ignores null and the argument already stored. Otherwise it keeps the previous argument
        /// as oldValue before overwriting _offsetNumber, and reports the property name with old and
        /// new arguments to OnGeometryNameChanged.
        /// </summary>
        protected void OffsetNumberOnChanged(object value)
        {
            if (value == null)
            {
                return;
            }
            if (value as InArgument<string> == _offsetNumber)
            {
                return;
            }
            var oldValue = _offsetNumber;

            _offsetNumber = value as InArgument<string>;
            OnGeometryNameChanged(this.PropertyName(p => p.OffsetNumber), oldValue, _offsetNumber);
        }

        /// <summary>
        /// Codes for the offset, each an argument that may be a literal or an expression naming a
        /// parameter, variable or link code; CacheMetadata binds them and InternalExecute evaluates
        /// them through GetCodes.
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_Offset", 1)]
        [CustomDisplayName(typeof(Resource), "DisplayName_OffsetCodes", 2)]
        [Editor(typeof(LinkCodeComboBox), typeof(PropertyValueEditor))]
        [CanReferParameterName]
        [CanReferVariableName]
        [CanReferLinkCodeName]
        public List<InArgument<string>> OffsetCodes
        {
            set
            {
                PropertyCollection_Set(this.PropertyName(p => p.OffsetCodes), value);
            }
            get
            {
                return PropertyCollection_Get(this.PropertyName(p => p.OffsetCodes)) as List<InArgument<string>>;
            }
        }

        /// <summary>
        /// Signed offset distance. ComputeOffset moves a point p by d·(y2−y1, x1−x2)/length, the
        /// right-hand normal of the travel direction, so the sign picks the side. Setting the
        /// distance rebuilds the child activities when OffsetNumber is present.
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_Offset", 1)]
        [CustomDisplayName(typeof(Resource), "DisplayName_OffsetDistance", 3)]
        [Editor(typeof(DoubleTextBox), typeof(PropertyValueEditor))]
        [RequiredArgument]
        [CanReferParameterName]
        [CanReferVariableName]
        public InArgument<double> OffsetDistance
        {
            set
            {
                PropertyCollection_Set(this.PropertyName(p => p.OffsetDistance), value);

                // Regeneration waits until OffsetNumber exists; CreateOffsetActivities itself
                // still returns early while Links is unset.
                if (OffsetNumber != null)
                {
                    CreateOffsetActivities();
                }
            }
            get
            {
                return PropertyCollection_Get(this.PropertyName(p => p.OffsetDistance)) as InArgument<double>;
            }
        }

        /// <summary>
        /// Comma-separated link names held as one string argument; only a literal value can be
        /// split by ComponentNames. Setting it rebuilds the children under the same OffsetNumber
        /// condition as OffsetDistance.
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_Source_Geometry", 2)]
        [CustomDisplayName(typeof(Resource), "DisplayName_Links_to_Offset", 1)]
        [Editor(typeof(InlineOffsetLinksUserCtrl), typeof(PropertyValueEditor))]
        [RequiredArgument]
        [CanReferGeometryName]
        public InArgument<string> Links
        {
            get
            {
                return PropertyCollection_Get(this.PropertyName(p => p.Links)) as InArgument<string>;
            }
            set
            {
                PropertyCollection_Set(this.PropertyName(p => p.Links), value);
                if (OffsetNumber != null)
                {
                    CreateOffsetActivities();
                }
            }
        }

        /// <summary>
        /// Link names parsed from a literal Links value, or null when Links is unset or holds an
        /// expression. String.Split keeps empty pieces, so "L1,,L2" yields three entries with an
        /// empty middle one; ConstructTempOffset skips such empty names.
        /// </summary>
        [Browsable(false)]
        public List<string> ComponentNames
        {
            get
            {
                if (Links != null && Links.Expression is Literal<string>)
                {
                    return new List<string>(((Links.Expression as Literal<string>).Value).Split(linksSeparator));

                }

                return null;
            }
        }

        /// <summary>
        /// Cached result links read by InternalExecute. CreateOffsetActivities assigns the
        /// offsetLinks list itself, so both names refer to one list object and clearing either
        /// clears both.
        /// </summary>
        [Browsable(false)]
        public List<Link> _offsetLinks { get; set; }

        /// <summary>
        /// Cached result points read by InternalExecute; it shares one list object with
        /// offsetPoints, just as _offsetLinks does with offsetLinks.
        /// </summary>
        [Browsable(false)]
        public List<Point> _offsetPoints { get; set; }

        /// <summary>
        /// Set on entry to ComputeOffset and cleared when that method reaches its final statement.
        /// </summary>
        public bool InCreate = false;

        #endregion

        #region Methods

        /// <summary>
        /// Fills offsetLinks and offsetPoints with the offset of links. Both outputs are cleared
        /// first, so a repeated call replaces the previous result and an empty input leaves them
        /// empty. One link is offset directly. Two or more are ordered by SortLinks and handled as
        /// a closed loop or an open chain; a set that is neither leaves the outputs empty. Inside
        /// this method the parameter OffsetDistance hides the property of the same name.
        /// </summary>
        public void ComputeOffset(List<Link> links, double OffsetDistance, List<Link> offsetLinks, List<Point> offsetPoints)
        {
            InCreate = true;

            offsetLinks.Clear();
            offsetPoints.Clear();
            if (links.Count == 0)
            {
                return;
            }

            // Single link: the ends are first put into a fixed order, lower Y first and, for a
            // horizontal link, larger X first, so the side chosen by the sign of the distance does
            // not depend on the order in which the link stores its ends.
            if (links.Count == 1)
            {
                var oldOffsetPt = links[0].StartPoint;
                var oldEndPt = links[0].EndPoint;

                if (oldOffsetPt.Y > oldEndPt.Y)
                {
                    var tempPt = oldOffsetPt;
                    oldOffsetPt = oldEndPt;
                    oldEndPt = tempPt;
                }

                // Tie on Y: swap so the start has the larger X. Example: (0,0)-(10,0) becomes
                // start (10,0), end (0,0).
                if (oldOffsetPt.Y == oldEndPt.Y && oldOffsetPt.X < oldEndPt.X)
                {
                    var tempPt = oldOffsetPt;
                    oldOffsetPt = oldEndPt;
                    oldEndPt = tempPt;
                }

                double x1 = oldOffsetPt.X;
                double y1 = oldOffsetPt.Y;
                double x2 = oldEndPt.X;
                double y2 = oldEndPt.Y;

                // Both ends move by d·(y2−y1, x1−x2)/length. Example: start (10,0), end (0,0), d =
                // 2 gives an X shift of 2·0/10 = 0 and a Y shift of 2·10/10 = 2, so the new link
                // runs (10,2)-(0,2). A vertical link (0,0)-(0,10) keeps its order and moves to x =
                // d. A zero-length link makes the divisor 0 and the coordinates NaN.
                var newOffsetPt =
                    new Point
                        (x1
                            + (OffsetDistance * (y2 - y1) /
                              Math.Sqrt(Math.Pow((y2 - y1), 2) + Math.Pow((x2 - x1), 2))),
                            y1
                            + (OffsetDistance * (x1 - x2) /
                               Math.Sqrt(Math.Pow((y2 - y1), 2) + Math.Pow((x2 - x1), 2)))
                        );

                var newEndPt =
                    new Point
                        (x2
                            + (OffsetDistance * (y2 - y1) /
                    Math.Sqrt(Math.Pow((y2 - y1), 2) + Math.Pow((x2 - x1), 2))),
                            y2
                            + (OffsetDistance * (x1 - x2) /
                    Math.Sqrt(Math.Pow((y2 - y1), 2) + Math.Pow((x2 - x1), 2)))
                        );

                // Ids are drawn from AutoNumberEngine in a fixed order: start point, end point,
                // then link. Each point gets a "P" prefix and the link an "L" prefix on its
                // number, and the same text serves as both DisplayName and GeometryId.
                var offsetLink = new Link(newOffsetPt, newEndPt);
                newOffsetPt.ActivityId = AutoNumberEngine.NextActivityId;
                newOffsetPt.DisplayName = newOffsetPt.GeometryId = "P" + AutoNumberEngine.NextGeometryNumber(typeof(PointAutoNumberingAttribute));
                newEndPt.ActivityId = AutoNumberEngine.NextActivityId;
                newEndPt.DisplayName = newEndPt.GeometryId = "P" + AutoNumberEngine.NextGeometryNumber(typeof(PointAutoNumberingAttribute));
                offsetPoints.Add(newOffsetPt);
                offsetPoints.Add(newEndPt);

                offsetLink.ActivityId = AutoNumberEngine.NextActivityId;
                offsetLink.DisplayName = offsetLink.GeometryId = "L" + AutoNumberEngine.NextGeometryNumber(typeof(LinkAutoNumberingAttribute));
                offsetLinks.Add(offsetLink);
            }
            else
            {
                // SortLinks does not reset the flags on entry, so they start false here. Its
                // return value is ignored; the two flags alone pick the branch below.
                var sortedLinks = new List<Link>(links.Count);
                var ploy = false;
                var polygon = false;
                SortLinks(links, sortedLinks, ref ploy, ref polygon);
                // Closed loop: a first pass finds the turning direction, and a second pass offsets
                // each link and joins consecutive offset lines at their intersections.
                if (polygon)
                {
                    //The links form a closed polygon.

                    Point firstPt = null;
                    Point lastPt = null;
                    // Running sum of signed turning angles over every vertex of the loop; its sign
                    // gives the loop's direction.
                    double total = 0;
                    //To get the direction of the polygon. use the sum of exterior angle.
                    for (int i = 0; i < sortedLinks.Count; i++)
                    {
                        // Pairs link i with the following link, wrapping from the last link back
                        // to the first so the closing vertex is counted too.
                        var formerLinkStart = sortedLinks[i].StartPoint;
                        var formerLinkEnd = sortedLinks[i].EndPoint;
                        Point laterLinkStart = null;
                        Point laterLinkEnd = null;
                        if (i < sortedLinks.Count - 1)
                        {
                            laterLinkStart = sortedLinks[i + 1].StartPoint;
                            laterLinkEnd = sortedLinks[i + 1].EndPoint;
                        }
                        else if (i == sortedLinks.Count - 1)
                        {
                            laterLinkStart = sortedLinks[0].StartPoint;
                            laterLinkEnd = sortedLinks[0].EndPoint;
                        }

                        //Swap the end point of formerLink to the second point of formerLink.
                        if (formerLinkStart == laterLinkStart)
                        {
                            var tempPt = formerLinkStart;
                            formerLinkStart = formerLinkEnd;
                            formerLinkEnd = tempPt;
                        }
                        // After these swaps formerLinkEnd is the vertex the two links share and
                        // laterLinkEnd is the far end of the following link, whichever way each
                        // link stores its ends; the comparisons use the Point == operator.
                        if (formerLinkStart == laterLinkEnd)
                        {
                            Point tempPt;
                            tempPt = formerLinkStart;
                            formerLinkStart = formerLinkEnd;
                            formerLinkEnd = tempPt;
                            tempPt = laterLinkStart;
                            laterLinkStart = laterLinkEnd;
                            laterLinkEnd = tempPt;
                        }
                        if (formerLinkEnd == laterLinkEnd)
                        {
                            var tempPt = laterLinkStart;
                            laterLinkStart = laterLinkEnd;
                            laterLinkEnd = tempPt;
                        }

                        double x1 = formerLinkStart.X;
                        double y1 = formerLinkStart.Y;
                        double x2 = formerLinkEnd.X;
                        double y2 = formerLinkEnd.Y;
                        double x3 = laterLinkEnd.X;
                        double y3 = laterLinkEnd.Y;
                        {
                            // f is the direction of the first link into the shared vertex, and l
                            // the direction out of it along the following link.
                            double fx = x2 - x1;
                            double fy = y2 - y1;
                            double lx = x3 - x2;
                            double ly = y3 - y2;

                            double product = 0;
                            // Dividing the cross and dot products by the product of the two
                            // lengths gives the sine and cosine of the turn at the vertex.
                            double norm = (Math.Sqrt(Math.Pow(fx, 2) + Math.Pow(fy, 2)) * Math.Sqrt(Math.Pow(lx, 2) + Math.Pow(ly, 2)));
                            double vectorProduct = ((fx * ly) - (lx * fy)) / norm;
                            double dotProduct = ((fx * lx) + (fy * ly)) / norm;
                            // Asin alone covers only −π/2..π/2, so a turn with negative cosine is
                            // mirrored: π − asin for left turns and −π − asin for right turns,
                            // giving the full signed angle. Example: going (0,0)→(1,0)→(1,1) gives
                            // f = (1,0), l = (0,1), cross 1 and dot 0, so the turn is π/2.
                            if (dotProduct >= 0)
                            { product = Math.Asin(vectorProduct); }
                            else if (vectorProduct >= 0)
                            {
                                product = Math.PI - Math.Asin(vectorProduct);
                            }
                            else
                            {
                                product = -Math.PI - Math.Asin(vectorProduct);
                            }
                            total += product;

                        }
                    }

                    // A counterclockwise loop sums to +2π and a clockwise one to −2π, so reversing
                    // a clockwise list makes every loop run counterclockwise. With the right-hand
                    // offset normal, this puts positive distances outside the loop and negative
                    // ones inside.
                    if (total < 0) sortedLinks.Reverse();

                    // Second pass over the counterclockwise order: each vertex of the result is
                    // where the offset line of link i meets the offset line of the following link.
                    for (int i = 0; i < sortedLinks.Count; i++)
                    {
                        var oldLinkStart = sortedLinks[i].StartPoint;
                        var oldLinkEnd = sortedLinks[i].EndPoint;
                        Point nextOldLinkStart=null;
                        Point nextOldLinkEnd=null;
                        if (i < sortedLinks.Count - 1)
                        {
                            nextOldLinkStart = sortedLinks[i + 1].StartPoint;
                            nextOldLinkEnd = sortedLinks[i + 1].EndPoint;
                        }
                        else if (i == sortedLinks.Count - 1)
                        {
                            nextOldLinkStart = sortedLinks[0].StartPoint;
                            nextOldLinkEnd = sortedLinks[0].EndPoint;
                        }
                        //Swap the start point of oldLink to the first point of oldLink.
                        if(oldLinkStart == nextOldLinkStart)
                        {
                            var tempPt = oldLinkStart;
                            oldLinkStart = oldLinkEnd;
                            oldLinkEnd = tempPt;
                        }
                        // Same reorientation as in the direction pass: oldLinkEnd becomes the
                        // shared vertex and nextOldLinkEnd the far end of the following link.
                        if (oldLinkStart == nextOldLinkEnd)
                        {
                            Point tempPt;
                            tempPt = oldLinkStart;
                            oldLinkStart = oldLinkEnd;
                            oldLinkEnd = tempPt;
                            tempPt = nextOldLinkStart;
                            nextOldLinkStart = nextOldLinkEnd;
                            nextOldLinkEnd = tempPt;
                        }
                        //Swap the end point of nextOldLink to the second point of nextOldLink.
                        if (oldLinkEnd == nextOldLinkEnd)
                        {
                            var tempPt = nextOldLinkStart;
                            nextOldLinkStart = nextOldLinkEnd;
                            nextOldLinkEnd = tempPt;
                        }

                        double x1 = oldLinkStart.X;
                        double y1 = oldLinkStart.Y;
                        double x2 = oldLinkEnd.X;
                        double y2 = oldLinkEnd.Y;
                        double x3 = nextOldLinkEnd.X;
                        double y3 = nextOldLinkEnd.Y;
                        
                        // For the first link, lastPt starts as the offset of its free start point,
                        // giving a second point on that link's offset line. Later iterations reuse
                        // the previous intersection, which lies on the same line.
                        if (i == 0)
                        {
                            lastPt = new Point(x1 +
                                            (OffsetDistance * (y2 - y1) /
                                            Math.Sqrt(Math.Pow((y2 - y1), 2) + Math.Pow((x2 - x1), 2))),
                                                y1 +
                                            (OffsetDistance * (x1 - x2) /
                                            Math.Sqrt(Math.Pow((y2 - y1), 2) + Math.Pow((x2 - x1), 2)))
                                    );
                        }

                        // newStartPt is the shared vertex moved along the normal of link i.
                        // newNextOldLinkStart and newNextOldLinkEnd are the shared vertex and the
                        // far end moved along the normal of the following link, so the two pairs
                        // define the two offset lines.
                        var newStartPt =
                            new Point
                                (x2 +
                                (OffsetDistance * (y2 - y1) /
                                Math.Sqrt(Math.Pow((y2 - y1), 2) + Math.Pow((x2 - x1), 2))),
                                    y2 +
                                (OffsetDistance * (x1 - x2) /
                                Math.Sqrt(Math.Pow((y2 - y1), 2) + Math.Pow((x2 - x1), 2)))
                                );

                        var newNextOldLinkStart =
                            new Point
                                (x2 +
                                (OffsetDistance * (y3 - y2) /
                                Math.Sqrt(Math.Pow((y3 - y2), 2) + Math.Pow((x3 - x2), 2))),
                                    y2 +
                                (OffsetDistance * (x2 - x3) /
                                Math.Sqrt(Math.Pow((y3 - y2), 2) + Math.Pow((x3 - x2), 2)))
                                );

                        var newNextOldLinkEnd =
                            new Point
                                (x3 +
                                (OffsetDistance * (y3 - y2) /
                                Math.Sqrt(Math.Pow((y3 - y2), 2) + Math.Pow((x3 - x2), 2))),
                                    y3 +
                                (OffsetDistance * (x2 - x3) /
                                Math.Sqrt(Math.Pow((y3 - y2), 2) + Math.Pow((x3 - x2), 2)))
                                );

                        // Intersection of the two offset lines. Example: a unit square taken
                        // counterclockwise from (0,0) with d = 1 offsets the bottom edge to y = −1
                        // and the right edge to x = 2, so this vertex is (2,−1) and the square
                        // grows to (−1,−1)-(2,2). Only negative distances, which shrink the loop,
                        // are range-checked below.
                        var newIntersectPt = GeometryUtility.GetIntersectPoint(lastPt, newStartPt, newNextOldLinkStart, newNextOldLinkEnd, true);
                        //Limit the Offset Distance to valid value.
                        if (OffsetDistance < 0)
                        {
                            // The new vertex must lie on the same side of lastPt as newStartPt. Y
                            // is compared when all three share an X, and X otherwise; a product of
                            // zero or less means the offset segment has collapsed or flipped.
                            // Example: a unit square with d = −0.5 puts the second vertex on top
                            // of lastPt at the centre, the product is 0, and the distance is
                            // rejected.
                            if (GeometryUtility.FuzzyEqual(newIntersectPt.X, lastPt.X) &&
                                    GeometryUtility.FuzzyEqual(newStartPt.X, lastPt.X))
                            {
                                if ((newIntersectPt.Y - lastPt.Y) * (newStartPt.Y - lastPt.Y) <= 0)
                                {
                                    // A rejected distance empties both outputs, shows a warning
                                    // naming the distance and leaves the loop, so no partial
                                    // offset is kept.
                                    offsetLinks.Clear();
                                    offsetPoints.Clear();
                                    MessageBox.Show(string.Format(Resource.Message_CreateOffset_OffsetDiatance_NotValid, OffsetDistance), Resource.Message_Caption_Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
                                    break;
                                }
                            }

                            else if ((newIntersectPt.X - lastPt.X) * (newStartPt.X - lastPt.X) <= 0)
                            {
                                offsetLinks.Clear();
                                offsetPoints.Clear();
                                MessageBox.Show(string.Format(Resource.Message_CreateOffset_OffsetDiatance_NotValid, OffsetDistance), Resource.Message_Caption_Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
                                break;
                            }

                            // Same test against the following link's offset: the vertex must lie
                            // on the newNextOldLinkStart side of newNextOldLinkEnd, otherwise that
                            // offset segment would be empty or reversed.
                            if (GeometryUtility.FuzzyEqual(newIntersectPt.X, newNextOldLinkEnd.X) &&
                                    GeometryUtility.FuzzyEqual(newNextOldLinkStart.X, newNextOldLinkEnd.X))
                            {
                                if ((newIntersectPt.Y - newNextOldLinkEnd.Y) * (newNextOldLinkStart.Y - newNextOldLinkEnd.Y) <= 0)
                                {
                                    offsetLinks.Clear();
                                    offsetPoints.Clear();
                                    MessageBox.Show(string.Format(Resource.Message_CreateOffset_OffsetDiatance_NotValid, OffsetDistance), Resource.Message_Caption_Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
                                    break;
                                }
                            }
                            else if ((newIntersectPt.X - newNextOldLinkEnd.X) * (newNextOldLinkStart.X - newNextOldLinkEnd.X) <= 0)
                            {
                                offsetLinks.Clear();
                                offsetPoints.Clear();
                                MessageBox.Show(string.Format(Resource.Message_CreateOffset_OffsetDiatance_NotValid, OffsetDistance), Resource.Message_Caption_Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
                                break;
                            }
                        }

                        // The first vertex has no predecessor yet, so it is only numbered, stored
                        // and remembered in firstPt for closing the loop.
                        if (i == 0)
                        {
                            firstPt = newIntersectPt;
                            newIntersectPt.ActivityId = AutoNumberEngine.NextActivityId;
                            newIntersectPt.DisplayName = newIntersectPt.GeometryId = "P" + AutoNumberEngine.NextGeometryNumber(typeof(PointAutoNumberingAttribute));
                            offsetPoints.Add(newIntersectPt);
                        }
                        else if (i > 0)
                        {
                            // Every later vertex is numbered and joined to the previous vertex by
                            // a new link.
                            newIntersectPt.ActivityId = AutoNumberEngine.NextActivityId;
                            newIntersectPt.DisplayName = newIntersectPt.GeometryId = "P" + AutoNumberEngine.NextGeometryNumber(typeof(PointAutoNumberingAttribute));
                            offsetPoints.Add(newIntersectPt);
                            var newOffsetLink = new Link(lastPt, newIntersectPt);
                            newOffsetLink.ActivityId = AutoNumberEngine.NextActivityId;
                            newOffsetLink.DisplayName = newOffsetLink.GeometryId = "L" + AutoNumberEngine.NextGeometryNumber(typeof(LinkAutoNumberingAttribute));
                            offsetLinks.Add(newOffsetLink);
                        }

                        // On the last link the loop is closed from the final vertex back to
                        // firstPt, so n links yield n points and n links.
                        if (i == links.Count - 1)
                        {
                            var newOffsetLink = new Link(newIntersectPt, firstPt);
                            newOffsetLink.ActivityId = AutoNumberEngine.NextActivityId;
                            newOffsetLink.DisplayName = newOffsetLink.GeometryId = "L" + AutoNumberEngine.NextGeometryNumber(typeof(LinkAutoNumberingAttribute));
                            offsetLinks.Add(newOffsetLink);
                        }

                        lastPt = newIntersectPt;
                        
                    }
                }
                else if (ploy)
                {
                    //The links form a polyline.
                    Point firstPt = null;
                    // Open chain: firstPt and lastPt first hold the chain's free end points. Each
                    // is found by checking which end of the first or last link is not shared with
                    // its neighbour.
                    Point lastPt = null;
                    Point headPt = null;
                    Point endPt = null;

                    // headPt counts as shared when it equals either end of the second link, and
                    // then the free end is endPt. Example: for links (0,0)-(5,0) and (5,0)-(5,5),
                    // headPt (0,0) is not shared, so firstPt is (0,0).
                    headPt = sortedLinks[0].StartPoint;
                    endPt = sortedLinks[0].EndPoint;
                    var secondPt = sortedLinks[1].StartPoint;
                    var secondEndPt = sortedLinks[1].EndPoint;

                    if (headPt == secondPt || headPt == secondEndPt)
                    {
                        firstPt = endPt;
                    }
                    else
                    {
                        firstPt = headPt;
                    }

                    // The same test on the last and second-to-last links finds the chain's other
                    // free end.
                    headPt = sortedLinks[sortedLinks.Count - 1].StartPoint;
                    endPt = sortedLinks[sortedLinks.Count - 1].EndPoint;
                    secondPt = sortedLinks[sortedLinks.Count - 2].StartPoint;
                    secondEndPt = sortedLinks[sortedLinks.Count - 2].EndPoint;

                    if (headPt == secondPt || headPt == secondEndPt)
                    {
                        lastPt = endPt;
                    }
                    else
                    {
                        lastPt = headPt;
                    }

                    //To judge the direction of the polyline. Make sure the x-ccordinate of lastPt is larger than firstPt.
                    if (firstPt.X > lastPt.X)
                    {
                        // The chain is reversed when its free start has the larger X, so it runs
                        // toward increasing X. With the right-hand normal, a chain along the x
                        // axis from (0,0) to (20,0) is then offset to y = −d, so a positive
                        // distance lands on negative Y.
                        sortedLinks.Reverse();
                    }

                    // One pass per pair of neighbouring links, count − 1 in all. Vertices are
                    // built as for a closed loop, with firstPt carrying the previous vertex.
                    for (var index = 0; index < sortedLinks.Count - 1; index++)
                    {
                        var oldLinkStart = sortedLinks[index].StartPoint;
                        var oldLinkEnd = sortedLinks[index].EndPoint;
                        var nextOldLinkStart = sortedLinks[index + 1].StartPoint;
                        var nextOldLinkEnd = sortedLinks[index + 1].EndPoint;

                        //Swap the start point of oldLink to the first point of oldLink.
                        if (oldLinkStart == nextOldLinkStart)
                        {
                            var tempPt = oldLinkStart;
                            oldLinkStart = oldLinkEnd;
                            oldLinkEnd = tempPt;
                        }

                        if (oldLinkStart == nextOldLinkEnd)
                        {
                            Point tempPt;
                            tempPt = oldLinkStart;
                            oldLinkStart = oldLinkEnd;
                            oldLinkEnd = tempPt;
                            tempPt = nextOldLinkStart;
                            nextOldLinkStart = nextOldLinkEnd;
                            nextOldLinkEnd = tempPt;
                        }

                        //Swap the end point of nextOldLink to the second point of nextOldLink.
                        if (oldLinkEnd == nextOldLinkEnd)
                        {
                            var tempPt = nextOldLinkStart;
                            nextOldLinkStart = nextOldLinkEnd;
                            nextOldLinkEnd = tempPt;
                        }

                        double x1 = oldLinkStart.X;
                        double y1 = oldLinkStart.Y;
                        double x2 = oldLinkEnd.X;
                        double y2 = oldLinkEnd.Y;
                        double x3 = nextOldLinkEnd.X;
                        double y3 = nextOldLinkEnd.Y;

                        // Before the first pair, firstPt becomes the chain's free start moved
                        // along the first link's normal; it is both the first offset point and a
                        // point on that link's offset line.
                        if (index == 0)
                        {
                            firstPt = new Point(x1 +
                                            (OffsetDistance * (y2 - y1) /
                                            Math.Sqrt(Math.Pow((y2 - y1), 2) + Math.Pow((x2 - x1), 2))),
                                                    y1 +
                                            (OffsetDistance * (x1 - x2) /
                                            Math.Sqrt(Math.Pow((y2 - y1), 2) + Math.Pow((x2 - x1), 2)))
                                    );
                        }

                        var newStartPt =
                            new Point
                                (x2 +
                                (OffsetDistance * (y2 - y1) /
                                Math.Sqrt(Math.Pow((y2 - y1), 2) + Math.Pow((x2 - x1), 2))),
                                    y2 +
                                (OffsetDistance * (x1 - x2) /
                                Math.Sqrt(Math.Pow((y2 - y1), 2) + Math.Pow((x2 - x1), 2)))
                                );

                        var newNextOldLinkStart =
                            new Point
                                (x2 +
                                (OffsetDistance * (y3 - y2) /
                                Math.Sqrt(Math.Pow((y3 - y2), 2) + Math.Pow((x3 - x2), 2))),
                                    y2 +
                                (OffsetDistance * (x2 - x3) /
                                Math.Sqrt(Math.Pow((y3 - y2), 2) + Math.Pow((x3 - x2), 2)))
                                );

                        var newNextOldLinkEnd =
                            new Point
                                (x3 +
                                (OffsetDistance * (y3 - y2) /
                                Math.Sqrt(Math.Pow((y3 - y2), 2) + Math.Pow((x3 - x2), 2))),
                                    y3 +
                                (OffsetDistance * (x2 - x3) /
                                Math.Sqrt(Math.Pow((y3 - y2), 2) + Math.Pow((x3 - x2), 2)))
                                );

                        // Offset vertex between link index and the following link. Example: the
                        // chain (0,0)-(10,0)-(10,10) with d = 1 meets y = −1 and x = 11 at
                        // (11,−1).
                        var newIntersectPt = GeometryUtility.GetIntersectPoint(firstPt, newStartPt, newNextOldLinkStart, newNextOldLinkEnd, true);
                        //Limit the Offset Distance to valid value.
                        if (GeometryUtility.FuzzyEqual(newIntersectPt.X, firstPt.X) &&
                                GeometryUtility.FuzzyEqual(newStartPt.X, firstPt.X))
                        {
                            // Unlike the closed loop, these range checks run for either sign of
                            // the distance. The vertex must lie on the newStartPt side of firstPt
                            // and on the newNextOldLinkStart side of newNextOldLinkEnd; a failure
                            // empties both outputs, warns and stops.
                            if ((newIntersectPt.Y - firstPt.Y) * (newStartPt.Y - firstPt.Y) <= 0)
                            {
                                offsetLinks.Clear();
                                offsetPoints.Clear();
                                MessageBox.Show(string.Format(Resource.Message_CreateOffset_OffsetDiatance_NotValid, OffsetDistance), Resource.Message_Caption_Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
                                break;
                            }
                        }

                        else if ((newIntersectPt.X - firstPt.X) * (newStartPt.X - firstPt.X) <= 0)
                        {
                            offsetLinks.Clear();
                            offsetPoints.Clear();
                            MessageBox.Show(string.Format(Resource.Message_CreateOffset_OffsetDiatance_NotValid, OffsetDistance), Resource.Message_Caption_Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
                            break;
                        }

                        if (GeometryUtility.FuzzyEqual(newIntersectPt.X, newNextOldLinkEnd.X) &&
                                GeometryUtility.FuzzyEqual(newNextOldLinkStart.X, newNextOldLinkEnd.X))
                        {
                            if ((newIntersectPt.Y - newNextOldLinkEnd.Y) * (newNextOldLinkStart.Y - newNextOldLinkEnd.Y) <= 0)
                            {
                                offsetLinks.Clear();
                                offsetPoints.Clear();
                                MessageBox.Show(string.Format(Resource.Message_CreateOffset_OffsetDiatance_NotValid, OffsetDistance), Resource.Message_Caption_Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
                                break;
                            }
                        }
                        else if ((newIntersectPt.X - newNextOldLinkEnd.X) * (newNextOldLinkStart.X - newNextOldLinkEnd.X) <= 0)
                        {
                            offsetLinks.Clear();
                            offsetPoints.Clear();
                            MessageBox.Show(string.Format(Resource.Message_CreateOffset_OffsetDiatance_NotValid, OffsetDistance), Resource.Message_Caption_Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
                            break;
                        }

                        // The first pair also numbers and stores the chain's offset start, before
                        // the first vertex, and joins the two. Later pairs add only the new vertex
                        // and a link from the previous one.
                        if (index == 0)
                        {
                            firstPt.ActivityId = AutoNumberEngine.NextActivityId;
                            firstPt.DisplayName = firstPt.GeometryId = "P" + AutoNumberEngine.NextGeometryNumber(typeof(PointAutoNumberingAttribute));
                            newIntersectPt.ActivityId = AutoNumberEngine.NextActivityId;
                            newIntersectPt.DisplayName = newIntersectPt.GeometryId = "P" + AutoNumberEngine.NextGeometryNumber(typeof(PointAutoNumberingAttribute));
                            offsetPoints.Add(firstPt);
                            offsetPoints.Add(newIntersectPt);
                            var newOffsetLink = new Link(firstPt, newIntersectPt);
                            newOffsetLink.ActivityId = AutoNumberEngine.NextActivityId;
                            newOffsetLink.DisplayName = newOffsetLink.GeometryId = "L" + AutoNumberEngine.NextGeometryNumber(typeof(LinkAutoNumberingAttribute));
                            offsetLinks.Add(newOffsetLink);
                        }
                        else
                        {
                            newIntersectPt.ActivityId = AutoNumberEngine.NextActivityId;
                            newIntersectPt.DisplayName = newIntersectPt.GeometryId = "P" + AutoNumberEngine.NextGeometryNumber(typeof(PointAutoNumberingAttribute));
                            offsetPoints.Add(newIntersectPt);
                            var newOffsetLink = new Link(firstPt, newIntersectPt);
                            newOffsetLink.ActivityId = AutoNumberEngine.NextActivityId;
                            newOffsetLink.DisplayName = newOffsetLink.GeometryId = "L" + AutoNumberEngine.NextGeometryNumber(typeof(LinkAutoNumberingAttribute));
                            offsetLinks.Add(newOffsetLink);
                        }

                        // On the last pair the chain's far end, moved along the last link's
                        // normal, is numbered and joined, so n links yield n + 1 points and n
                        // links.
                        if (index == links.Count - 2)
                        {
                            newNextOldLinkEnd.ActivityId = AutoNumberEngine.NextActivityId;
                            newNextOldLinkEnd.DisplayName = newNextOldLinkEnd.GeometryId = "P" + AutoNumberEngine.NextGeometryNumber(typeof(PointAutoNumberingAttribute));
                            offsetPoints.Add(newNextOldLinkEnd);
                            var newOffsetLink = new Link(newIntersectPt, newNextOldLinkEnd);
                            newOffsetLink.ActivityId = AutoNumberEngine.NextActivityId;
                            newOffsetLink.DisplayName = newOffsetLink.GeometryId = "L" + AutoNumberEngine.NextGeometryNumber(typeof(LinkAutoNumberingAttribute));
                            offsetLinks.Add(newOffsetLink);
                        }

                        firstPt = newIntersectPt;
                    }
                }
            }


            InCreate = false;
        }

        /// <summary>
        /// Design-time checks that collect every problem found rather than stopping at the first:
        /// the chain shape of linksToOffset, children's codes given as expressions, and CreateLink
        /// end points that name no known point. activityId is used to look up the point names valid
        /// at this position.
        /// </summary>
        public override List<ValidationError> SubValidateInDesigntime(int activityId)
        {
            var validationErrors = new List<ValidationError>();

            // A single link is always accepted, so the shape is tested only for two or more links;
            // SortLinks fills a list that is not used afterwards.
            if (linksToOffset.Count > 1)
            {
                var sortedLinks = new List<Link>();
                var ploy = false;
                var polygon = false;
                var flag = SortLinks(linksToOffset, sortedLinks, ref ploy, ref polygon);
                if (!flag)
                {
                    var duplicatedMessage = string.Format(Resource.ErrorHandling_InOffset_LinksToOffset_NotValid);
                    validationErrors.Add(new ValidationError(duplicatedMessage));
                }
            }



            // First pass: any point, link or auto-link code whose expression prints as a
            // VisualBasicValue of string, rather than a literal, is reported with the code text
            // and the owning geometry name.
            foreach (var activity in Activities)
            {
                if (activity is CreateLink activityCreateLink)
                {
                    if (activityCreateLink.LinkCodes != null)
                    {
                        var linkName = ((activityCreateLink.LinkNumber.Expression as Literal<string>).Value);
                        var linkCodesCount = activityCreateLink.LinkCodes.Count;
                        for (var index = 0; index < linkCodesCount; index++)
                        {
                            if (activityCreateLink.LinkCodes[index].Expression.ToString() == ": VisualBasicValue<String>")
                            {
                                var codeName = ((activityCreateLink.LinkCodes[index].Expression as VisualBasicValue<string>).ExpressionText);
                                var message = string.Format(Resource.Message_Validate_CodeName_InOffset_NotArgument, codeName, linkName);
                                validationErrors.Add(new ValidationError(message));
                            }

                        }
                    }
                }
                else if (activity is CreatePoint activityCreatePoint)
                {
                    if (activityCreatePoint.PointCodes != null)
                    {
                        var pointName = ((activityCreatePoint.PointNumber.Expression as Literal<string>).Value);
                        var pointCodesCount = activityCreatePoint.PointCodes.Count;
                        for (var index = 0; index < pointCodesCount; index++)
                        {
                            if (activityCreatePoint.PointCodes[index].Expression.ToString() == ": VisualBasicValue<String>")
                            {
                                var codeName = ((activityCreatePoint.PointCodes[index].Expression as VisualBasicValue<string>).ExpressionText);
                                var message = string.Format(Resource.Message_Validate_CodeName_InOffset_NotArgument, codeName, pointName);
                                validationErrors.Add(new ValidationError(message));
                            }

                        }
                    }

                    // Auto-link codes are checked only when the child's AutoLink literal is true;
                    // InternalExecute builds the auto-link only when that flag is true.
                    if ((activityCreatePoint.AutoLink.Expression as Literal<bool>).Value && activityCreatePoint.AutoLinkCodes != null)
                    {
                        var linkName = ((activityCreatePoint.AutoLinkGeometryName.Expression as Literal<string>).Value);
                        var autoLinkCodesCount = activityCreatePoint.AutoLinkCodes.Count;
                        for (var index = 0; index < autoLinkCodesCount; index++)
                        {
                            if (activityCreatePoint.AutoLinkCodes[index].Expression.ToString() == ": VisualBasicValue<String>")
                            {
                                var codeName = ((activityCreatePoint.AutoLinkCodes[index].Expression as VisualBasicValue<string>).ExpressionText);
                                var message = string.Format(Resource.Message_Validate_CodeName_InOffset_NotArgument, codeName, linkName);
                                validationErrors.Add(new ValidationError(message));
                            }

                        }
                    }
                }
            }

            // Second pass: each CreateLink's start and end names must match a sibling
            // CreatePoint's number or a point name valid at this activity's position in the code
            // path tree. Each missing end adds its own error carrying the missing name.
            foreach (var activity in Activities)
            {
                if (activity is CreateLink activityCreateLink)
                {
                    var linkName = (activityCreateLink.LinkNumber.Expression as Literal<string>).Value;
                    var StartPtName = (activityCreateLink.StartPoint.Expression as Literal<string>).Value;
                    var EndPtName = (activityCreateLink.EndPoint.Expression as Literal<string>).Value;
                    bool startPointsFound = false;
                    bool endPointsFound = false;
                    foreach (var activity1 in Activities)
                    {
                        if (activity1 is CreatePoint activityCreatePoint)
                        {
                            var pointName = (activityCreatePoint.PointNumber.Expression as Literal<string>).Value;
                            if (StartPtName == pointName)
                            {
                                startPointsFound = true;
                            }
                            if (EndPtName == pointName)
                            {
                                endPointsFound = true;
                            }
                        }
                    }
                    // Queried for every CreateLink after the sibling scan, so a name found in
                    // either source counts as found.
                    var number = ValidGeometryNamesHelper.GetAllValidPointNames(ActivityDesigntime.Instance.CodePathTree, activityId, true);
                    if (number.Contains(StartPtName))
                    {
                        startPointsFound = true;
                    }
                    if (number.Contains(EndPtName))
                    {
                        endPointsFound = true;
                    }
                    if (startPointsFound == false)
                    {
                        var message = string.Format(Resource.ErrorHandling_CreateLink_InOffset_StartPointNotFound, StartPtName, linkName);
                        validationErrors.Add(new ValidationError(message, false, StartPtName));
                    }
                    if (endPointsFound == false)
                    {
                        var message = string.Format(Resource.ErrorHandling_CreateLink_InOffset_EndPointNotFound, EndPtName,linkName);
                        validationErrors.Add(new ValidationError(message, false, EndPtName));
                    }

                }
            }

           
            return validationErrors;
        }

        /// <summary>
        /// Fills offset.Links with placeholder links for the given names, each carrying the point
        /// names found through the activity that defines it on path. Empty names are skipped. The
        /// first name whose link ends up with no points stops the scan with an error tied to Links,
        /// and links already added stay in offset.Links. Returns null when every name resolves.
        /// </summary>
        private ValidationError ConstructTempOffset(Offset offset, List<string> linkNames, List<CodePathTreeNode> path)
        {
            foreach (var linkName in linkNames)
            {
                if (!string.IsNullOrEmpty(linkName))
                {
                    var link = new Link();
                    link.GeometryId = linkName;

                    // The first path node whose GeometryNames contains the name is taken as the
                    // defining activity; later nodes are not searched.
                    foreach (var pathNode in path)
                    {
                        if (pathNode.GeometryNames.Contains(linkName))
                        {
                            FindStartAndEndPointNames(link, linkName, pathNode.ActivityId);
                            break;
                        }
                    }

                    // No points means either that no path node defined the name or that its
                    // defining activity had no matching link property with readable end-point
                    // properties.
                    if (link.Points.Count > 0)
                    {
                        offset.Links.Add(link);
                    }
                    else
                    {
                        return new ValidationError(string.Format(Resource.Message_Validate_Offset_WrongLink, linkName), true, c_Links);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// On the activity with this id, finds the property tagged with exactly
        /// LinkAutoNumberingAttribute whose current string value equals linkName, and adds that
        /// activity's start and end point names to link. Other GeometryAutoNumberingAttribute types
        /// fail the exact type check. Properties whose attribute names a CheckPropertyName that
        /// reads false are skipped too. An id with no activity adds nothing.
        /// </summary>
        private void FindStartAndEndPointNames(Link link, string linkName, int activityId)
        {
            var activity = FindActivityOnIdHelper.Execute(activityId);
            if (activity != null)
            {
                // The descriptors are taken from the activity's current value, while the values
                // compared below are read through the model item by property name.
                var properties = TypeDescriptor.GetProperties(activity.GetCurrentValue());
                foreach (PropertyDescriptor property in properties)
                {
                    var autoNumberingAttribute = property.Attributes[typeof(GeometryAutoNumberingAttribute)] as GeometryAutoNumberingAttribute;
                    if (autoNumberingAttribute == null || autoNumberingAttribute.GetType() != typeof(LinkAutoNumberingAttribute))
                    {
                        continue;
                    }

                    var isActivityValid = true;
                    if (!String.IsNullOrEmpty(autoNumberingAttribute.CheckPropertyName))
                    {
                        isActivityValid = ActivityHelpers.GetBooleanPropertyValue(activity, autoNumberingAttribute.CheckPropertyName);
                    }
                    if (isActivityValid == false)
                    {
                        continue;
                    }

                    var name = ActivityHelpers.GetStringPropertyValue(activity, property.Name);
                    // String.Equals compares ordinally and case-sensitively; the first match adds
                    // both ends and ends the scan.
                    if (linkName.Equals(name))
                    {
                        var attibute = autoNumberingAttribute as LinkAutoNumberingAttribute;
                        AddPoint(activity, attibute.StartPointPropertyName, link);
                        AddPoint(activity, attibute.EndPointPropertyName, link);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds to link a point placeholder whose GeometryId is the text form of the string
        /// argument in the named property. A missing property or a null value adds nothing, which
        /// leaves the link pointless for ConstructTempOffset to report.
        /// </summary>
        private void AddPoint(ModelItem modelItem, string proeprtyName, Link link)
        {
            var modelProperty = modelItem.Properties[proeprtyName];
            if (modelProperty != null && modelProperty.Value != null)
            {
                var name = (modelProperty.Value.GetCurrentValue() as InArgument<string>).Expression.ToString();
                var point = new Point();
                point.GeometryId = name;
                link.Points.Add(point);
            }
        }

        /// <summary>
        /// Rebuilds the child activities from scratch, all inside one editing scope on this
        /// activity's model item. Both OffsetDistance and Links must be set. Numbering restarts,
        /// the children are cleared and the callback produces new offset geometry. Then one
        /// CreatePoint per point and one CreateLink per link are added.
        /// </summary>
        private void CreateOffsetActivities()
        {
            if (OffsetDistance == null || Links == null)
            {
                return;
            }

            // Numbering is reset before the callback draws new ids, so regenerated names restart
            // rather than continuing from the previous rebuild.
            AutoNumberEngine.Reset();

            // The model item is located by this activity's own ActivityId literal, and the
            // children are edited through that item's Activities property.
            var activity = FindActivityOnIdHelper.Execute(((ActivityId.Expression as Literal<int>).Value));

            using (var scope = activity.BeginEdit())
            {
                // Clearing first makes each rebuild replace the previous children rather than
                // append to them.
                activity.Properties["Activities"].Collection.Clear();

                // The callback receives this activity; whatever it leaves in offsetLinks and
                // offsetPoints is what the loops below turn into children.
                ActivityLibraryAppCallbacks.ComputeOffsetLinksCallback(this);
                // Reference assignments: the cached lists used by InternalExecute are these same
                // list objects.
                _offsetLinks = offsetLinks;
                _offsetPoints = offsetPoints;

                for (var index = 0; index < offsetPoints.Count; index++)
                {
                    // Each point becomes a DeltaXAndDeltaY point measured from the origin with
                    // Side 1, so its deltas are the computed coordinates. Its ActivityId equals
                    // the point's ActivityId, which is how InternalExecute pairs the two later.
                    var createPointActivity = new CreatePoint
                    {
                        ActivityId = offsetPoints[index].ActivityId,
                        PointNumber = offsetPoints[index].GeometryId,
                        DisplayName = offsetPoints[index].GeometryId,

                        Positioning = PointGeometryType.DeltaXAndDeltaY,
                        FromPoint = GlobleString.String_Origin,
                        Side = 1,
                        Arguments = new Dictionary<String, Argument>()
                    };
                    // Plain values convert implicitly to literal arguments, which InternalExecute
                    // reads back by casting each Expression to Literal of the matching type.
                    InArgument<double> deltaX = offsetPoints[index].X;
                    InArgument<double> deltaY = offsetPoints[index].Y;
                    InArgument<double> defaultSlope = -0.02d;
                    InArgument<double> zero = 0d;
                    InArgument<double> half = 0.5d;
                    InArgument<double> five = 5d;
                    InArgument<double> ten = 10d;
                    InArgument<string> none = GlobleString.String_None;
                    InArgument<bool> falseValue = false;
                    InArgument<bool> trueValue = true;
                    // Target arguments are left without an expression, so InternalExecute's
                    // Literal cast yields null and the target counts as absent.
                    var offsetTarget = new InArgument<OffsetTarget>();
                    var surfaceTarget = new InArgument<SurfaceTarget>();
                    var elevationTarget = new InArgument<ElevationTarget>();
                    var superelevation = new InArgument<CrossSegmentType>();
                    // Every key that InternalExecute reads for any positioning mode is seeded,
                    // since the dictionary indexer throws for a missing key. The numeric suffix
                    // ties a key to its mode: 1 DeltaXAndDeltaY, 2 SlopeAndDeltaX, 3
                    // SlopeToSurface, 4 DeltaXOnSurface, 5 SlopeAndDeltaY, 6 AngleAndDeltaX, 7
                    // AngleAndDeltaY, 8 AngleAndDistance; DestPoint and InterpolateParam belong to
                    // InterpolatePoint.
                    createPointActivity.Arguments.Add("AngleReferencePoint6", none);
                    createPointActivity.Arguments.Add("ReverseAngleReference6", falseValue);
                    createPointActivity.Arguments.Add("Angle6", zero);
                    createPointActivity.Arguments.Add("DeltaX6", zero);
                    createPointActivity.Arguments.Add("OffsetTarget6", offsetTarget);
                    createPointActivity.Arguments.Add("AngleReferencePoint7", none);
                    createPointActivity.Arguments.Add("ReverseAngleReference7", falseValue);
                    createPointActivity.Arguments.Add("Angle7", zero);
                    createPointActivity.Arguments.Add("DeltaY7", zero);
                    createPointActivity.Arguments.Add("ElevationTarget7", elevationTarget);
                    createPointActivity.Arguments.Add("AngleReferencePoint8", none);
                    createPointActivity.Arguments.Add("ReverseAngleReference8", falseValue);
                    createPointActivity.Arguments.Add("Angle8", zero);
                    createPointActivity.Arguments.Add("Distance8", zero);
                    createPointActivity.Arguments.Add("DeltaX1", deltaX);
                    createPointActivity.Arguments.Add("DeltaY1", deltaY);
                    createPointActivity.Arguments.Add("DeltaX4", zero);
                    createPointActivity.Arguments.Add("SurfaceTarget4", surfaceTarget);
                    createPointActivity.Arguments.Add("OffsetTarget4", offsetTarget);
                    createPointActivity.Arguments.Add("DeltaYForLayout4", zero);
                    createPointActivity.Arguments.Add("DestPoint", none);
                    createPointActivity.Arguments.Add("InterpolateParam", half);
                    createPointActivity.Arguments.Add("Slope2", defaultSlope);
                    createPointActivity.Arguments.Add("DeltaX2", ten);
                    createPointActivity.Arguments.Add("OffsetTarget2", offsetTarget);
                    createPointActivity.Arguments.Add("ElevationTarget2", elevationTarget);
                    createPointActivity.Arguments.Add("Superelevation2", superelevation);
                    createPointActivity.Arguments.Add("Slope5", half);
                    createPointActivity.Arguments.Add("DeltaY5", ten);
                    createPointActivity.Arguments.Add("OffsetTarget5", offsetTarget);
                    createPointActivity.Arguments.Add("ElevationTarget5", elevationTarget);
                    createPointActivity.Arguments.Add("Superelevation5", superelevation);
                    createPointActivity.Arguments.Add("ReverseSlopeDirection5", falseValue);
                    createPointActivity.Arguments.Add("Slope3", defaultSlope);
                    createPointActivity.Arguments.Add("SurfaceTarget3", surfaceTarget);
                    createPointActivity.Arguments.Add("ReverseSlopeDirection3", falseValue);
                    createPointActivity.Arguments.Add("DeltaXForLayout3", five);
                    createPointActivity.Arguments.Add("ShowErrors", trueValue);
                    activity.Properties["Activities"].Collection.Add(createPointActivity);
                }

                for (var index = 0; index < offsetLinks.Count; index++)
                {
                    // Links are added after all points and name their ends by the points'
                    // GeometryId, which is also each CreatePoint's PointNumber, so the names
                    // resolve to the sibling points.
                    var createLinkActivity = new CreateLink
                    {
                        ActivityId = offsetLinks[index].ActivityId,
                        LinkNumber = offsetLinks[index].GeometryId,
                        StartPoint = offsetLinks[index].StartPoint.GeometryId,
                        EndPoint = offsetLinks[index].EndPoint.GeometryId,
                        DisplayName = offsetLinks[index].GeometryId,
                        IsEnabled = true
                    };
                    activity.Properties["Activities"].Collection.Add(createLinkActivity);
                }

                // Each child now in Activities is wrapped as a model item under this activity's
                // item and passed to ActivityDesigntime.ActivityAdded.
                var modelTreeManager = ActivityDesigntime.Instance.Context.Services.GetService<ModelTreeManager>();
                foreach (var activityTemp in Activities)
                {
                    ModelItem childModelItem = modelTreeManager.CreateModelItem(activity, activityTemp);
                    ActivityDesigntime.Instance.ActivityAdded(childModelItem);
                }
                // Commits the clear and all the additions as one edit.
                scope.Complete();
            }
        }

        #endregion

        /// <summary>
        /// Layout runs share InternalExecute with roadway runs; the mode changes only how the
        /// target-driven positionings behave.
        /// </summary>
        protected override void LayoutExecute(CodeActivityContext context)
        {
            InternalExecute(context, WorkflowEngine.SubassemblyRunMode.LayoutMode);
        }

        /// <summary>
        /// Roadway runs let offset, elevation and surface targets and superelevation override the
        /// designer values inside InternalExecute.
        /// </summary>
        protected override void RoadwayExecute(CodeActivityContext context)
        {
            InternalExecute(context, WorkflowEngine.SubassemblyRunMode.RoadwayMode);
        }

        /// <summary>
        /// Adds the offset's points and links to the run's geometry. Points come from the cached
        /// list in order, each repositioned from the CreatePoint child sharing its ActivityId.
        /// Links then take their names, flags, codes and ends from the matching CreateLink, with
        /// ends looked up by name in the geometry. The cached Point and Link objects themselves are
        /// updated and added.
        /// </summary>
        private void InternalExecute(CodeActivityContext context, SubassemblyRunMode runMode)
        {
            var geometry = context.GetValue(Geometry);
            var offset = new Offset();
            offset.Links = _offsetLinks;
            offset.Points = _offsetPoints;
            offset.ActivityId = context.GetValue(ActivityId);
            // OffsetNumber and the codes are evaluated in the context; the display name is copied
            // only when a designer instance exists.
            offset.GeometryId = context.GetValue(OffsetNumber);
            offset.Codes = GetCodes(context, OffsetCodes);
            if (ActivityDesigntime.Instance != null)
            {
                offset.DisplayName = DisplayName;
            }

            // A point with no matching CreatePoint child is neither repositioned nor added to the
            // geometry, since all of that happens inside the match.
            foreach (var offsetPt in offset.Points)
            {

                foreach (var activity in Activities)
                {
                    if (activity is CreatePoint pointActivity)
                    {
                        if (offsetPt.ActivityId == (pointActivity.ActivityId.Expression as Literal<int>).Value)
                        {
                            // Name and codes come from the child, so values edited on the child
                            // replace the generated ones.
                            offsetPt.GeometryId = (pointActivity.PointNumber.Expression as Literal<string>).Value;
                            if (pointActivity.PointCodes != null)
                            {
                                var pointCodesCount = pointActivity.PointCodes.Count;
                                offsetPt.Codes = new string[pointCodesCount];
                                for (int index = 0; index < pointCodesCount; index++)
                                {
                                    offsetPt.Codes[index] = (pointActivity.PointCodes[index].Expression as Literal<string>).Value;
                                }
                            }

                            // The origin keyword gives (0,0). Any other name is looked up among
                            // points already in the geometry, including offset points processed
                            // earlier in this loop.
                            var fromPointName = (pointActivity.FromPoint.Expression as Literal<string>).Value;
                            Point fromPoint = null;

                            if (fromPointName == GlobleString.String_Origin)
                            {
                                fromPoint = new Point(0, 0);
                            }
                            else
                            {
                                fromPoint = geometry.GetPoint(fromPointName);
                            }

                            // side mirrors horizontal quantities: −1 for a left-side run, 1
                            // otherwise.
                            int side = WorkflowHost.RunningWorkflowHost.Side == SASide.Left ? -1 : 1;

                            var arguments = pointActivity.Arguments;
                            // Error reporting goes through this activity's IRecordError
                            // implementation.
                            var feRecorder = this as IRecordError;

                            // Compute the point position.
                            switch (pointActivity.Positioning)
                            {
                                // After AdjustAngel_Degree, an angle within 1e-5 of 90 or 270 is
                                // warned about but still used. In roadway mode a valid offset
                                // target replaces dx with the target minus the from point's
                                // offset; a failed read keeps the designer dx and logs an
                                // informational message.
                                case PointGeometryType.AngleAndDeltaX:
                                    {
                                        var angleReferencePointName = (arguments["AngleReferencePoint6"].Expression as Literal<string>).Value;
                                        var reverseAngleRefernence = (arguments["ReverseAngleReference6"].Expression as Literal<Boolean>).Value;
                                        var angle = (arguments["Angle6"].Expression as Literal<double>).Value;
                                        var deltaX = (arguments["DeltaX6"].Expression as Literal<double>).Value;
                                        OffsetTarget offsetTarget = (arguments["OffsetTarget6"].Expression as Literal<OffsetTarget>) == null ? null : (arguments["OffsetTarget6"].Expression as Literal<OffsetTarget>).Value;

                                        var referencePt = geometry.GetPoint(angleReferencePointName);
                                        var reverseAngle = reverseAngleRefernence;
                                        var propAngle = angle;

                                        var dx = deltaX;

                                        double oldAngle = propAngle;

                                        propAngle = GeometryFactory.AdjustAngel_Degree(propAngle);
                                        if (Math.Abs(propAngle - 90.0) < 0.00001)
                                        {
                                            feRecorder.RecordErrorInfo(context, ErrorLevel.Warning, string.Format(Resource.ErrorHandling_AngleCannotZero, Resource.PointGeometryType_DisplayName_AngleAndDeltaX, oldAngle));
                                        }
                                        else if (Math.Abs(propAngle - 270.0) < 0.00001)
                                        {
                                            feRecorder.RecordErrorInfo(context, ErrorLevel.Warning, string.Format(Resource.ErrorHandling_AngleCannotZero, Resource.PointGeometryType_DisplayName_AngleAndDeltaX, oldAngle));
                                        }
                                        if (runMode == WorkflowEngine.SubassemblyRunMode.RoadwayMode)
                                        {
                                            try
                                            {
                                                if (offsetTarget != null && offsetTarget.IsValid && fromPoint != null)
                                                    dx = offsetTarget.Value - fromPoint.Offset;
                                            }
                                            catch
                                            {
                                                feRecorder.RecordErrorInfo(context, ErrorLevel.Informational, Resource.ErrorHandling_CannotGetOffsetFromOffsetTarget);
                                            }
                                        }

                                        // Without a reference point, the direction is taken toward
                                        // a point 10 units along X on the run's side, e.g. (from.X
                                        // − 10, from.Y) on the left. A reference that coincides
                                        // with the from point is warned about but still used.
                                        GeomPoint gpOld = new GeomPoint(fromPoint.X, fromPoint.Y);

                                        GeomPoint gpRef;
                                        if (referencePt == null)
                                        {
                                            gpRef = new GeomPoint(gpOld.X + side * 10, gpOld.Y);
                                        }
                                        else
                                        {
                                            gpRef = new GeomPoint(referencePt.X, referencePt.Y);

                                            if (Math.Abs(gpOld.Distance(gpRef)) < 0.00001)
                                            {
                                                var message = string.Format(Resource.ErrorHandling_OverlappedPoints, referencePt.GeometryId, fromPoint.GeometryId);
                                                feRecorder.RecordErrorInfo(context, ErrorLevel.Warning, message);
                                            }
                                        }

                                        // The angle is mirrored by side before the point is
                                        // placed.
                                        var newP = GeometryFactory.AddPointByAngleOffset(gpOld, gpRef, propAngle * side, dx, reverseAngle);
                                        offsetPt.X = newP.X;
                                        offsetPt.Y = newP.Y;
                                    }
                                    break;
                                // Same scheme as AngleAndDeltaX with a vertical delta: angles of 0
                                // and 180 are warned about, and in roadway mode a valid elevation
                                // target replaces dY with the target minus the from point's
                                // elevation.
                                case PointGeometryType.AngleAndDeltaY:
                                    {
                                        var angleReferencePointName = (arguments["AngleReferencePoint7"].Expression as Literal<string>).Value;
                                        var reverseAngleRefernence = (arguments["ReverseAngleReference7"].Expression as Literal<Boolean>).Value;
                                        var angle = (arguments["Angle7"].Expression as Literal<double>).Value;
                                        var deltaY = (arguments["DeltaY7"].Expression as Literal<double>).Value;
                                        ElevationTarget elevationTarget = (arguments["ElevationTarget7"].Expression as Literal<ElevationTarget>) == null ? null : (arguments["ElevationTarget7"].Expression as Literal<ElevationTarget>).Value;

                                        var referencePt = geometry.GetPoint(angleReferencePointName);
                                        var reverseAngle = reverseAngleRefernence;
                                        var propAngle = angle;

                                        var dY = deltaY;

                                        double oldAngle = propAngle;

                                        propAngle = GeometryFactory.AdjustAngel_Degree(propAngle);
                                        if (Math.Abs(propAngle - 0.0) < 0.00001)
                                        {
                                            feRecorder.RecordErrorInfo(context, ErrorLevel.Warning, string.Format(Resource.ErrorHandling_AngleCannotZero, Resource.PointGeometryType_DisplayName_AngleAndDeltaY, oldAngle));
                                        }
                                        else if (Math.Abs(propAngle - 180.0) < 0.00001)
                                        {
                                            feRecorder.RecordErrorInfo(context, ErrorLevel.Warning, string.Format(Resource.ErrorHandling_AngleCannotZero, Resource.PointGeometryType_DisplayName_AngleAndDeltaY, oldAngle));
                                        }
                                        if (runMode == WorkflowEngine.SubassemblyRunMode.RoadwayMode)
                                        {
                                            try
                                            {
                                                if (elevationTarget != null && elevationTarget.IsValid && fromPoint != null)
                                                    dY = elevationTarget.Value - fromPoint.Elevation;
                                            }
                                            catch
                                            {
                                                feRecorder.RecordErrorInfo(context, ErrorLevel.Informational, Resource.ErrorHandling_CannotGetElevationFromElevationTarget);
                                            }
                                        }

                                        GeomPoint gpOld = new GeomPoint(fromPoint.X, fromPoint.Y);

                                        GeomPoint gpRef;
                                        if (referencePt == null)
                                        {
                                            gpRef = new GeomPoint(gpOld.X + side * 10, gpOld.Y);
                                        }
                                        else
                                        {
                                            gpRef = new GeomPoint(referencePt.X, referencePt.Y);
                                            if (Math.Abs(gpOld.Distance(gpRef)) < 0.00001)
                                            {
                                                var message = string.Format(Resource.ErrorHandling_OverlappedPoints, referencePt.GeometryId, fromPoint.GeometryId);
                                                feRecorder.RecordErrorInfo(context, ErrorLevel.Warning, message);
                                            }
                                        }

                                        var newP = GeometryFactory.AddPointByAngleElevation(gpOld, gpRef, propAngle * side, dY, reverseAngle);
                                        offsetPt.X = newP.X;
                                        offsetPt.Y = newP.Y;
                                    }
                                    break;
                                // No target override in this mode; without a reference point,
                                // GeomPoint.Empty is passed as the reference.
                                case PointGeometryType.AngleAndDistance:
                                    {
                                        var angleReferencePointName = (arguments["AngleReferencePoint8"].Expression as Literal<string>).Value;
                                        var referenceAngle = (arguments["ReverseAngleReference8"].Expression as Literal<bool>).Value;
                                        var angle = (arguments["Angle8"].Expression as Literal<double>).Value;
                                        var distance = (arguments["Distance8"].Expression as Literal<double>).Value;

                                        Point newP = null;

                                        var referencePt = geometry.GetPoint(angleReferencePointName);
                                        var reverseAngle = referenceAngle;
                                        var propAngle = angle;

                                        propAngle = GeometryFactory.AdjustAngel_Degree(propAngle);
                                        var oldP = new GeomPoint(fromPoint.X, fromPoint.Y);

                                        if (referencePt == null)
                                        {
                                            newP = GeometryFactory.AddPointByAngleDistance(oldP, GeomPoint.Empty, propAngle * side, distance, reverseAngle);
                                        }
                                        else
                                        {
                                            var referenceGP = new GeomPoint(referencePt.X, referencePt.Y);
                                            if (Math.Abs(oldP.Distance(referenceGP)) < 0.00001)
                                            {
                                                var message = string.Format(Resource.ErrorHandling_OverlappedPoints, referencePt.GeometryId, fromPoint.GeometryId);
                                                feRecorder.RecordErrorInfo(context, ErrorLevel.Warning, message);
                                            }
                                            newP = GeometryFactory.AddPointByAngleDistance(oldP, referenceGP, propAngle * side, distance, reverseAngle);
                                        }
                                        offsetPt.X = newP.X;
                                        offsetPt.Y = newP.Y;
                                    }
                                    break;
                                // Plain displacement with X mirrored by side. With the defaults
                                // seeded by CreateOffsetActivities the from point is the origin,
                                // so a right-side run reproduces the computed point and a
                                // left-side run mirrors it: computed (3,−1) becomes (−3,−1).
                                case PointGeometryType.DeltaXAndDeltaY:
                                    {
                                        var deltaX = (arguments["DeltaX1"].Expression as Literal<double>).Value;
                                        var deltaY = (arguments["DeltaY1"].Expression as Literal<double>).Value;

                                        var x = side * deltaX;
                                        var y = deltaY;

                                        var newP = new Point(fromPoint.X + x, fromPoint.Y + y);
                                        offsetPt.X = newP.X;
                                        offsetPt.Y = newP.Y;
                                    }
                                    break;
                                // Layout places the point at the mirrored deltaX and the
                                // layout-only DeltaYForLayout. Roadway asks the surface for the
                                // point at the from point's offset plus deltaX, a valid offset
                                // target first replacing deltaX. Each failure is logged, and
                                // without a surface point the coordinates stay as they were.
                                case PointGeometryType.DeltaXOnSurface:
                                    {
                                        var deltaX = (arguments["DeltaX4"].Expression as Literal<double>).Value;
                                        SurfaceTarget surfaceTarget = (arguments["SurfaceTarget4"].Expression as Literal<SurfaceTarget>) == null ? null : (arguments["SurfaceTarget4"].Expression as Literal<SurfaceTarget>).Value;
                                        OffsetTarget offsetTarget = (arguments["OffsetTarget4"].Expression as Literal<OffsetTarget>) == null ? null : (arguments["OffsetTarget4"].Expression as Literal<OffsetTarget>).Value;
                                        var deltaYForLayout = (arguments["DeltaYForLayout4"].Expression as Literal<double>).Value;

                                        if (runMode == WorkflowEngine.SubassemblyRunMode.LayoutMode)
                                        {
                                            var layoutDeltaX = side * deltaX;
                                            var layoutDeltaY = deltaYForLayout;

                                            var newP = new Point(fromPoint.X + layoutDeltaX, fromPoint.Y + layoutDeltaY);
                                            offsetPt.X = newP.X;
                                            offsetPt.Y = newP.Y;
                                        }
                                        else if (runMode == WorkflowEngine.SubassemblyRunMode.RoadwayMode)
                                        {
                                            var exportDeltaX = side * deltaX;
                                            var exportTargetSurface = surfaceTarget;
                                            var exportOffsetTarget = offsetTarget;
                                            Point exportHorizPoint = null;

                                            if (exportOffsetTarget != null && exportOffsetTarget.IsValid && fromPoint != null)
                                            {
                                                try
                                                {
                                                    exportDeltaX = exportOffsetTarget.Value - fromPoint.Offset;
                                                }

                                                catch
                                                {
                                                    feRecorder.RecordErrorInfo(context, ErrorLevel.Informational, Resource.ErrorHandling_CannotGetOffsetFromOffsetTarget);
                                                }
                                            }

                                            if (exportTargetSurface != null && exportTargetSurface.IsValid && fromPoint != null)
                                            {
                                                try
                                                {
                                                    exportHorizPoint = exportTargetSurface.getPointOnOffset(fromPoint.Offset + exportDeltaX);
                                                }
                                                catch
                                                {
                                                    feRecorder.RecordErrorInfo(context, ErrorLevel.Warning, Resource.ErrorHandling_CannotGetElevationFromSurfaceTarget);
                                                }
                                            }
                                            else
                                            {
                                                feRecorder.RecordErrorInfo(context, ErrorLevel.Warning, Resource.ErrorHandling_NoSpecifiedSurfaceTarget);
                                            }

                                            if (exportHorizPoint == null && fromPoint != null)
                                            {
                                                feRecorder.RecordErrorInfo(context, ErrorLevel.Warning, Resource.ErrorHandling_CannotGetElevationFromSurfaceTarget);
                                            }

                                            Point exportP = exportHorizPoint;

                                            if (exportP != null)
                                            {
                                                offsetPt.X = exportP.X;
                                                offsetPt.Y = exportP.Y;
                                            }
                                        }
                                    }
                                    break;
                                // InterpolateParam is seeded to 0.5. An empty destination name
                                // falls back to the origin, while a named but missing destination
                                // is warned about and destPoint stays null.
                                case PointGeometryType.InterpolatePoint:
                                    {
                                        var destPointName = (arguments["DestPoint"].Expression as Literal<string>).Value;
                                        var interpolateParam = (arguments["InterpolateParam"].Expression as Literal<double>).Value;
                                        var destPoint = geometry.GetPoint(destPointName);

                                        if (destPoint == null)
                                        {
                                            if (!string.IsNullOrEmpty(destPointName))
                                            {
                                                // Error only if string is set, otherwise it's OK.
                                                var message = string.Format(Resource.ErrorHandling_CreatePoint_TargetPointNotFound, destPointName);
                                                feRecorder.RecordErrorInfo(context, ErrorLevel.Warning, message);
                                            }
                                            else
                                            {
                                                destPoint = new Point(0, 0);
                                            }
                                        }

                                        var r = interpolateParam;

                                        var newP = GeometryUtility.InterpolatePoint(fromPoint, destPoint, r);
                                        offsetPt.X = newP.X;
                                        offsetPt.Y = newP.Y;
                                    }
                                    break;
                                // Layout: horizontal displacement side·deltaX and vertical
                                // |dx|·slope. Example with the seeded slope −0.02 and DeltaX2 10:
                                // (10, −0.2) on the right and (−10, −0.2) on the left. An infinite
                                // slope is warned about but still applied.
                                case PointGeometryType.SlopeAndDeltaX:
                                    {
                                        var slope = (arguments["Slope2"].Expression as Literal<double>).Value;
                                        var deltaX = (arguments["DeltaX2"].Expression as Literal<double>).Value;
                                        OffsetTarget OffsetTarget = (arguments["OffsetTarget2"].Expression as Literal<OffsetTarget>) == null ? null : (arguments["OffsetTarget2"].Expression as Literal<OffsetTarget>).Value;
                                        ElevationTarget ElevationTarget = (arguments["ElevationTarget2"].Expression as Literal<ElevationTarget>) == null ? null : (arguments["ElevationTarget2"].Expression as Literal<ElevationTarget>).Value;
                                        CrossSegmentType superelevation2 = (arguments["Superelevation2"].Expression as Literal<CrossSegmentType>) == null ? CrossSegmentType.None : (arguments["Superelevation2"].Expression as Literal<CrossSegmentType>).Value;

                                        if (runMode == WorkflowEngine.SubassemblyRunMode.LayoutMode)
                                        {
                                            var layoutSlope2 = slope;
                                            var layoutDeltaX2 = deltaX;

                                            if (Double.IsInfinity(layoutSlope2))
                                            {
                                                feRecorder.RecordErrorInfo(context, ErrorLevel.Warning, Resource.ErrorHandling_CreatePoint_InfiniteSlope);

                                            }
                                            var layoutPoint2DispX = side * layoutDeltaX2;
                                            var layoutPoint2DispY = Math.Abs(layoutPoint2DispX) * layoutSlope2;
                                            var layoutPoint2 = new Point(fromPoint.X + layoutPoint2DispX, fromPoint.Y + layoutPoint2DispY);

                                            offsetPt.X = layoutPoint2.X;
                                            offsetPt.Y = layoutPoint2.Y;

                                        }
                                        else if (runMode == WorkflowEngine.SubassemblyRunMode.RoadwayMode)
                                        {
                                            // Roadway order: a defined superelevation slope
                                            // replaces the slope; a valid offset target replaces
                                            // the horizontal distance and the vertical one is
                                            // recomputed from it; a valid elevation target then
                                            // replaces the vertical distance outright. Failed
                                            // target reads are logged and fall back to the
                                            // slope-based values.
                                            var exportSlope = slope;
                                            var exportDeltaX = deltaX;
                                            var exportOffsetTarget = OffsetTarget;
                                            var exportElevationTarget = ElevationTarget;
                                            var exportSuperelevation = superelevation2;

                                            // Any superelevation choice other than None replaces
                                            // the slope with the cross slope for that segment,
                                            // when one is defined.
                                            if (exportSuperelevation != CrossSegmentType.None)
                                            {
                                                var crossSlope = Superelevation.Data.GetSlopeAt(exportSuperelevation);
                                                if (crossSlope.IsDefined)
                                                {
                                                    exportSlope = crossSlope.Slope;
                                                }
                                            }

                                            if (Double.IsInfinity(exportSlope))
                                            {
                                                feRecorder.RecordErrorInfo(context, ErrorLevel.Warning, Resource.ErrorHandling_CreatePoint_InfiniteSlope);
                                            }
                                            var exportPoint2DispX = side * exportDeltaX;
                                            double exportPoint2DispY = Math.Abs(exportPoint2DispX) * exportSlope;

                                            if (exportOffsetTarget != null && exportOffsetTarget.IsValid)
                                            {
                                                try
                                                {
                                                    exportPoint2DispX = exportOffsetTarget.Value - fromPoint.Offset;
                                                    exportPoint2DispY = Math.Abs(exportPoint2DispX) * exportSlope;
                                                }
                                                catch
                                                {
                                                    feRecorder.RecordErrorInfo(context, ErrorLevel.Informational, Resource.ErrorHandling_CannotGetOffsetFromOffsetTarget);
                                                    exportPoint2DispX = side * exportDeltaX;
                                                }
                                            }

                                            if (exportElevationTarget != null && exportElevationTarget.IsValid)
                                            {
                                                try
                                                {
                                                    exportPoint2DispY = exportElevationTarget.Value - fromPoint.Elevation;
                                                }
                                                catch
                                                {
                                                    feRecorder.RecordErrorInfo(context, ErrorLevel.Informational, Resource.ErrorHandling_CannotGetElevationFromElevationTarget);
                                                    exportPoint2DispY = Math.Abs(exportPoint2DispX) * exportSlope;
                                                }
                                            }

                                            var exportPoint2 = new Point(fromPoint.X + exportPoint2DispX, fromPoint.Y + exportPoint2DispY);

                                            offsetPt.X = exportPoint2.X;
                                            offsetPt.Y = exportPoint2.Y;
                                        }
                                    }
                                    break;
                                // Solves the horizontal distance from a slope and a vertical
                                // change with CalDistance. The sign flag is false on the left
                                // unless reversed, and on the right when reversed. Example with
                                // the seeded slope 0.5 and DeltaY5 10: distance 20, so the point
                                // is (from.X + 20, from.Y + 10) on the right without reversal and
                                // (from.X − 20, from.Y + 10) on the left.
                                case PointGeometryType.SlopeAndDeltaY:
                                    {
                                        var slope = (arguments["Slope5"].Expression as Literal<double>).Value;
                                        var deltaY = (arguments["DeltaY5"].Expression as Literal<double>).Value;
                                        OffsetTarget OffsetTarget = (arguments["OffsetTarget5"].Expression as Literal<OffsetTarget>) == null ? null : (arguments["OffsetTarget5"].Expression as Literal<OffsetTarget>).Value;
                                        ElevationTarget ElevationTarget = (arguments["ElevationTarget5"].Expression as Literal<ElevationTarget>) == null ? null : (arguments["ElevationTarget5"].Expression as Literal<ElevationTarget>).Value;
                                        CrossSegmentType superelevation5 = (arguments["Superelevation5"].Expression as Literal<CrossSegmentType>) == null ? CrossSegmentType.None : (arguments["Superelevation5"].Expression as Literal<CrossSegmentType>).Value;
                                        var reverseSlopeDirection = (arguments["ReverseSlopeDirection5"].Expression as Literal<Boolean>).Value;

                                        if (runMode == WorkflowEngine.SubassemblyRunMode.LayoutMode)
                                        {
                                            var layoutSlope3 = slope;
                                            var layoutDeltaY3 = deltaY;

                                            var layoutSlope3Reverse = reverseSlopeDirection;

                                            var layoutSlope3CalcSign = true;
                                            if ((side == -1 && !layoutSlope3Reverse) || (side == 1 && layoutSlope3Reverse != false)) layoutSlope3CalcSign = false;

                                            double layoutDist;
                                            var goodCase3 =
                                                CalDistance(layoutSlope3, layoutDeltaY3, layoutSlope3CalcSign, out layoutDist);
                                            // When CalDistance fails the distance stays 0, so
                                            // after the warning the point is placed straight above
                                            // or below the from point.
                                            if (!goodCase3)
                                            {
                                                feRecorder.RecordErrorInfo(context, ErrorLevel.Warning, Resource.ErrorHandling_CannotComputePointBySlopeAndElevation);
                                            }

                                            var layoutPoint3 = new Point(fromPoint.X + layoutDist,
                                                fromPoint.Y + layoutDeltaY3);

                                            offsetPt.X = layoutPoint3.X;
                                            offsetPt.Y = layoutPoint3.Y;

                                        }
                                        else if (runMode == WorkflowEngine.SubassemblyRunMode.RoadwayMode)
                                        {
                                            // Roadway: superelevation may replace the slope and a
                                            // valid elevation target replaces the vertical change.
                                            // A valid offset target gives the horizontal distance
                                            // directly; otherwise the distance is solved from
                                            // slope and vertical change.
                                            var exportSlope = slope;
                                            var exportDeltaY5 = deltaY;
                                            var exportOffsetTarget = OffsetTarget;
                                            var exportElevationTarget = ElevationTarget;
                                            var exportSuperelevation = superelevation5;
                                            var exportSlopeReverse = reverseSlopeDirection;

                                            if (exportSuperelevation != CrossSegmentType.None)
                                            {
                                                var crossSlope = Superelevation.Data.GetSlopeAt(exportSuperelevation);
                                                if (crossSlope.IsDefined)
                                                {
                                                    exportSlope = crossSlope.Slope;
                                                }
                                            }

                                            var exportSlopeCalcSign = true;
                                            if ((side == -1 && !exportSlopeReverse) || (side == 1 && exportSlopeReverse != false)) exportSlopeCalcSign = false;

                                            double exportDeltaY = exportDeltaY5;
                                            if (exportElevationTarget != null && exportElevationTarget.IsValid)
                                            {
                                                try
                                                {
                                                    exportDeltaY = exportElevationTarget.Value - fromPoint.Elevation;
                                                }
                                                catch
                                                {
                                                    feRecorder.RecordErrorInfo(context, ErrorLevel.Informational, Resource.ErrorHandling_CannotGetElevationFromElevationTarget);
                                                    exportDeltaY = exportDeltaY5;
                                                }
                                            }

                                            double exportDeltaX = 0.0;
                                            var exportOffsetIsGood = false;
                                            if (exportOffsetTarget != null && exportOffsetTarget.IsValid)
                                            {
                                                try
                                                {
                                                    exportDeltaX = exportOffsetTarget.Value - fromPoint.Offset;
                                                    exportOffsetIsGood = true;
                                                }
                                                catch
                                                {
                                                    feRecorder.RecordErrorInfo(context, ErrorLevel.Informational, Resource.ErrorHandling_CannotGetOffsetFromOffsetTarget);
                                                }
                                            }

                                            // Short-circuit: CalDistance runs only when no offset
                                            // target value was obtained.
                                            if (!exportOffsetIsGood &&
                                                !CalDistance(exportSlope, exportDeltaY, exportSlopeCalcSign, out exportDeltaX))
                                            {
                                                feRecorder.RecordErrorInfo(context, ErrorLevel.Warning, Resource.ErrorHandling_CannotComputePointBySlopeAndElevation);
                                            }

                                            var exportPoint3 = new Point(fromPoint.X + exportDeltaX,
                                                fromPoint.Y + exportDeltaY);

                                            offsetPt.X = exportPoint3.X;
                                            offsetPt.Y = exportPoint3.Y;
                                        }
                                    }
                                    break;
                                // Layout places the point DeltaXForLayout away horizontally,
                                // signed by the side and reverse flags, and |dx|·slope away
                                // vertically. Example with the seeded slope −0.02 and 5: the right
                                // side without reversal gives (from.X + 5, from.Y − 0.1).
                                case PointGeometryType.SlopeToSurface:
                                    {
                                        var slope = (arguments["Slope3"].Expression as Literal<double>).Value;
                                        SurfaceTarget surfaceTarget = (arguments["SurfaceTarget3"].Expression as Literal<SurfaceTarget>) == null ? null : (arguments["SurfaceTarget3"].Expression as Literal<SurfaceTarget>).Value;
                                        var reverseSlopeDirection = (arguments["ReverseSlopeDirection3"].Expression as Literal<Boolean>).Value;
                                        var deltaXForLayout = (arguments["DeltaXForLayout3"].Expression as Literal<double>).Value;
                                        var showErrors = (arguments["ShowErrors"].Expression as Literal<Boolean>).Value;

                                        if (runMode == WorkflowEngine.SubassemblyRunMode.LayoutMode)
                                        {
                                            var layoutSlope3 = slope;
                                            var layoutReverse = reverseSlopeDirection;

                                            feRecorder.ShowErrors = ShowErrors;

                                            var layoutDeltaX = deltaXForLayout;

                                            var layoutCalcSign = 1.0;
                                            if ((side == -1 && !layoutReverse) || (side == 1 && layoutReverse != false)) layoutCalcSign = -1.0;

                                            var layoutX = fromPoint.X + (layoutDeltaX * layoutCalcSign);
                                            var layoutY = fromPoint.Y + Math.Abs(layoutDeltaX) * layoutSlope3;

                                            var newP = new Point(layoutX, layoutY);
                                            offsetPt.X = newP.X;
                                            offsetPt.Y = newP.Y;
                                        }
                                        else if (runMode == WorkflowEngine.SubassemblyRunMode.RoadwayMode)
                                        {
                                            // Roadway asks the surface target for a daylight point
                                            // from the from point at the slope.
                                            // exportUseStartPoint is false for the same side and
                                            // reverse combinations that flip the sign in layout.
                                            // Without a result a warning is logged and the point
                                            // keeps its coordinates.
                                            var exportSlope = slope;
                                            var exportReverse = reverseSlopeDirection;
                                            var exportTargetSurface = surfaceTarget;
                                            var exportUseStartPoint = true;

                                            feRecorder.ShowErrors = showErrors;

                                            if ((side == -1 && !exportReverse) || (side == 1 && exportReverse != false)) exportUseStartPoint = false;

                                            Point exportIntersectPoint = null;
                                            if (exportTargetSurface != null && exportTargetSurface.IsValid && fromPoint != null)
                                            {
                                                try
                                                {
                                                    exportIntersectPoint =
                                                        exportTargetSurface.getDaylightPoint(
                                                            fromPoint,
                                                            exportSlope,
                                                            exportUseStartPoint
                                                            );
                                                }
                                                catch
                                                {
                                                    feRecorder.RecordErrorInfo(context, ErrorLevel.Warning, Resource.ErrorHandling_NoIntersectionPtWithSurfaceTarget);
                                                }
                                            }

                                            if (exportIntersectPoint == null)
                                            {
                                                feRecorder.RecordErrorInfo(context, ErrorLevel.Warning, Resource.ErrorHandling_NoIntersectionPtWithSurfaceTarget);
                                            }

                                            var exportIntersectP = exportIntersectPoint;

                                            if (exportIntersectP != null)
                                            {
                                                offsetPt.X = exportIntersectP.X;
                                                offsetPt.Y = exportIntersectP.Y;
                                            }
                                        }
                                    }
                                    break;

                                default:
                                    break;
                            }    // switch

                            // Added whether or not a mode moved it, and in list order, so later
                            // points can use it as their from point.
                            geometry.Points.Add(offsetPt);

                            // When the child's AutoLink literal is true, a link is added from the
                            // from point to this point. It is named by AutoLinkGeometryName,
                            // shares the point's ActivityId and is auxiliary if either end is.
                            if ((pointActivity.AutoLink.Expression as Literal<bool>).Value && fromPoint != null && offsetPt != null)
                            {
                                var link = new Link(fromPoint, offsetPt);
                                link.ActivityId = offsetPt.ActivityId;
                                link.GeometryId = (pointActivity.AutoLinkGeometryName.Expression as Literal<string>).Value;
                                if (pointActivity.AutoLinkCodes != null)
                                {
                                    var autoLinkCodesCout = pointActivity.AutoLinkCodes.Count;
                                    link.Codes = new string[autoLinkCodesCout];
                                    for (int i = 0; i < autoLinkCodesCout; i++)
                                    {
                                        link.Codes[i] = (pointActivity.AutoLinkCodes[i].Expression as Literal<string>).Value;
                                    }
                                }

                                link.IsAuxiliary = fromPoint.IsAuxiliary || offsetPt.IsAuxiliary;

                                if (ActivityDesigntime.Instance != null)
                                {
                                    link.DisplayName = pointActivity.DisplayName;
                                }

                                geometry.Links.Add(link);
                            }

                            // Only the first child with a matching id is used.
                            break;
                        }
                    }
                }
            }

            // Links are handled after every point is in the geometry, so end-point names can
            // resolve to any offset point.
            foreach (var link in offset.Links)
            {
                foreach (var activity in Activities)
                {
                    if (activity is CreateLink linkActivity)
                    {
                        if (link.ActivityId == (linkActivity.ActivityId.Expression as Literal<int>).Value)
                        {
                            link.GeometryId = (linkActivity.LinkNumber.Expression as Literal<string>).Value;
                            link.ApplyAOR = (linkActivity.ApplyAOR.Expression as Literal<bool>).Value;

                            var startPointName = (linkActivity.StartPoint.Expression as Literal<string>).Value;
                            var endPointName = (linkActivity.EndPoint.Expression as Literal<string>).Value;

                            // Ends are replaced by geometry points looked up by the child's start
                            // and end names, so a point renamed on its CreatePoint child is still
                            // reached when the CreateLink names it.
                            link.Points.Clear();
                            link.Points.Add(geometry.GetPoint(startPointName));
                            link.Points.Add(geometry.GetPoint(endPointName));

                            if (linkActivity.LinkCodes != null)
                            {
                                var linkCodesCount = linkActivity.LinkCodes.Count;
                                link.Codes = new string[linkCodesCount];
                                for (int i = 0; i < linkCodesCount; i++)
                                {
                                    link.Codes[i] = (linkActivity.LinkCodes[i].Expression as Literal<string>).Value;
                                }
                            }

                            break;
                        }
                    }
                }

                // Links without a matching CreateLink keep their original ends and are still
                // added.
                geometry.Links.Add(link);
            }
        }

        /// <summary>
        /// Horizontal distance that covers height at the given slope: |height / slope| when height
        /// and slope have the same sign, 0 when both are zero, and false otherwise with distance
        /// left at 0. isRightSide false negates the result. Example: slope −0.02 with height −1
        /// gives 50, or −50 for the left; slope −0.02 with height +1 fails.
        /// </summary>
        private bool CalDistance(double slope, double height, bool isRightSide, out double distance)
        {
            distance = 0;

            if (slope > 0)
            {
                if (height <= 0)
                    return false;
                else
                    distance = Math.Abs(height / slope);
            }
            else if (slope < 0)
            {
                if (height >= 0)
                    return false;
                else
                    distance = Math.Abs(height / slope);
            }
            else
            {
                if (height < 0 || height > 0)
                {
                    return false;
                }
                else
                {
                    distance = 0;
                }
            }


            if (isRightSide == false)
            {
                distance = -distance;
            }

            return true;
        }

        /// <summary>
        /// Picks the first neighbour of current, in index order, that is not previous. Returns
        /// false with next = −1 when current has no other neighbour, which marks the end of an open
        /// chain.
        /// </summary>
        private bool FindNextLink(int previous, int current, ref int next, int[,] adjacentMatrix, int count)
        {
            for (int i = 0; i < count; ++i)
            {
                //there is a link between current and the node
                //the node is not the previous
                if (adjacentMatrix[current, i] == 1 && i != previous)
                {
                    next = i;
                    return true;
                }
            }
            next = -1;
            return false;
        }

        /// <summary>
        /// Two links touch when any end of one equals any end of the other under the Point ==
        /// operator.
        /// </summary>
        private bool IsAdjacent(Link A, Link B)
        {
            if (A.StartPoint == B.StartPoint || A.StartPoint == B.EndPoint || A.EndPoint == B.StartPoint || A.EndPoint == B.EndPoint)
            {
                return true;

            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Orders links by shared ends into sortedLinks, setting isPloyLine for an open chain or
        /// isPloyGon for a closed loop, and returns true when either flag is set. The flags are not
        /// cleared on entry, so callers pass false. A set that is neither may still leave partial
        /// entries in sortedLinks.
        /// </summary>
        private bool SortLinks(List<Link> links, List<Link> sortedLinks, ref bool isPloyLine, ref bool isPloyGon)
        {

            var count = links.Count;
            // Symmetric adjacency matrix with a zero diagonal; each row sum is that link's
            // neighbour count.
            int[,] matrix = new int[count, count];

            for (var i = 0; i < count; i++)
            {
                for (var j = 0; j < count; j++)
                {
                    if (i != j)
                    {
                        if (IsAdjacent(links[i], links[j]))
                        {
                            matrix[i, j] = 1;
                        }
                        else
                        {
                            matrix[i, j] = 0;
                        }
                    }
                    else
                    {
                        matrix[i, j] = 0;
                    }
                }
            }

            for (var i = 0; i < count; i++)
            {
                var num = 0;
                for (var j = 0; j < count; j++)
                {
                    num = num + matrix[i, j];
                }

                // A link touching more than two others clears both flags.
                if (num > 2)
                {
                    isPloyLine = false;
                    isPloyGon = false;
                }
            }

            for (var i = 0; i < count; i++)
            {
                var num = 0;
                for (var j = 0; j < count; j++)
                {
                    num = num + matrix[i, j];
                }

                // The scan stops at the first link with no neighbours or with one neighbour, which
                // is a chain end. Links with two neighbours are passed over until the last index,
                // where a loop walk starts; links with more are passed over entirely.
                if (num == 0)
                {
                    isPloyLine = false;
                    isPloyGon = false;
                    break;
                }
                else if (num == 1)
                {
                    // Walk from the chain end with count attempts: a chain of n links succeeds n −
                    // 1 times and must fail exactly on the last attempt. Example: A-B-C from A
                    // adds B, then C, then finds nothing, so it is an open chain of three.
                    sortedLinks.Add(links[i]);
                    int previous = -1, current = i, next = -1;
                    for (var j = 0; j < count; ++j)
                    {
                        if (FindNextLink(previous, current, ref next, matrix, count))
                        {
                            previous = current;
                            current = next;
                            sortedLinks.Add(links[next]);
                        }
                        else
                        {
                            // A dead end before the last attempt means the links do not all
                            // connect in one chain.
                            if (j < count - 1)
                            {
                                isPloyLine = false;
                                break;
                            }
                        }
                        // A last attempt that still finds a link means the walk went past n links,
                        // so the set is not a single open chain.
                        if (j == count - 1)
                        {
                            if (next == -1)
                            {
                                isPloyLine = true;

                            }
                            else if (next != -1)
                            {
                                isPloyLine = false;
                            }
                        }
                    }
                    break;

                }
                else if (num == 2 && i == count - 1)
                {
                    // Reached only when no earlier link had zero or one neighbour. The walk adds n
                    // links, the last being the start link itself, and the set is a loop only when
                    // the n-th step returns to it. Example: triangle A, B, C walked from C adds A,
                    // B, then C.
                    int previous = -1, current = i, next = -1;
                    for (var j = 0; j < count; ++j)
                    {
                        if (FindNextLink(previous, current, ref next, matrix, count))
                        {
                            previous = current;
                            current = next;
                            sortedLinks.Add(links[next]);
                        }
                        else
                        {
                            // Running out of neighbours means a dead end, so no loop.
                            isPloyGon = false;
                            break;
                        }
                        if (j == count - 1)
                        {
                            if (next != i)
                            {
                                isPloyGon = false;
                            }
                            else if (next == i)
                            {
                                isPloyGon = true;
                            }
                        }

                    }
                }
            }
            if (isPloyLine || isPloyGon)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// After the base metadata, the OffsetCodes arguments are bound under their property name
        /// and then validated.
        /// </summary>
        protected override void CacheMetadata(CodeActivityMetadata metadata)
        {
            base.CacheMetadata(metadata);

            BindCodeArguments(metadata, OffsetCodes, this.PropertyName(p => p.OffsetCodes));
            ValidateCodeArguments(metadata, OffsetCodes);
        }
    }
}
