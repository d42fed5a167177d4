using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using Dynamo.Graph.Nodes;
using DynamoServices;
using AcMgd = Autodesk.AutoCAD;
using AeccMgd = Autodesk.Civil;
using PGeom = Autodesk.DesignScript.Geometry;
using Autodesk.Civil.DynamoNodes;
using CoordinateSystem = Autodesk.DesignScript.Geometry.CoordinateSystem;
using System.Collections.Immutable;
using ChannelSection = Autodesk.Civil.DynamoNodes.ChannelSection;
using Point = Autodesk.DesignScript.Geometry.Point;
using ChannelSectionUI = Autodesk.Civil.DatabaseServices.CrossSectionType;
using AcDbChannel = Autodesk.Civil.DatabaseServices.Channel;

namespace Autodesk.Civil.DynamoNodes
{
    /// <summary>
    /// Channel is a civil drainage entity generated to simulate 
    /// open channel drainage.
    /// </summary>
    [RegisterForTrace]
    public class Channel : CivilObject
    {
        #region Public constructor and methods
        internal AcDbChannel MgdChannel => AcObject as AcDbChannel;

        internal Channel(AcDbChannel channel, bool isDynamoOwned) : base(channel, isDynamoOwned)
        {
        }

        public override string ToString()
        {
            return "Channel(Name = " + Name + ")";
        }
        /// <summary>
        /// Gets the average loss coefficient on this channel.
        /// </summary>
        public double AverageLossCoefficient => this.MgdChannel.AverageLossCoefficient;

        /// <summary>
        /// Gets the channels baseline object.
        /// </summary>
        public CivilObject BaselineObject => Civil3DUtility.GetCivilObjectById(MgdChannel.BaselineId);

        /// <summary>
        /// Gets the type of the channels baseline.
        /// </summary>
        public string BaselineType => MgdChannel.BaselineType.ToString();

        /// <summary>
        /// Create a channel given a profile and a section
        /// </summary>
        /// <param name="alignment">Selected alignment</param>
        /// <param name="profile">Selected Profile</param>
        /// <param name="name">Selected name for the channel</param>
        /// <param name="sectionType">Selected cross section type, 
        /// Can be a string formatted as "Trapezoidal", "Triangular", "Rectangular", "Custom"
        /// or as an ordinal value, the index of the cross section type in this documents order as inserted in "CrossSectionType" Enumeration</param>
        /// <returns>Returns the created channel</returns>
        public static Channel ByAlignmentProfile(Alignment alignment, Profile profile, string name, string sectionType = "Trapezoidal")
        {
            // Enum.Parse is case-insensitive here and also accepts a numeric string, so "2" maps
            // to the third CrossSectionType member. An unknown name throws ArgumentException
            // before any database work starts.
            CrossSectionType crossSectionType = (CrossSectionType)Enum.Parse(typeof(CrossSectionType), sectionType, true);
            // The profile id is passed through so a later run can detect a changed profile and
            // rebuild the channel instead of only renaming it.
            return CreateTracedChannel(name, crossSectionType, ChannelBaselineType.Alignment, alignment.InternalObjectId, profile.InternalObjectId);

        }

        /// <summary>
        /// Create a channel given a feature line and a section
        /// </summary>
        /// <param name="featureLine">Selected feature line</param>
        /// <param name="name">Selected name for the channel</param>
        /// <param name="sectionType">Selected cross section type, 
        /// Can be a string formatted as "Trapezoidal", "Triangular", "Rectangular", "Custom"
        /// or as an ordinal value, the index of the cross section type in this documents order as inserted in "CrossSectionType" Enumeration</param>
        /// <returns>Returns the created channel</returns>
        public static Channel ByFeatureLine(FeatureLine featureLine, string name, string sectionType = "Trapezoidal")
        {
            CrossSectionType crossSectionType = (CrossSectionType)Enum.Parse(typeof(CrossSectionType), sectionType, true);
            // ObjectId.Null stands in for the profile because feature-line channels take their
            // elevations from the feature line. The rebuild check in CreateTracedChannel only
            // compares the profile for alignment baselines.
            return CreateTracedChannel(name, crossSectionType, ChannelBaselineType.FeatureLine, featureLine.InternalObjectId, ObjectId.Null);
        }

        /// <summary>
        /// Gets the cross section object associated to this channel.
        /// </summary>
        public ChannelSection CrossSection => new ChannelSection(this);

        /// <summary>
        /// Gets the elevation at the end of the channel.
        /// </summary>
        public double EndElevation => this.MgdChannel.EndElevation;

        /// <summary>
        /// Gets the maximum station on the baseline.
        /// </summary>
        public double EndStation => MgdChannel.EndStation;

        /// <summary>
        /// Gets the entry loss coefficient on this channel.
        /// </summary>
        public double EntryLossCoefficient => this.MgdChannel.EntryLossCoefficient;
        /// <summary>
        /// Gets the exit loss coefficient on this channel.
        /// </summary>
        public double ExitLossCoefficient => this.MgdChannel.ExitLossCoefficient;
        /// <summary>
        /// Gets the channels inlet connection.
        /// </summary>
        public CivilObject InletConnection => Civil3DUtility.GetCivilObjectById(MgdChannel.StartConnectionId);

        /// <summary>
        /// Gets whether the station range is defined.
        /// </summary>
        public bool IsStationRangeDefined => MgdChannel.IsStationRangeDefined;

        /// <summary>
        /// Gets the length of the channel.
        /// </summary>
        public double Length => MgdChannel.Length2D;

        /// <summary>
        /// Gets the channels longitudinal slope.
        /// </summary>
        public double LongitudinalSlope => this.MgdChannel.LongitudinalSlope;

        /// <summary>
        /// Gets the Manning coefficient on this channel.
        /// </summary>
        public double ManningCoefficient => this.MgdChannel.ManningCoefficient;

        /// <summary>
        /// Gets the channels outlet connection.
        /// </summary>
        public CivilObject OutletConnection => Civil3DUtility.GetCivilObjectById(MgdChannel.EndConnectionId);

        /// <summary>
        /// Gets the channels profile.
        /// </summary>
        public Profile Profile => Civil3DUtility.GetCivilObjectById<Profile>(MgdChannel.ProfileId);

        /// <summary>
        /// Sets the average loss coefficient on this channel.
        /// </summary>
        public Channel SetAverageLossCoefficient(double averageLossCoefficient)
        {
            return DoWriteOperation(c =>
            {
                c.AverageLossCoefficient = averageLossCoefficient;
            });
        }

        /// <summary>
        /// Sets the maximum station on the baseline.
        /// </summary>
        public Channel SetEndStation(double endStation)
        {
            // Unlike the other setters this does not go through DoWriteOperation, but it keeps the
            // same upgrade, write, downgrade order.
            MgdChannel.UpgradeOpen();
            // Setting an end station only takes effect when a station range is defined, so the
            // flag is turned on first. Calling SetStationRangeDefined(false) afterwards switches
            // the range off again.
            MgdChannel.IsStationRangeDefined = true;
            MgdChannel.EndStation = endStation;
            MgdChannel.DowngradeOpen();
            return this;
        }
        /// <summary>
        /// Sets the entry loss coefficient on this channel.
        /// </summary>
        public Channel SetEntryLossCoefficient(double entryLossCoefficient)
        {
            return DoWriteOperation(c =>
            {
                c.EntryLossCoefficient = entryLossCoefficient;
            });
        }
        /// <summary>
        /// Sets the exit loss coefficient on this channel.
        /// </summary>
        public Channel SetExitLossCoefficient(double exitLossCoefficient)
        {
            return DoWriteOperation(c =>
            {
                c.ExitLossCoefficient = exitLossCoefficient;
            });
        }

        /// <summary>
        /// Sets the channels inlet connection.
        /// </summary>
        public Channel SetInletConnection(CivilObject civilObject)
        {
            return DoWriteOperation(c =>
            {
                // A null input clears the inlet connection by storing ObjectId.Null instead of
                // throwing.
                c.StartConnectionId = civilObject?.InternalObjectId ?? ObjectId.Null;
            });
        }

        /// <summary>
        /// Sets the Manning coefficient on this channel.
        /// </summary>
        public Channel SetManningCoefficient(double manningCoefficient)
        {
            return DoWriteOperation(c =>
            {
                c.ManningCoefficient = manningCoefficient;
            });
        }

        /// <summary>
        /// Sets the channels outlet connection.
        /// </summary>
        public Channel SetOutletConnection(CivilObject civilObject)
        {
            return DoWriteOperation(c =>
            {
                // A null input clears the outlet connection, the same way as SetInletConnection.
                c.EndConnectionId = civilObject?.InternalObjectId ?? ObjectId.Null;
            });
        }

        /// <summary>
        /// Sets the minimum station on the baseline.
        /// </summary>
        public Channel SetStartStation(double startStation)
        {
            MgdChannel.UpgradeOpen();
            // The range flag is turned on before the start station is written, the same as in
            // SetEndStation.
            MgdChannel.IsStationRangeDefined = true;
            MgdChannel.StartStation = startStation;
            MgdChannel.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Sets whether the station range is defined.
        /// </summary>
        public Channel SetStationRangeDefined(bool stationRangeDefined)
        {
            return DoWriteOperation(c =>
            {
                c.IsStationRangeDefined = stationRangeDefined;
            });
        }

        /// <summary>
        /// Gets the elevation at the start of the channel.
        /// </summary>
        public double StartElevation => this.MgdChannel.StartElevation;

        /// <summary>
        /// Gets the start Station
        /// </summary>
        public double StartStation => MgdChannel.StartStation;
        #endregion

        #region Private Helper methods
        /// <summary>
        /// Every write on the wrapped channel comes through here. The object is upgraded to write
        /// mode, changed, then downgraded again, and this returns the node so calls can be chained.
        /// If the operation throws, DowngradeOpen is skipped and the object stays open for write.
        /// </summary>
        internal Channel DoWriteOperation(Action<AcDbChannel> operation)
        {
            MgdChannel.UpgradeOpen();
            operation(MgdChannel);
            MgdChannel.DowngradeOpen();
            return this;
        }


        /// <summary>
        /// This either reuses the channel bound to this node's trace or creates a new one, so
        /// rerunning the graph updates one entity instead of piling up copies. It returns null if
        /// the id does not resolve to a channel.
        /// </summary>
        private static Channel CreateTracedChannel(String name, CrossSectionType sectionType, ChannelBaselineType baselineType, ObjectId baselineId, ObjectId profileId)
        {
            // Creation is deferred into a local function so it can run from both the "no trace"
            // path and the "baseline changed" path.
            ObjectId createChannel()
            {
                if (baselineType == ChannelBaselineType.FeatureLine)
                    return AcDbChannel.CreateFromFeatureLine(name, baselineId);
                if (baselineType == ChannelBaselineType.Alignment)
                    return AcDbChannel.CreateFromAlignment(name, baselineId, profileId);
                // Only FeatureLine and Alignment baselines can be created. Any other value throws
                // ArgumentException.
                throw new ArgumentException("baselineType is an unsupported channel baseline type.");
            }

            // The section data is built before the transaction opens, so an unsupported section
            // type fails before the drawing is touched.
            ChannelDesignCrossSection surfaceCrossSection = ChannelDesignCrossSectionFactory.CreateCrossSectionData(sectionType);

            using (var docCtx = new DocumentContext(Document.Current.AcDocument))
            {
                ObjectId existingChannelId = ElementBinder.GetObjectIdFromTrace(docCtx.Database);
                // A trace id can point to an entity the user has since erased. In that case a new
                // channel is created instead of reopening the erased one.
                if (existingChannelId.IsValid && !existingChannelId.IsErased)
                {
                    AcDbChannel existingChannel = docCtx.Transaction.GetObject(existingChannelId, OpenMode.ForWrite) as AcDbChannel;
                    // If the traced id resolves to something that is not a channel, nothing is
                    // created. The cast below then yields null, and the method returns null.
                    if (existingChannel != null)
                    {
                        //update channel properties based on input
                        existingChannel.Name = name;
                        // The name can be changed in place, but the baseline and, for alignments,
                        // the profile cannot. When either one differs, the old entity is erased
                        // and replaced, which gives it a new ObjectId.
                        if (existingChannel.BaselineId != baselineId || (baselineType == ChannelBaselineType.Alignment && existingChannel.ProfileId != profileId))
                        {
                            existingChannel.Erase();
                            existingChannelId = createChannel();
                        }
                    }
                }
                else
                {
                    existingChannelId = createChannel();
                }

                // The object is reopened by id because existingChannelId may now refer to a newly
                // created channel instead of the one opened above.
                var channel = (docCtx.Transaction.GetObject(existingChannelId, OpenMode.ForWrite) as AcDbChannel);
                if (channel != null)
                {
                    // The section is applied on every run, so the sectionType input always
                    // overrides edits made to the section since the last run.
                    channel.CrossSectionData = surfaceCrossSection;
                    return new Channel(channel, isDynamoOwned: true);
                }
            }
            return null;
        }
        #endregion
    }
}
