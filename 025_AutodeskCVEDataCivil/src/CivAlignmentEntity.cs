/*
 * Holds the data shared by every alignment entity: stations, length, end points, neighbour ids, a
 * constraint and an ordered list of sub-entities. Read and Write stream the common fields in one
 * fixed order, followed by an Int32 count of sub-entities, each preceded by its type name so Read
 * can create the matching subclass. The members are virtual so the entity subclasses that
 * CivAlignment.Read creates can extend the type, the I/O and the printout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Lanvitec.Math.Core;
#pragma warning disable 1591

namespace Autodesk.CVE.Data.Civil
{
	public class CivAlignmentEntity
	{
        #region Properties

        #region Common Overrides
        /// <summary>
        /// The base class reports Undefined; CivAlignment.Write stores this name before the entity,
        /// and Read maps it back to the base class.
        /// </summary>
        public virtual CivAlignmentEntityType EntityType { get { return CivAlignmentEntityType.Undefined; } }
        #endregion

        public bool ExtractionFailed { get; set; }                      // Flag to indicate that the extraction of this entity failed
        public long EntityId { get; set; }
        public long EntityBefore { get; set; }
        public long EntityAfter { get; set; }
        public CivAlignmentEntityConstraintType Constraint1 { get; set; }
        public List<CivAlignmentSubEntity> SubEntities { get { return _subEntities; } }
        /// <summary>
        /// Both return null for an empty list; with a single sub-entity, FirstSubEntity and
        /// LastSubEntity return the same object.
        /// </summary>
        public CivAlignmentSubEntity FirstSubEntity { get { return _subEntities.Count != 0 ? _subEntities[0] : null; } }
        public CivAlignmentSubEntity LastSubEntity { get { return _subEntities.Count != 0 ? _subEntities[_subEntities.Count -1] : null; } }
        public double StartStation { get; set; }
        public double EndStation { get; set; }
        public Vec2D StartPoint { get; set; }
        public Vec2D EndPoint { get; set; }
        public double Length { get; set; }
        public double HighestDesignSpeed { get; set; }

        private readonly List<CivAlignmentSubEntity> _subEntities = new();
        
        #endregion

        #region Life Cycle

        public CivAlignmentEntity()
        {
			Initialize();
		}
		
		/// <summary>
		/// The neighbour ids start at -1 and the constraint at Undefined; the stations, length,
		/// speed and id stay at their numeric defaults of zero until Read sets them.
		/// </summary>
		private void Initialize()
        {
            StartPoint = default;
            EndPoint = default;
            EntityBefore = -1;
            EntityAfter = -1;
            Constraint1 = CivAlignmentEntityConstraintType.Undefined;
        }

        /// <summary>
        /// Empties only the sub-entity list; stations, points, ids and the other scalars keep their
        /// values.
        /// </summary>
        public void Clear()
        {
            _subEntities.Clear();
        }
        #endregion

        #region I/O
        /// <summary>
        /// Reads the fields in exactly the order Write emits them, then appends the sub-entities,
        /// so calling it on an entity that already has sub-entities keeps the old ones in front of
        /// the new ones.
        /// </summary>
        public virtual void Read(BinaryReader br)
        {
            StartStation = br.ReadDouble();
            EndStation = br.ReadDouble();
            Length = br.ReadDouble();
            HighestDesignSpeed = br.ReadDouble();
            StartPoint = IoHelper.ReadVec2D(br);
            EndPoint = IoHelper.ReadVec2D(br);

            ExtractionFailed = br.ReadBoolean();
            EntityId = br.ReadInt64();
            EntityBefore = br.ReadInt64();
            EntityAfter = br.ReadInt64();
            // The constraint is stored by name, so Enum.Parse throws if the name is not a member
            // of the enum.
            Constraint1 = (CivAlignmentEntityConstraintType)Enum.Parse(typeof(CivAlignmentEntityConstraintType), IoHelper.ReadString(br));
            
            #region Read/create sub entity objects

			// Read all the subentities from the input collection
			int count = br.ReadInt32();

			for (int i = 0; i < count; ++i)
			{
                // The stored type name selects the sub-entity subclass; names without a case fall
                // back to the base sub-entity class.
                CivAlignmentSubEntity subentity = (CivAlignmentSubEntityType)Enum.Parse(typeof(CivAlignmentSubEntityType), IoHelper.ReadString(br)) switch
                {
                    CivAlignmentSubEntityType.Arc => new CivAlignmentSubEntityArc(),
                    CivAlignmentSubEntityType.Line => new CivAlignmentSubEntityLine(),
                    CivAlignmentSubEntityType.Spiral => new CivAlignmentSubEntitySpiral(),
                    _ => new CivAlignmentSubEntity()
                };
                subentity.Read(br);
                _subEntities.Add(subentity);
			}

			#endregion
		}

		/// <summary>
		/// Must mirror Read field for field, and each sub-entity's type name must be written before
		/// its data.
		/// </summary>
		public virtual void Write(BinaryWriter bw)
		{
            bw.Write(StartStation);
            bw.Write(EndStation);
            bw.Write(Length);
            bw.Write(HighestDesignSpeed);
            IoHelper.Write(bw, StartPoint);
            IoHelper.Write(bw, EndPoint);

			bw.Write(ExtractionFailed);
            bw.Write(EntityId);
            bw.Write(EntityBefore);
            bw.Write(EntityAfter);
            IoHelper.Write(bw, Constraint1.ToString());
            
			#region Write all the sub entity objects

			// Write the number of subentities to the output file
			bw.Write(_subEntities.Count);

			// Write all the subentities to the output file
			foreach (var subentity in _subEntities)
			{
				IoHelper.Write(bw, subentity.SubEntityType.ToString());
				subentity.Write(bw);
			}
				
			#endregion
		}
		#endregion

		#region Conversions
		/// <summary>
		/// Provides a printout of the data contained in this alignment entity object
		/// </summary>
		/// <returns>
		/// A <code>string</code> containing the printout of this alignment entity
		/// </returns>
		public virtual string AsText()
        {
			var sb = new StringBuilder();
			
            // A failed extraction returns only this banner and skips every other field.
            if (ExtractionFailed)
            {
				return "   ***** EXTRACTION FAILED ON THIS SUBENTITY *****\n";
			}
			
			sb.AppendFormat("# SubEntities            : {0}\n", _subEntities.Count);
            sb.AppendFormat("EntityType               : {0}\n", EntityType);
			sb.AppendFormat("EntityId/Before/After    : {0} / {1} / {2}\n", EntityId, EntityBefore, EntityAfter);
			sb.AppendFormat("ConstraintType           : {0}\n", Constraint1);
			sb.AppendFormat("Start/End Station        : {0} / {1}\n", StartStation, EndStation);
            sb.AppendFormat("Length                   : {0}\n", Length);
            sb.AppendFormat("HighestDesignSpeed       : {0}\n", HighestDesignSpeed);
            sb.AppendFormat("StartPoint               : {0}\n", StartPoint);
            sb.AppendFormat("EndPoint                 : {0}\n", EndPoint);

			return sb.ToString();
		}
		
		/// <summary>
		/// Kept separate from AsText, which prints only the sub-entity count; each block is headed
		/// by the sub-entity's list position.
		/// </summary>
		public virtual string SubEntitiesAsText()
        {
			var sb = new StringBuilder();

			#region Print each subentity
			int i = 0;
            foreach (CivAlignmentSubEntity subentity in _subEntities)
            {
				sb.AppendFormat("\n   --- SubEntity {0} ---\n", i);
                sb.Append(subentity.AsText());
                i++;
			}

			#endregion

            return sb.ToString();
        }
        #endregion
    }
}
