using Autodesk.CVE.Data.Vesper;
using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A surface's triangle mesh: shared vertices, faces with material ids, and texture vertices
	/// and faces. Built from raw triangle corner coordinates by the scene mesh builder, so equal
	/// corners become one vertex and faces run counterclockwise.
	/// </summary>
	public class CivMeshTriangles
	{
		public event EventHandler<OptimizeMeshBeginEventArgs> MeshFromSurfacePointsBegin;
		public event EventHandler<OptimizeMeshEndEventArgs> MeshFromSurfacePointsEnd;
		public event EventHandler<OptimizeMeshProgressEventArgs> MeshFromSurfacePointsProgress;

		private readonly List<Vec3D> _vertices = new List<Vec3D>();
		private readonly List<Vec3D> _textureVertices = new List<Vec3D>();
		private readonly List<CivMeshTriangle> _faces = new List<CivMeshTriangle>();
		private readonly List<CivMeshTextureTriangle> _textureFaces = new List<CivMeshTextureTriangle>();

		public IList<Vec3D> Vertices => _vertices;
		public IList<Vec3D> TextureVertices => _textureVertices;
		public IList<CivMeshTriangle> Faces => _faces;
		public IList<CivMeshTextureTriangle> TextureFaces => _textureFaces;

		public void Clear()
		{
			_vertices.Clear();
			_textureVertices.Clear();
			_faces.Clear();
			_textureFaces.Clear();
		}

		/// <summary>
		/// Adds the triangles given as nine coordinates each (three corners of X, Y, Z), with texture
		/// coordinates repeated uRepeat/vRepeat times (a negative value counts repeats across the
		/// whole mesh). A negative material id reverses the faces. Returns the vertex count.
		/// </summary>
		public int FromSurfacePoints(double[] surfacePoints, int materialId, double uRepeat, double vRepeat, double shiftX, double shiftY)
		{
			var mesh = new VesperTriangleMesh();
			mesh.MeshFromSurfacePointsBegin += (s, e) => MeshFromSurfacePointsBegin?.Invoke(this, new OptimizeMeshBeginEventArgs(e.NumberOfFaces));
			mesh.MeshFromSurfacePointsEnd += (s, e) => MeshFromSurfacePointsEnd?.Invoke(this, new OptimizeMeshEndEventArgs(e.NumberOfFaces));
			mesh.MeshFromSurfacePointsProgress += (s, e) => MeshFromSurfacePointsProgress?.Invoke(this, new OptimizeMeshProgressEventArgs(e.CurrentFace, e.NumberOfFaces));

			mesh.FromSurfacePoints(surfacePoints, materialId, uRepeat, vRepeat, shiftX, shiftY);

			int vertexOffset = _vertices.Count;
			int textureOffset = _textureVertices.Count;
			_vertices.AddRange(mesh.Vertices);
			_textureVertices.AddRange(mesh.TextureVertices);
			foreach (var face in mesh.Faces)
			{
				_faces.Add(new CivMeshTriangle(face.IndexA + vertexOffset, face.IndexB + vertexOffset, face.IndexC + vertexOffset, face.MaterialId));
			}

			foreach (var face in mesh.TextureFaces)
			{
				_textureFaces.Add(new CivMeshTextureTriangle(face.IndexA + textureOffset, face.IndexB + textureOffset, face.IndexC + textureOffset));
			}

			return _vertices.Count;
		}
	}
}
