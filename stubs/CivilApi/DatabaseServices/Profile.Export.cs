// Stand-in for the civil layer: a profile's elements, PVIs, extents and design settings.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Profile
    {
        public string DisplayName => Name;

        public override string StyleName { get; set; } = "Standard";

        public double Length => EndingStation - StartingStation;

        public double ElevationMin => vertices.Count == 0 ? 0 : vertices.Min(v => v.Y);

        public double ElevationMax => vertices.Count == 0 ? 0 : vertices.Max(v => v.Y);

        /// <summary>The offset of the profile from its alignment; profiles made here lie on it.</summary>
        public double Offset => 0.0;

        public bool IsEditable => ProfileType == ProfileType.FG;

        public UpdateModeType UpdateMode { get; set; } = UpdateModeType.Static;

        public bool Plinegen { get; set; }

        /// <summary>
        /// Always ObjectId.Null in this stub, whatever DesignCheckSetName holds; in Civil 3D it
        /// gives the design check set assigned to the profile.
        /// </summary>
        public ObjectId DesignCheckSetId => ObjectId.Null;

        public string DesignCheckSetName { get; set; } = string.Empty;

        public bool DesignSpeedBased { get; set; }

        public bool UseDesignCheckSet { get; set; }

        public bool UseDesignCriteriaFile { get; set; }

        /// <summary>One tangent between each two vertices.</summary>
        public ProfileEntityCollection Entities
        {
            get
            {
                // Built anew from the vertices on each read, so it holds only tangents; Civil 3D's
                // collection also holds the profile's vertical curves where its PVIs carry them.
                var entities = new List<ProfileEntity>();
                for (int i = 0; i + 1 < vertices.Count; i++)
                {
                    entities.Add(new ProfileTangent
                    {
                        EntityId = (uint)(i + 1),
                        EntityBefore = (uint)i,
                        EntityAfter = (uint)(i + 2 < vertices.Count ? i + 2 : 0),
                        StartStation = vertices[i].X,
                        StartElevation = vertices[i].Y,
                        EndStation = vertices[i + 1].X,
                        EndElevation = vertices[i + 1].Y,
                    });
                }
                return new ProfileEntityCollection(entities);
            }
        }

        /// <summary>The vertices as PVIs, with the grades into and out of each.</summary>
        public IList<ProfilePVI> PVIs
        {
            get
            {
                var pvis = new ProfilePVICollection(this);
                for (int i = 0; i < vertices.Count; i++)
                {
                    double gradeIn = i == 0 ? 0 : (vertices[i].Y - vertices[i - 1].Y) / (vertices[i].X - vertices[i - 1].X);
                    double gradeOut = i + 1 == vertices.Count ? 0 : (vertices[i + 1].Y - vertices[i].Y) / (vertices[i + 1].X - vertices[i].X);
                    pvis.Add(new ProfilePVI
                    {
                        Station = vertices[i].X,
                        Elevation = vertices[i].Y,
                        GradeIn = i == 0 ? gradeOut : gradeIn,
                        GradeOut = i + 1 == vertices.Count ? gradeIn : gradeOut,
                        EntityBefore = i,
                        EntityAfter = i + 1 < vertices.Count ? i + 1 : 0,
                        Owner = this,
                        Index = i,
                    });
                }
                return pvis;
            }
        }
    }
}
