/*
 * Exposes Civil 3D profile view depth labels as Dynamo nodes. ByPoints checks its inputs, picks a
 * layer and a style (the named one or the settings default), and creates the label through
 * CommonConstruct. CommonConstruct receives one lambda that creates a new label and one that
 * updates an existing label. The point getters and setters read and write the label's start and
 * end points, using the base class's pattern of upgrading the label and then downgrading it.
 */
namespace Autodesk.Civil.DynamoNodes
{
    using System;
	using Autodesk.AutoCAD.DatabaseServices;
	using Autodesk.AutoCAD.DynamoApp.Services;
	using Autodesk.AutoCAD.DynamoNodes;
    using Autodesk.Civil.ApplicationServices;
    using Autodesk.DesignScript.Geometry;
	using Autodesk.DesignScript.Runtime;
	using DynamoServices;

    using CivilProfileViewDepthLabel = Autodesk.Civil.DatabaseServices.ProfileViewDepthLabel;
    using Point = Autodesk.DesignScript.Geometry.Point;

    [RegisterForTrace]
    public class ProfileViewDepthLabel : Label
    {
        /// <summary>
        /// Gives null when AcObject is not a profile view depth label, because it uses an "as"
        /// cast.
        /// </summary>
        internal CivilProfileViewDepthLabel TheProfileViewDepthLabel => this.AcObject as CivilProfileViewDepthLabel;

        internal ProfileViewDepthLabel(CivilProfileViewDepthLabel ProfileViewDepthLabel, bool isDynamoOwned) : base(ProfileViewDepthLabel, isDynamoOwned) { }
        
        public static ProfileViewDepthLabel ByPoints(ProfileView profileView, Point point1, Point point2, string labelStyleName = "")
        {
            ArgumentNullException.ThrowIfNull(profileView, nameof(profileView));
            ArgumentNullException.ThrowIfNull(point1, nameof(point1));
            ArgumentNullException.ThrowIfNull(point2, nameof(point2));

            var endPt = Point.ByCoordinates(point1.X,
                                    point1.Y + 1.0E-05,
                                    point1.Z);

            // The null arguments are checked first, so they throw even when there is no active
            // document. A missing document itself gives null.
            Autodesk.Civil.ApplicationServices.CivilDocument doc = CivilApplication.ActiveDocument;
            if (doc is null)
                return null;

            string layer = Civil3DUtility.GetDefaultLayerName(Settings.SettingsObjectLayerType.Profile);
            // A blank labelStyleName falls back to the depth label style named in the
            // add-depth-label command settings, and then to the first depth label style.
            var labelStyleId = LabelCreationHelper.GetLabelStyleIdOrDefault<Settings.SettingsCmdAddProfileViewDepthLbl>(
                labelStyleName,
                doc.Styles.LabelStyles.ProfileViewLabelStyles.DepthLabelStyles,
                settings => settings.Styles.ProfileDepthLabelStyleId);

            var modelSpace = Document.Current.ModelSpace;

            return CommonConstruct<ProfileViewDepthLabel, CivilProfileViewDepthLabel>(layer, modelSpace,
                ctx =>
                {
                    var labelId = CivilProfileViewDepthLabel.Create(
                        profileView.InternalObjectId, labelStyleId,
                        point1.ToAc2d(), endPt.ToAc2d());

                    return ctx.Transaction.GetObject(labelId, OpenMode.ForWrite) as CivilProfileViewDepthLabel;
                },
                (ctx, aLabel, existing) => 
                {
					// The update lambda rejects an existing label whose FeatureId is not this
					// profile view. Otherwise it rewrites both points and the style on the
					// existing label.
					if (aLabel.FeatureId != profileView.InternalObjectId)
                        return false; // label was moved

                    aLabel.StartPoint = point1.ToAc2d();
                    aLabel.EndPoint = point2.ToAc2d();
                    aLabel.StyleId = labelStyleId;

                    return true;
				});
        }

        /// <summary>
        ///     Gets the label's point1.
        /// </summary>
        public Point Point1 => TheProfileViewDepthLabel.StartPoint.ToDyn();

        /// <summary>
        ///     Sets the label's point1.
        /// </summary>
        public ProfileViewDepthLabel SetPoint1(Point point1)
        {
            // The point is passed through ToAc2d before being stored as the label's start point.
            this.TheProfileViewDepthLabel.UpgradeOpen();
            this.TheProfileViewDepthLabel.StartPoint = point1.ToAc2d();
            this.TheProfileViewDepthLabel.DowngradeOpen();
            return this;
        }

        /// <summary>
        ///     Gets the label's point2.
        /// </summary>
        public Point Point2 => TheProfileViewDepthLabel.EndPoint.ToDyn();

        /// <summary>
        ///     Sets the label's point2.
        /// </summary>
        public ProfileViewDepthLabel SetPoint2(Point point2)
        {
            this.TheProfileViewDepthLabel.UpgradeOpen();
            this.TheProfileViewDepthLabel.EndPoint = point2.ToAc2d();
            this.TheProfileViewDepthLabel.DowngradeOpen();
            return this;
        }

        public override string ToString()
        {
            // The attached object is cast to the ProfileView node so that its name can be shown.
            var profileView = this.ObjectAttachedTo as ProfileView;
            return $"ProfileViewDepthLabel(Style = {this.TheLabel.StyleName}, Profile View = {profileView.Name})";
        }
    }
}
