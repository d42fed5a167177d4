/*
 * Models the slope-correction data at one station and writes it as XML for a report.
 * SlopeCorrection keeps an ordered list of lanes and lane breaks, possibly with a SingleCrossSlope
 * entry among them, and finds a lane by its position among lanes only. Setting a lane's accepted
 * cross slope through SlopeCorrection recomputes the LaneBreakSlope entries on either side. Those
 * breaks derive their value from the accepted slopes of their two neighbouring lanes. Every type
 * here implements only the writing half of IXmlSerializable: reading and schema requests throw
 * NotImplementedException, and lanes and breaks write empty strings when marked invalid.
 */
using Autodesk.Civil.BrileTra.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.Civil.BrileTra.ViewModel
{
    /// <summary>
    /// XmlRoot names the element SlopeCorrection when an XmlSerializer writes this type; WriteXml
    /// fills it with station attributes and the LaneAndBreaks child.
    /// </summary>
    [XmlRootAttribute("SlopeCorrection")]
    public class SlopeCorrection : IXmlSerializable
    {
        /// <summary>
        /// Starts at Double.MaxValue until a caller assigns a station; WriteXml formats whatever
        /// value is present.
        /// </summary>
        public double Station = Double.MaxValue;
        /// <summary>
        /// Lane indices used by GetLaneByLaneIndex and GetLaneBreaksAndSetAcceptedCrossSlope count
        /// only the Lane entries of this list, skipping breaks and the SingleCrossSlope.
        /// </summary>
        public List<LaneOrBreak> LaneAndBreaks = new List<LaneOrBreak>();
        
        // hold references to SingleCrossSlope that will be serialized
        public SingleCrossSlope SingleCrossSlope { get; set; } 

        #region IXmlSerializable Members

        /// <summary>
        /// Schema requests and reading both throw, so this type supports writing only.
        /// </summary>
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            throw new NotImplementedException();
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Writes the station as three attributes: through the station formatter, as the raw double
        /// via ToString (which follows the current culture), and as a station-equation string
        /// looked up from RehabManager's current region.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            AeccReportStationCellFormatter stationFormatter = new AeccReportStationCellFormatter(null);
            writer.WriteAttributeString("RawStation", stationFormatter.AsString(Station));
            writer.WriteAttributeString("RawStationDouble", Station.ToString());
            writer.WriteAttributeString("Station", RehabManager.Instance.CurrentRegionHasRehab.GetStationEquationStringByRawStation(Station));
            writer.WriteStartElement("LaneAndBreaks");
            foreach (var item in LaneAndBreaks)
            {
                // A serializer for each item's runtime type writes the item inside its own XmlRoot
                // element name, such as Lane or LaneBreakSlope, and calls that item's WriteXml.
                XmlSerializer serializer = new XmlSerializer(item.GetType());
                var singleCrossSlope = item as SingleCrossSlope;
                // A SingleCrossSlope entry is written only when the SingleCrossSlope property is
                // Effective. The flag comes from the property, not the item, so the property must
                // be set whenever the list holds such an entry. All other items are always
                // written.
                if (singleCrossSlope != null && SingleCrossSlope.Effective)
                {
                    serializer.Serialize(writer, item);
                }
                else if (singleCrossSlope == null)
                {
                    serializer.Serialize(writer, item);
                }
            }
            writer.WriteEndElement(); // LaneAndBreaks
        }

        #endregion

        /// <summary>
        /// Get the Lane object with indicated index.
        /// </summary>
        /// <param name="laneIndexInput"></param>
        /// <returns></returns>
        internal Lane GetLaneByLaneIndex(int laneIndexInput)
        {
            // iLaneIndex starts at -1 and counts only Lane entries, so for [Lane, LaneBreakSlope,
            // Lane] an input of 1 returns the third element. A negative or too large index returns
            // null.
            int iLaneIndex = -1;
            foreach (var item in LaneAndBreaks)
            {
                var lane = item as Lane;
                if (lane != null)
                {
                    iLaneIndex++;
                    if (laneIndexInput == iLaneIndex)
                        return lane;
                }
            }
            return null;
        }

        /// <summary>
        /// Set accepted cross slope to indicated Lane, and calculate relative LaneBreakSlope
        /// </summary>
        /// <param name="laneIndexInput"></param>
        /// <param name="acceptedCrossSlope"></param>
        /// <param name="previousLaneBreakSlope"></param>
        /// <param name="nextLaneBreakSlope"></param>
        /// <returns></returns>
        internal Lane GetLaneBreaksAndSetAcceptedCrossSlope(
            int laneIndexInput, double acceptedCrossSlope, out LaneBreakSlope previousLaneBreakSlope, out LaneBreakSlope nextLaneBreakSlope)
        {
            // Both outputs stay null when no lane has the index, or when a neighbour is not a
            // LaneBreakSlope.
            previousLaneBreakSlope = null;
            nextLaneBreakSlope = null;

            int iLaneIndex = -1;
            for (int i = 0; i < LaneAndBreaks.Count; i++)
            {
                var lane = LaneAndBreaks[i] as Lane;
                if (lane != null)
                {
                    iLaneIndex++;
                    if (laneIndexInput == iLaneIndex)
                    {
                        // The lane's slope is set before its neighbours recalculate, because
                        // CalculateValue reads AcceptedCrossSlope from the lanes on both sides of
                        // a break.
                        lane.SetAcceptedCrossSlope(acceptedCrossSlope);
                        if (i - 1 >= 0)
                        {
                            // The SingleCrossSlope entry, compared by reference, can sit between a
                            // lane and its break and is stepped over. Example: in [Lane0, Break,
                            // SingleCrossSlope, Lane1], lane index 1 is at i = 3 and its previous
                            // break is taken from i = 1.
                            if (LaneAndBreaks[i - 1] == SingleCrossSlope)
                            {
                                if (i - 2 >= 0)
                                {
                                    previousLaneBreakSlope = LaneAndBreaks[i - 2] as LaneBreakSlope;
                                }
                            }
                            else
                            {
                                previousLaneBreakSlope = LaneAndBreaks[i - 1] as LaneBreakSlope;
                            }
                            if (previousLaneBreakSlope != null)
                            {
                                previousLaneBreakSlope.CalculateValue();
                            }
                        }
                        if (i + 1 < LaneAndBreaks.Count)
                        {
                            // Mirrors the previous-side lookup: the SingleCrossSlope is skipped
                            // and the entry beyond it is cast, leaving null if that entry is not a
                            // break.
                            if (LaneAndBreaks[i + 1] == SingleCrossSlope)
                            {
                                if (i + 2 < LaneAndBreaks.Count)
                                {
                                    nextLaneBreakSlope = LaneAndBreaks[i + 2] as LaneBreakSlope;
                                }
                            }
                            else
                            {
                                nextLaneBreakSlope = LaneAndBreaks[i + 1] as LaneBreakSlope;
                            }
                            if (nextLaneBreakSlope != null)
                            {
                                nextLaneBreakSlope.CalculateValue();
                            }
                        }
                        // Only the first lane with the matching index changes. If none matches,
                        // the method returns null and nothing is modified.
                        return lane;
                    }
                }
            }
            return null;
        }

    } // SlopeCorrection

    /// <summary>
    /// Common base for list entries. Subclasses supply only WriteXml, and the reading and schema
    /// members throw.
    /// </summary>
    [XmlRootAttribute("LaneOrBreak")]
    public abstract class LaneOrBreak : IXmlSerializable
    {
        #region IXmlSerializable Members

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            throw new NotImplementedException();
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            throw new NotImplementedException();
        }

        abstract public void WriteXml(System.Xml.XmlWriter writer);

        #endregion
    }

    /// <summary>
    /// Slope change between two adjacent lanes, computed from their accepted cross slopes. The
    /// original value is captured once at construction; later CalculateValue calls update only the
    /// current value and the crown flag.
    /// </summary>
    [XmlRootAttribute("LaneBreakSlope")]
    public class LaneBreakSlope : LaneOrBreak
    {
        private double _value;
        private double _originalValue;
        private Lane _previousLane = null;
        private Lane _nextLane = null;
        private bool _isCrown = false;

        /// <summary>
        /// Valid only when both neighbouring lanes are valid. An instance from the public
        /// constructor always has both lanes, because CalculateValue throws when either is null.
        /// </summary>
        public bool IsValidLaneOrBreak
        {
            get { return _previousLane.IsValidLaneOrBreak && _nextLane.IsValidLaneOrBreak; }
        }
        public double OriginalValue
        {
            get { return _originalValue; }
        }
        public double LaneBreakSlopeValue
        {
            get { return _value; }
        }
        public bool IsCrown
        {
            get { return _isCrown; }
        }


        /// <summary>
        /// Leaves both lanes null; CalculateValue and IsValidLaneOrBreak both need them set.
        /// </summary>
        private LaneBreakSlope()
        {
        }

        public LaneBreakSlope(Lane previousLane, Lane nextLane)
        {
            _previousLane = previousLane;
            _nextLane = nextLane;
            this.CalculateValue();
            _originalValue = _value;
        }

        /// <summary>
        /// Left-left breaks use next minus previous, right-right breaks use previous minus next,
        /// and a left-then-right pair is the crown, which takes the absolute sum. Example: accepted
        /// slopes 0.02 then 0.03 give 0.01 on the left, 0.05 at the crown and -0.01 on the right. A
        /// right lane followed by a left lane, or a missing lane, throws.
        /// </summary>
        public void CalculateValue()
        {
            // Reset on each call so that only a left-then-right pair leaves the crown flag set.
            _isCrown = false;

            if (_previousLane != null && _nextLane != null)
            {
                if (_previousLane.LaneSide == LaneSideType.LeftSide)
                {
                    if (_nextLane.LaneSide == LaneSideType.LeftSide)
                    {
                        _value = _nextLane.AcceptedCrossSlope - _previousLane.AcceptedCrossSlope;
                    }
                    else
                    {
                        _isCrown = true;
                        _value = Math.Abs(_nextLane.AcceptedCrossSlope + _previousLane.AcceptedCrossSlope);
                    }
                }
                else
                {
                    if (_nextLane.LaneSide == LaneSideType.RightSide)
                    {
                        _value = _previousLane.AcceptedCrossSlope - _nextLane.AcceptedCrossSlope;
                    }
                    else
                    {
                        throw new Exception("LaneBreakSlope.CalculateValue() _previousLane or _nextLane LaneSide.");
                    }
                }
            }
            else
            {
                throw new Exception("LaneBreakSlope.CalculateValue() _previousLane or _nextLane is null.");
            }
        }

        /// <summary>
        /// Writes the formatted slope as plain text inside the element the serializer opened. When
        /// either lane is invalid, the element gets empty text.
        /// </summary>
        public override void WriteXml(System.Xml.XmlWriter writer)
        {
            // write value if it's valid
            if (this.IsValidLaneOrBreak)
            {
                AeccReportSlopeCellFormatter slopeFormatter = new AeccReportSlopeCellFormatter("");
                writer.WriteValue(slopeFormatter.AsString(LaneBreakSlopeValue));
            }
            else
            {
                writer.WriteValue(string.Empty);
            }
        }
    } // LaneBreakSlope

    /// <summary>
    /// One lane's slope data at the station, set by callers through public fields. LaneIndex and
    /// LaneSide are written to XML even when the lane is invalid.
    /// </summary>
    [XmlRootAttribute("Lane")]
    public class Lane : LaneOrBreak
    {
        #region fields
        public double? AlignmentSuperelevation = null;

        public int LaneIndex = 0;
        public double ExSlope = 0;
        public double IdealSlope;
        public double CorrectedCrossSlope = 0;
        public double RelativeGradient = 0;
        public double AcceptedCrossSlope;
        public double AcceptedRelGradient;
        public double IEOLOffset;
        public double OEOLOffset;
        public double OverlayDepth;
        public double MinimumClearance;
        public double SlopeTolerance;

        public UseProfileOptions UseProfileOptions;
        public int SubAssemblyIndex;
        Lane _previousLane = null;
        #endregion

        /// <summary>
        /// Either superelevation option returns AlignmentSuperelevation when it has a value;
        /// otherwise IdealSlope is returned, as it also is for the default UseIdealCrossSlope.
        /// Example: with OutsideLaneSuperelevation, superelevation 0.04 and IdealSlope 0.02, the
        /// result is 0.04; with no superelevation value it is 0.02.
        /// </summary>
        public double IdealSlopeOrSuperelevationSlope
        {
            get
            {
                if (OverlaySlopeOption == OverlaySlopeOptionType.InsideLaneSuperelevation)
                {
                    if (AlignmentSuperelevation.HasValue)
                    {
                        return AlignmentSuperelevation.Value;
                    }
                }
                else if (OverlaySlopeOption == OverlaySlopeOptionType.OutsideLaneSuperelevation)
                {
                    if (AlignmentSuperelevation.HasValue)
                    {
                        return AlignmentSuperelevation.Value;
                    }
                }
                return IdealSlope;
            }
        }

        // aka AutomaticTransitionSlope == idealSlope - actualSlope
        public double Difference {  get { return IdealSlopeOrSuperelevationSlope - ExSlope; } }

        public Lane PreviousLane
        {
            set { _previousLane = value;  }
            get { return _previousLane;  }
        }

        public RehabSubassemblyData RehabSubassemblyData { get; set; }

        /// <summary>
        /// Neighbouring LaneBreakSlope entries also read this flag, so marking a lane invalid
        /// blanks the breaks on both sides of it in the XML.
        /// </summary>
        public bool IsValidLaneOrBreak = true;

        public OverlaySlopeOptionType OverlaySlopeOption = OverlaySlopeOptionType.UseIdealCrossSlope;
        /// <summary>
        /// Left is the default side, so a lane whose side is never set counts as left when breaks
        /// compute their values.
        /// </summary>
        public LaneSideType LaneSide = LaneSideType.LeftSide;

        public Lane() {
            
        }

        #region IXmlSerializable Members

        /// <summary>
        /// Writes the index and side, then eight slope and gradient elements. An invalid lane
        /// writes the same element names with empty text, so every Lane element has the same shape.
        /// </summary>
        public override void WriteXml(System.Xml.XmlWriter writer)
        {
            var slopeFormatter = new AeccReportSlopeCellFormatter("");
            var gradientFormatter = new AeccReportRelGradientCellFormatter(0, "");

            writer.WriteElementString("LaneIndex", LaneIndex.ToString());
            string s = "";
            if (this.LaneSide == LaneSideType.LeftSide)
                s = "Left";
            else
                s = "Right";
            writer.WriteElementString("Side", s);
            if (this.IsValidLaneOrBreak)
            {
                writer.WriteElementString("ExSlope", slopeFormatter.AsString(this.ExSlope));
                writer.WriteElementString("IdealSlope", slopeFormatter.AsString(this.IdealSlopeOrSuperelevationSlope));
                writer.WriteElementString("SlopeTolerance", slopeFormatter.AsString(this.SlopeTolerance));
                // Difference follows the superelevation choice: IdealSlopeOrSuperelevationSlope
                // 0.04 with ExSlope 0.025 writes 0.015 through the slope formatter.
                writer.WriteElementString("Difference", slopeFormatter.AsString(this.Difference));
                writer.WriteElementString("CorrectedSlope", slopeFormatter.AsString(this.CorrectedCrossSlope));
                writer.WriteElementString("RelativeGradient", gradientFormatter.AsString(this.RelativeGradient));
                writer.WriteElementString("AcceptedSlope", slopeFormatter.AsString(this.AcceptedCrossSlope));
                writer.WriteElementString("AccecptedRelGradient", gradientFormatter.AsString(this.AcceptedRelGradient));
            }
            else
            {
                writer.WriteElementString("ExSlope", string.Empty);
                writer.WriteElementString("IdealSlope", string.Empty);
                writer.WriteElementString("SlopeTolerance", string.Empty);
                writer.WriteElementString("Difference", string.Empty);
                writer.WriteElementString("CorrectedSlope", string.Empty);
                writer.WriteElementString("RelativeGradient", string.Empty);
                writer.WriteElementString("AcceptedSlope", string.Empty);
                writer.WriteElementString("AccecptedRelGradient", string.Empty);
            }
        }

        #endregion

        /// <summary>
        /// Sets only this lane's value. The neighbouring breaks are recomputed by
        /// SlopeCorrection.GetLaneBreaksAndSetAcceptedCrossSlope, not here.
        /// </summary>
        internal void SetAcceptedCrossSlope(double dValue)
        {
            AcceptedCrossSlope = dValue;
        }
    } // Lane

    /// <summary>
    /// Holds left and right cross slopes, their relative gradients and a break slope as one list
    /// entry. Each current value is paired with an origin value that records the first non-null
    /// value assigned. A new entry starts not Effective, with all values null.
    /// </summary>
    [XmlRootAttribute("SingleCrossSlope")]
    public class SingleCrossSlope : LaneOrBreak
    {
        public SingleCrossSlope()
        {
            Effective = false;
            _leftLaneCrossSlope = null;
            _leftLaneRelGradient = null;
            _laneBreakSlope = null;
            _rightLaneCrossSlope = null;
            _rightLaneRelGradient = null;

            _oleftLaneCrossSlope = null;
            _oleftLaneRelGradient = null;
            _olaneBreakSlope = null;
            _orightLaneCrossSlope = null;
            _orightLaneRelGradient = null;
        }
        private double? _leftLaneCrossSlope;
        private double? _oleftLaneCrossSlope;
        private double? _leftLaneRelGradient;
        private double? _oleftLaneRelGradient;
        private double? _laneBreakSlope;
        private double? _olaneBreakSlope;
        private double? _rightLaneCrossSlope;
        private double? _orightLaneCrossSlope;
        private double? _rightLaneRelGradient;
        private double? _orightLaneRelGradient;

        public bool Effective { get; set; }

        /// <summary>
        /// Each setter stores the new value and copies it to the origin only while the origin is
        /// still null. Example: setting 0.02 then 0.025 leaves the current value at 0.025 and the
        /// origin at 0.02. Assigning null changes the current value but never an origin that is
        /// already set.
        /// </summary>
        public double? LeftLaneCrossSlope { get { return _leftLaneCrossSlope; } set { _leftLaneCrossSlope = value; if (!_oleftLaneCrossSlope.HasValue) _oleftLaneCrossSlope = _leftLaneCrossSlope; } }
        public double? OriginLeftLaneCrossSlope { get { return _oleftLaneCrossSlope; } }
        public double? LeftLaneRelGradient { get { return _leftLaneRelGradient; } set { _leftLaneRelGradient = value; if (!_oleftLaneRelGradient.HasValue) _oleftLaneRelGradient = _leftLaneRelGradient; } }
        public double? OriginLeftLaneRelGradient { get { return _oleftLaneRelGradient; } }
        public double? LaneBreakSlope { get { return _laneBreakSlope; } set { _laneBreakSlope = value; if (!_olaneBreakSlope.HasValue) _olaneBreakSlope = _laneBreakSlope; } }
        public double? OriginLaneBreakSlope { get { return _olaneBreakSlope; } }
        public double? RightLaneCrossSlope { get { return _rightLaneCrossSlope; } set { _rightLaneCrossSlope = value; if (!_orightLaneCrossSlope.HasValue) _orightLaneCrossSlope = _rightLaneCrossSlope; } }
        public double? OriginRightLaneCrossSlope { get { return _orightLaneCrossSlope; } }
        public double? RightLaneRelGradient { get { return _rightLaneRelGradient; } set { _rightLaneRelGradient = value; if (!_orightLaneRelGradient.HasValue) _orightLaneRelGradient = _rightLaneRelGradient; } }
        public double? OriginRightLaneRelGradient { get { return _orightLaneRelGradient; } }

        /// <summary>
        /// Writes nothing for an entry that is not Effective. Otherwise it writes five elements
        /// using the slope and relative-gradient formatters.
        /// </summary>
        public override void WriteXml(System.Xml.XmlWriter writer)
        {
            if (!Effective)
                return;

            var slopeFormatter = new AeccReportSlopeCellFormatter("");
            var gradientFormatter = new AeccReportRelGradientCellFormatter(0, "");

            writer.WriteElementString("LeftLaneCrossSlope", slopeFormatter.AsString(this.LeftLaneCrossSlope));
            writer.WriteElementString("LeftLaneRelGradient", gradientFormatter.AsString(this.LeftLaneRelGradient));
            writer.WriteElementString("LaneBreakSlope", slopeFormatter.AsString(this.LaneBreakSlope));
            writer.WriteElementString("RightLaneCrossSlope", slopeFormatter.AsString(this.RightLaneCrossSlope));
            writer.WriteElementString("RightLaneRelGradient", gradientFormatter.AsString(this.RightLaneRelGradient));
        }
    }// SingleCrossSlope
}// namespace
