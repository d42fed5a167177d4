// Stand-in for the civil layer's COM interop: a profile, wrapping the drawing profile object.
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.AECC.Interop.Land
{
    public class AeccProfile : AeccEntity
    {
        public AeccProfile(ObjectId id) : base(id)
        {
            if (!(Read() is Profile))
                throw new ArgumentException("The object is not a profile.", nameof(id));
        }

        private Profile Profile => (Profile)Read();

        public override string Name
        {
            get => Profile.Name;
            set => ((Profile)Write()).Name = value;
        }

        public string Description
        {
            get => Profile.Description;
            set => ((Profile)Write()).Description = value;
        }

        public AeccProfileType Type => Profile.ProfileType == ProfileType.EG ? AeccProfileType.aeccExistingGround : AeccProfileType.aeccFinishedGround;

        public double StartingStation => Profile.StartingStation;

        public double EndingStation => Profile.EndingStation;

        /// <summary>The alignment the profile runs along.</summary>
        public AeccAlignment Alignment => Profile.AlignmentId.IsNull ? null : new AeccAlignment(Profile.AlignmentId);

        public double ElevationAt(double station) => Profile.ElevationAt(station);

        /// <summary>The points of vertical intersection (the profile vertices), in station order.</summary>
        public AeccProfilePVIs PVIs => new AeccProfilePVIs(Profile.Vertices);
    }
}
