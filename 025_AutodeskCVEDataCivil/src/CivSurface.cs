/*
 * Holds a surface as an optional triangle mesh with vertices, texture vertices, faces and texture
 * faces. It also keeps the material, texture repeats, style and the original point and face
 * counts. Read and Write stream the scalar fields and then a flag that says whether the four mesh
 * lists follow. ComputeBoundary boxes the mesh vertices and AsText prints the fields and every
 * list entry. AsVesper copies the mesh into a Vesper triangle mesh tagged with the surface data,
 * turning negative material ids positive.
 */
using System.IO;
using System.Text;
using Lanvitec.Math.Core;
using Lanvitec.Math.Geometry3D;
using Autodesk.CVE.Data.Vesper;

namespace Autodesk.CVE.Data.Civil
{
    public class CivSurface : CivItem
    {
        public override CivItemType ItemType => CivItemType.Surface;

		public override string FullName => string.Format(Localizer.Get("RefNameFullCivilSurface"), Head.Name);

		public override string ShortName => string.Format(Localizer.Get("RefNameShortCivilSurface"), Head.Name);

        public override bool CanVisualize => true;

        /// <summary>
        /// IsOutOfDate and IsReferenceObject are reset by Initialize but are not part of the data
        /// read and written here.
        /// </summary>
        public bool IsOutOfDate                 { get; set; }
        public bool IsReferenceObject           { get; set; }

        public string Material                  { get; set; }
        public int    MaterialId                { get; set; }
        public double UMapRepeat                { get; set; }
        public double VMapRepeat                { get; set; }
        public string StyleName                 { get; set; }
        /// <summary>
        /// These counts are stored in the stream as given; AsText shows them next to the current
        /// mesh vertex and face counts.
        /// </summary>
        public int    OriginalPointCount        { get; set; }
        public int    OriginalFaceCount         { get; set; }
     
        /// <summary>
        /// Null means the surface has no mesh. Write records that as a false flag, and Read creates
        /// a new mesh only when the flag is true.
        /// </summary>
        public CivMeshTriangles Mesh { get; set; }

        #region [Initialization]
        public CivSurface()
        {
            Initialize();
        }

        private void Initialize()
        {
            // Resets every surface field to its empty value and drops the mesh reference, then
            // runs the reconstructed, process and base initializers.
            IsOutOfDate            = false;
            IsReferenceObject      = false;

            Mesh                   = null;

            Material               = null;
            MaterialId             = 0;    

            UMapRepeat             = 0;
            VMapRepeat             = 0;

            StyleName              = null;

            OriginalPointCount     = 0;
            OriginalFaceCount      = 0;

            InitializeReconstructedData();
			InitializeProcessData();
			base.Initialize();
        }

        private void InitializeReconstructedData()
        {
			base.InitializeReconstructedData();
        }

		private void InitializeProcessData()
		{
			base.InitializeProcessData();
		}
		#endregion

        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (disposing)
                {
                    // Clear(false) empties the mesh but keeps the instance; only Clear(true) sets
                    // Mesh back to null, through Initialize.
                    Clear(false);
                }

                Disposed = true;
            }
        }

        public override void Clear(bool initialize)
        {
            // The mesh is emptied before Initialize can drop the reference to it.
            if (Mesh is not null)
            {
                Mesh.Clear();
            }

            ClearReconstructedData(initialize);
            ClearProcessData(initialize);

            if (initialize)
            {
                Initialize();
            }

            base.Clear(initialize);
        }

        /// <summary>
        /// Clears the reconstructed data, by emptying collections and calling ClearReconstructedData() on contained
        /// object, to the extent necessary
        /// </summary>
		public override void ClearReconstructedData(bool initialize)
        {
            if (initialize)
            {
                InitializeReconstructedData();
            }

			base.ClearReconstructedData(initialize);
		}

        /// <summary>
        /// Clears the process data, by emptying collections and calling Clear() on contained
        /// objects, to the extent necessary
        /// </summary>
		public override void ClearProcessData(bool initialize)
		{
			if (initialize)
			{
				InitializeProcessData();
			}

			base.ClearProcessData(initialize);
		}

		public override void Read(BinaryReader br, ExportParameters parameters, CivItem parent)
        {
            base.Read(br, parameters, parent);

            // The order must match Write: a string, an Int32, two doubles, a string, two Int32
            // counts, then the mesh flag.
            Material           = IoHelper.ReadString(br);
            MaterialId         = br.ReadInt32();
            UMapRepeat         = br.ReadDouble();
            VMapRepeat         = br.ReadDouble();
            StyleName          = IoHelper.ReadString(br);
            OriginalPointCount = br.ReadInt32();
            OriginalFaceCount  = br.ReadInt32();

            // A true flag means the four mesh lists follow, in the order vertices, texture
            // vertices, faces, texture faces.
            if (br.ReadBoolean())
            {
                Mesh = new CivMeshTriangles();

                IoHelper.Read(br, Mesh.Vertices);
                IoHelper.Read(br, Mesh.TextureVertices);
                IoHelper.Read(br, Mesh.Faces);
                IoHelper.Read(br, Mesh.TextureFaces);
            }
        }

        public override void Write(BinaryWriter bw)
        {
            base.Write(bw);

            IoHelper.Write(bw, Material);
            bw.Write(MaterialId);
            bw.Write(UMapRepeat);
            bw.Write(VMapRepeat);
            IoHelper.Write(bw, StyleName);
            bw.Write(OriginalPointCount);
            bw.Write(OriginalFaceCount);

            // The flag lets Read tell a missing mesh apart from an empty one.
            if (Mesh == null)
            {
                bw.Write(false);
            }
            else
            {
                bw.Write(true);

                IoHelper.Write(bw, Mesh.Vertices);
                IoHelper.Write(bw, Mesh.TextureVertices);
                IoHelper.Write(bw, Mesh.Faces);
                IoHelper.Write(bw, Mesh.TextureFaces);
            }
        }

        public override Boundary ComputeBoundary()
        {
            // A missing mesh gives null, while a mesh with no vertices still gives a new Boundary
            // with nothing applied to it.
            if (Mesh == null)
            {
                Boundary = null;
            }
            else
            {
                Boundary = new Boundary();

                foreach (Vec3D curVertex in Mesh.Vertices)
                {
                    Boundary.Apply(curVertex);
                }
            }

            return Boundary;
        }

        public override string AsText()
        {
            var result = new StringBuilder();

            result.Append(base.AsText() + "\n--- Item Data ---\n");

            result.AppendFormat("Material/ID            : {0} / {1}\n", Material, MaterialId);
            result.AppendFormat("UMap/VMap Repeat       : {0} / {1}\n", UMapRepeat, VMapRepeat);
            result.AppendFormat("Style Name             : {0}\n", StyleName);
            // Null-conditional access prints an empty value for the current counts when there is
            // no mesh.
            result.AppendFormat("# Verts (before/after) : {0} / {1}\n", OriginalPointCount, Mesh?.Vertices?.Count);
            result.AppendFormat("# Faces (before/after) : {0} / {1}\n", OriginalFaceCount, Mesh?.Faces?.Count);

            if (Mesh != null)
            {
                if (Mesh.Vertices is not null && Mesh.Vertices.Count != 0)
                {
                    result.Append("\n--- Vertices ---\n");

                    for (var i = 0; i < Mesh.Vertices.Count; i++)
                    {
                        result.AppendFormat("[{0}] {1}\n", i, Mesh.Vertices[i]);
                    }
                }

                if (Mesh.Faces is not null && Mesh.Faces.Count != 0)
                {
                    result.Append("\n--- Faces ---\n");

                    for (var i = 0; i < Mesh.Faces.Count; i++)
                    {
                        var curFace = Mesh.Faces[i];

                        // Each face prints its three vertex indices and then its material id, with
                        // its sign unchanged.
                        result.AppendFormat("[{0}] {1}, {2}, {3}, {4}\n", i, curFace.IndexA, curFace.IndexB, curFace.IndexC, curFace.MaterialId);
                    }
                }

                if (Mesh.TextureVertices is not null && Mesh.TextureVertices.Count != 0)
                {
                    result.Append("\n--- Texture Vertices ---\n");

                    for (var i = 0; i < Mesh.TextureVertices.Count; i++)
                    {
                        result.AppendFormat("[{0}] {1}\n", i, Mesh.TextureVertices[i]);
                    }
                }

                if (Mesh.TextureFaces is not null && Mesh.TextureFaces.Count != 0)
                {
                    result.Append("\n--- Texture Faces ---\n");

                    for (var i = 0; i < Mesh.TextureFaces.Count; i++)
                    {
                        var curFace = Mesh.TextureFaces[i];

                        // Texture faces have no material id, so only the three indices are
                        // printed.
                        result.AppendFormat("[{0}] {1}, {2}, {3}\n", i, curFace.IndexA, curFace.IndexB, curFace.IndexC);
                    }
                }
            }

            return result.ToString();
        }

        public VesperTriangleMesh AsVesper()
        {
            if (Mesh is null)
            {
                return null;
            }

            // A mesh without vertices produces no Vesper mesh, even if its other lists hold
            // entries.
            if (Mesh.Vertices.Count == 0)
            {
                return null;
            }

            var resultTriangleMesh = new VesperTriangleMesh { Name = Head.Name };

            // we use a workaround for negative material IDs here...

            foreach (Vec3D curVertex in Mesh.Vertices)
            {
                resultTriangleMesh.Vertices.Add(curVertex);
            }

            foreach (CivMeshTriangle curFace in Mesh.Faces)
            {
                var materialId = curFace.MaterialId;

				// A negative material id is replaced by its absolute value, e.g. -3 becomes 3,
				// while 0 and positive ids pass through unchanged.
				if (materialId < 0)
                {
                    materialId = -materialId;
                }

				// Face indices are copied as they are, so they still refer to positions in the
				// vertex list built just above.
				resultTriangleMesh.Faces.Add(new VesperTriangleFace(curFace.IndexA, curFace.IndexB, curFace.IndexC, materialId));
			}

			// Texture lists are copied only when present and non-empty; otherwise the result's own
			// texture lists are left untouched.
			if ((Mesh.TextureVertices is not null) && (Mesh.TextureVertices.Count != 0))
			{
				foreach (var curTextureVertex in Mesh.TextureVertices)
				{
					resultTriangleMesh.TextureVertices.Add(curTextureVertex);
				}
			}

			if ((Mesh.TextureFaces is not null) && (Mesh.TextureFaces.Count != 0))
			{
				foreach (var curTextureFace in Mesh.TextureFaces)
				{
					resultTriangleMesh.TextureFaces.Add(new VesperTextureFace(curTextureFace.IndexA, curTextureFace.IndexB, curTextureFace.IndexC));
				}
			}

			// The surface-level MaterialId gets the same sign handling as the faces before it goes
			// into the tag.
			var materialIdCopy = MaterialId;

			if (materialIdCopy < 0)
			{
				materialIdCopy = -materialIdCopy;
			}

            // The tag carries the handle, description, layer, material, texture repeats and
            // original counts.
            var vesperTagCivil3DLandSurface =
                  new VesperTagCivil3DSurface(
                      Head.UniqueHandleAsHexString,
                      Head.Description,
                      Head.LayerName,
                      Material,
                      materialIdCopy,
                      UMapRepeat,
                      VMapRepeat,
                      OriginalPointCount,
                      OriginalFaceCount);

            resultTriangleMesh.AddElement(vesperTagCivil3DLandSurface);

            return resultTriangleMesh;
        }
    }
}
