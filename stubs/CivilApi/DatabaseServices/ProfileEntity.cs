// Stand-in for the civil layer: an element of a profile (a tangent or a vertical curve).
namespace Autodesk.Civil.DatabaseServices
{
    public abstract partial class ProfileEntity
    {
        public abstract ProfileEntityType EntityType { get; }

        public uint EntityId { get; internal set; }

        /// <summary>Id of the element before this one, or 0 at the start.</summary>
        public uint EntityBefore { get; internal set; }

        /// <summary>Id of the element after this one, or 0 at the end.</summary>
        public uint EntityAfter { get; internal set; }

        public double StartStation { get; internal set; }
        public double EndStation { get; internal set; }
        public double StartElevation { get; internal set; }
        public double EndElevation { get; internal set; }
        public double Length { get => EndStation - StartStation; set => EndStation = StartStation + value; }

        public ProfileEntityConstraintType Constraint1 => ProfileEntityConstraintType.Fixed;
        public ProfileEntityVerticalConstraintType Constraint2 => ProfileEntityVerticalConstraintType.Fixed;

        /// <summary>The profile's design speed; none is set on profiles made here.</summary>
        public double HighestDesignSpeed { get; internal set; }

        /// <summary>Minimum K values for headlight, passing and stopping sight distance; none is checked here.</summary>
        public double MinimumKValueHSD { get; internal set; }
        public double MinimumKValuePSD { get; internal set; }
        public double MinimumKValueSSD { get; internal set; }
    }
}
