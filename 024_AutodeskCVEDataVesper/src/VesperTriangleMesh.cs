using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Lanvitec.Core.Extensions.EventHandlerGenericExtensions;
using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>
    /// Represents a triangular mesh object.
    /// </summary>
    public class VesperTriangleMesh : VesperElement
    {
        #region Events

        /// <summary>
        /// Event fires when mesh building from surface points begins.
        /// </summary>
        public event EventHandler<MeshFromSurfacePointsBeginEventArgs> MeshFromSurfacePointsBegin;

        /// <summary>
        /// Event fires after mesh building from surface points is completed.
        /// </summary>
        public event EventHandler<MeshFromSurfacePointsEndEventArgs> MeshFromSurfacePointsEnd;

        /// <summary>
        /// Event fires while mesh building from surface points is in progress.
        /// </summary>
        public event EventHandler<MeshFromSurfacePointsProgressEventArgs> MeshFromSurfacePointsProgress;

        #endregion

        #region Private Members

        private readonly List<VesperTriangleFace> _faces = [];
        private readonly List<VesperTextureFace> _textureFaces = [];
        private readonly List<Vec3D> _textureVertices = [];
        private readonly List<Vec3D> _vertices = [];

        #endregion

        #region Overrides

        /// <summary>
        /// Element type associated with this instance.
        /// </summary>
        public override VesperElementType ElementType => VesperElementType.TriangleMesh;

        /// <summary>
        /// Data version.
        /// </summary>
        public override int ElementVersion => 1;

        /// <summary>
        /// Indicates whether an element can be read individually.
        /// </summary>
        public override bool AllowIndividualReading => true;

        /// <summary>
        /// Indicates whether an element is selectable in a data browser.
        /// </summary>
        public override bool AllowSelection => true;

        #endregion

        #region Public Members

        /// <summary>
        /// Name of the mesh.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Mesh vertices.
        /// </summary>
        public IList<Vec3D> Vertices => _vertices;

        /// <summary>
        /// Mesh faces.
        /// </summary>
        public IList<VesperTriangleFace> Faces => _faces;

        /// <summary>
        /// Mesh textures
        /// </summary>
        public IList<Vec3D> TextureVertices => _textureVertices;

        /// <summary>
        /// Mesh texture faces
        /// </summary>
        public IList<VesperTextureFace> TextureFaces => _textureFaces;

        #endregion

        #region Constructors

        public VesperTriangleMesh()
        {
            Initialize();
        }

        #endregion

        #region Private Methods

        private void Initialize()
        {
            Name = string.Empty;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Reads all data associated with this instance from a given binary reader.
        /// </summary>
        /// <param name="br">
        /// Binary reader to use for reading.
        /// </param>
        /// <exception cref="VesperException">If an IO operation fails.</exception>
        public override void Read(BinaryReader br)
        {
            Read(br, true);
        }

        /// <summary>
        /// Reads all data associated with this instance from a given binary reader.
        /// </summary>
        /// <param name="br">
        /// Binary reader to use for reading.
        /// </param>
        /// <param name="doublePrecision"><c>true</c> to use double precision when reading floating
        /// point numbers like <seealso cref="double" /> and <seealso cref="Vec3D"/>, <c>false</c> otherwise.
        /// </param>
        /// <exception cref="VesperException">If an IO operation fails.</exception>
        public override void Read(BinaryReader br, bool doublePrecision)
        {
            try
            {
                //Jump to current chunk position
                br.BaseStream.Seek(FilePosition, SeekOrigin.Begin);

                //Read chunk length
                VesperFormat.ReadChunkLength(br, doublePrecision);

                //Name
                Name = VesperFormat.ReadBinString(br);
                // The four counts come before any array data and in this order; Write emits them
                // the same way, so both sides must change together.
                var numVertices = br.ReadInt32();
                var numFaces = br.ReadInt32();
                var numTextureVertices = br.ReadInt32();
                var numTextureFaces = br.ReadInt32();

                // Read appends to the existing lists without clearing them, so reading twice
                // without Clear duplicates the data.
                VesperFormat.Read(br, _vertices, numVertices, doublePrecision);
                VesperFormat.Read(br, _faces, numFaces);

                // A zero count means no texture block follows in the stream, matching Write, which
                // skips the block when the list is empty.
                if (numTextureVertices != 0)
                {
                    VesperFormat.Read(br, _textureVertices, numTextureVertices, doublePrecision);
                }

                if (numTextureFaces != 0)
                {
                    VesperFormat.Read(br, _textureFaces, numTextureFaces);
                }

                //Read child elements
                for (var i = 0; i < Elements.Count; i++)
                {
                    Elements[i].Read(br, doublePrecision);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a bad seek or a short stream, surfaces as a
                // VesperException with the original as inner exception; IsRead stays false.
                throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionReadingElement"), ElementType), ex, VesperExceptionReason.FileIO);
            }

            IsRead = true;
        }

        /// <summary>
        /// Writes all data associated with this instance to a given binary writer.
        /// </summary>
        /// <param name="bw">
        /// Binary writer to use for writing.
        /// </param>
        /// <exception cref="VesperException">If an IO operation fails.</exception>
        public override void Write(BinaryWriter bw)
        {
            Write(bw, true);
        }

        /// <summary>
        /// Writes all data associated with this instance to a given binary writer.
        /// </summary>
        /// <param name="bw">
        /// Binary writer to use for writing.
        /// </param>
        /// <param name="doublePrecision"><c>true</c> to use double precision when writing floating
        /// point numbers like <seealso cref="double" /> and <seealso cref="Vec3D"/>, <c>false</c> otherwise.
        /// </param>
        /// <exception cref="VesperException">If an IO operation fails.</exception>
        public override void Write(BinaryWriter bw, bool doublePrecision)
        {
            // Kept at -1 until the chunk head is written, so FilePosition is only updated after a
            // successful write.
            long chunkPosition = -1;

            try
            {
                // The returned position is needed later to patch the chunk length once the size of
                // the body and children is known.
                chunkPosition = VesperFormat.WriteChunkHead(bw, doublePrecision);

                //Name
                VesperFormat.WriteBinString(bw, Name);
                // Counts are written even for empty texture lists, so a reader always finds four
                // integers here.
                bw.Write(_vertices.Count);
                bw.Write(_faces.Count);
                bw.Write(_textureVertices.Count);
                bw.Write(_textureFaces.Count);

                VesperFormat.Write(bw, _vertices, doublePrecision);
                VesperFormat.Write(bw, _faces);

                if (_textureVertices.Count != 0)
                {
                    VesperFormat.Write(bw, _textureVertices, doublePrecision);
                }

                if (_textureFaces.Count != 0)
                {
                    VesperFormat.Write(bw, _textureFaces);
                }

                //Write child elements
                for (var i = 0; i < Elements.Count; i++)
                {
                    Elements[i].Write(bw, doublePrecision);
                }

                // Must run last, after the children, so the stored length covers everything nested
                // in this chunk.
                VesperFormat.WriteChunkLength(bw, doublePrecision, chunkPosition);
            }
            catch (Exception ex)
            {
                throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionWritingElement"), ElementType), ex, VesperExceptionReason.FileIO);
            }

            IsWritten = true;
            FilePosition = chunkPosition;
        }

        /// <summary>
        /// Clears all data associated with this instance.
        /// </summary>
        /// <param name="initialize"><c>true</c> to initialize again after clearing, <c>false</c> otherwise.</param>
        /// <param name="removeElements"><c>true</c> to remove child elements after clearing, <c>false</c> otherwise.</param>
        public override void Clear(bool initialize, bool removeElements)
        {
            // Local lists are cleared before base.Clear, and Initialize runs only after both, so
            // Name is reset last.
            _vertices.Clear();
            _faces.Clear();
            _textureVertices.Clear();
            _textureFaces.Clear();
            base.Clear(initialize, removeElements);

            if (initialize)
            {
                Initialize();
            }
        }

        /// <summary>
        /// Returns this instance as a string.
        /// </summary>
        /// <returns>
        /// This instance as a string.
        /// </returns>
        public override string AsString()
        {
            var sb = new StringBuilder();

            //Base properties as string.
            sb.Append(base.AsString());

            // CurrentCulture makes this text locale-dependent, so it is for display, not for
            // parsing back.
            sb.AppendFormat(CultureInfo.CurrentCulture, "Name : {0}\n", Name);
            sb.AppendFormat(CultureInfo.CurrentCulture, "Vertices : {0}\n", _vertices.Count);
            sb.AppendFormat(CultureInfo.CurrentCulture, "Faces : {0}\n\n", _faces.Count);
            sb.AppendFormat(CultureInfo.CurrentCulture, "Texture Vertices : {0}\n", _textureVertices.Count);
            sb.AppendFormat(CultureInfo.CurrentCulture, "Texture Faces : {0}\n\n", _textureFaces.Count);

            sb.Append("--- Vertices ---\n");
            for (var i = 0; i < _vertices.Count; i++)
            {
                sb.AppendFormat(CultureInfo.CurrentCulture, "[{0}] {1}, {2}, {3}\n", i, _vertices[i].X, _vertices[i].Y, _vertices[i].Z);
            }

            sb.Append("\n--- Faces ---\n");
            for (var i = 0; i < _faces.Count; i++)
            {
                sb.AppendFormat(CultureInfo.CurrentCulture, "[{0}] {1}, {2}, {3}, {4}\n", i, _faces[i].IndexA, _faces[i].IndexB, _faces[i].IndexC, _faces[i].MaterialId);
            }

            sb.Append("\n--- Texture Vertices ---\n");
            for (var i = 0; i < _textureVertices.Count; i++)
            {
                sb.AppendFormat(CultureInfo.CurrentCulture, "[{0}] {1}, {2}, {3}\n", i, _textureVertices[i].X, _textureVertices[i].Y, _textureVertices[i].Z);
            }

            sb.Append("\n--- Texture Faces ---\n");
            for (var i = 0; i < _textureFaces.Count; i++)
            {
                sb.AppendFormat(CultureInfo.CurrentCulture, "[{0}] {1}, {2}, {3}\n", i, _textureFaces[i].IndexA, _textureFaces[i].IndexB, _textureFaces[i].IndexC);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Builds mesh from 3D surface points.
        /// </summary>
        /// <param name="surfacePoints">3D surface point vertices.</param>
        /// <param name="materialId">Id of material to assign to each face.</param>
        /// <param name="shiftX">Value for shifting mesh along X axis.</param>
        /// <param name="shiftY">Value for shifting mesh along Y axis.</param>
        /// <returns>
        /// Number of vertices of resulting mesh or 0 if there's no input data.
        /// </returns>
        public int FromSurfacePoints(double[] surfacePoints, int materialId, double shiftX, double shiftY)
        {
            // Trailing values that do not complete a nine-value face are ignored; for example, 20
            // values give 2 faces and 2 values are dropped.
            var pointsLength = surfacePoints.Length;
            // Each face made up of 3 vertices, each vertex has 3 coordinates which should give us 9
            var numFaces = pointsLength / 9;
            var reportProgress = false;

            // Progress is only reported when a Begin handler is attached, even if a Progress
            // handler exists.
            if (MeshFromSurfacePointsBegin != null)
            {
                reportProgress = true;
            }

            // Larger inputs get more reports: 60000 faces gives frequency 20 and a report about
            // every 3000 faces.
            var reportingFrequency = 10;
            if (numFaces >= 50000)
            {
                reportingFrequency = 20;
            }

            if (numFaces >= 100000)
            {
                reportingFrequency = 40;
            }

            if (numFaces >= 500000)
            {
                reportingFrequency = 50;
            }

            if (numFaces >= 1000000)
            {
                reportingFrequency = 100;
            }

            var reportOffset = numFaces / reportingFrequency;
            var progressToReport = reportOffset;
            // With an offset of 0 or 1, under 20 faces at frequency 10, reporting is turned off so
            // progress is not raised on every face.
            if (reportOffset <= 1)
            {
                reportProgress = false;
            }

            if (MeshFromSurfacePointsBegin != null)
            {
                OnMeshFromSurfacePointsBegin(new MeshFromSurfacePointsBeginEventArgs(pointsLength, numFaces));
            }

            //Save all points with string value as key and index as value in Hash Table.
            var verticesInHashTable = new Hashtable(pointsLength);

            var pointsCount = 0;
            // Results are appended to any existing vertices and faces; call Clear first to build a
            // fresh mesh.
            for (var faceCount = 0; faceCount < numFaces; faceCount++)
            {
                //Get all three vertices for current face.
                var vertices = new Vec3D[3];
                var keys = new string[3];
                for (var v = 0; v < 3; ++v)
                {
                    vertices[v].X = surfacePoints[pointsCount] + shiftX;
                    vertices[v].Y = surfacePoints[pointsCount + 1] + shiftY;
                    vertices[v].Z = surfacePoints[pointsCount + 2];

                    // Round-trip formatting makes keys equal only for bit-identical coordinates
                    // after shifting, so nearly equal points stay separate vertices.
                    keys[v] = string.Format(CultureInfo.InvariantCulture, "{0:R}|{1:R}|{2:R}", vertices[v].X, vertices[v].Y, vertices[v].Z);

                    pointsCount = pointsCount + 3;
                }

                //Check vertices are already part of existing mesh, check using HashTable.
                var vIndeces = new int[3];
                for (var v = 0; v < 3; ++v)
                {
                    if (verticesInHashTable.ContainsKey(keys[v]))
                    {
                        //If already present a mesh use existing index value to create face.
                        vIndeces[v] = (int)verticesInHashTable[keys[v]];
                    }
                    else
                    {
                        //Else add vertex as new mesh vertex.
                        _vertices.Add(vertices[v]);
                        // The index of the new vertex is its position in the whole list, so it
                        // stays valid when the mesh already held vertices.
                        vIndeces[v] = _vertices.Count - 1;
                        verticesInHashTable.Add(keys[v], vIndeces[v]);
                    }
                }

                //Check direction and reverse if necessary using first two and last vertices in face.
                if (ReverseFaceOrder(_vertices[vIndeces[0]], _vertices[vIndeces[1]], _vertices[vIndeces[2]]))
                {
                    // Faces are stored counterclockwise in XY; swapping the first and last index
                    // flips a clockwise triangle.
                    _faces.Add(new VesperTriangleFace(vIndeces[2], vIndeces[1], vIndeces[0], materialId));
                }
                else
                {
                    _faces.Add(new VesperTriangleFace(vIndeces[0], vIndeces[1], vIndeces[2], materialId));
                }

                // Checked after the face is added, so reports fire at faceCount equal to offset,
                // 2×offset and so on.
                if (reportProgress && faceCount >= progressToReport)
                {
                    progressToReport = progressToReport + reportOffset;
                    OnMeshFromSurfacePointsProgress(new MeshFromSurfacePointsProgressEventArgs(pointsLength, numFaces, Vertices.Count, Faces.Count, faceCount));
                }
            }

            verticesInHashTable.Clear();

            if (MeshFromSurfacePointsEnd != null)
            {
                OnMeshFromSurfacePointsEnd(new MeshFromSurfacePointsEndEventArgs(pointsLength, numFaces, Vertices.Count, Faces.Count));
            }

            // The total vertex count, including any present before the call, is returned.
            return _vertices.Count;
        }

        /// <summary>
        /// Builds mesh from 3D surface points.
        /// </summary>
        /// <param name="surfacePoints">3D surface point vertices.</param>
        /// <param name="materialId">Id of material to assign to each face.</param>
        /// <param name="uRepeat">Repetition count of texture file along u axis.</param>
        /// <param name="vRepeat">Repetition count of texture file along v axis.</param>
        /// <param name="shiftX">Value for shifting mesh along X axis.</param>
        /// <param name="shiftY">Value for shifting mesh along Y axis.</param>
        /// <returns>
        /// Number of vertices of resulting mesh or 0 if there's no input data.
        /// </returns>
        public int FromSurfacePoints(double[] surfacePoints, int materialId, double uRepeat, double vRepeat, double shiftX, double shiftY)
        {
            var pointsLength = surfacePoints.Length;
            // Each face made up of 3 vertices, each vertex has 3 coordinates which should give us 9
            var numFaces = pointsLength / 9;
            var reportProgress = false;

            if (MeshFromSurfacePointsBegin != null)
            {
                reportProgress = true;
            }

            var reportingFrequency = 10;
            if (numFaces >= 50000)
            {
                reportingFrequency = 20;
            }

            if (numFaces >= 100000)
            {
                reportingFrequency = 40;
            }

            if (numFaces >= 500000)
            {
                reportingFrequency = 50;
            }

            if (numFaces >= 1000000)
            {
                reportingFrequency = 100;
            }

            var reportOffset = numFaces / reportingFrequency;
            var progressToReport = reportOffset;
            if (reportOffset <= 1)
            {
                reportProgress = false;
            }

            if (MeshFromSurfacePointsBegin != null)
            {
                OnMeshFromSurfacePointsBegin(new MeshFromSurfacePointsBeginEventArgs(pointsLength, numFaces));
            }

            // A negative materialId marks inverted winding; its absolute value is the id stored on
            // the faces.
            var reverseMaterial = false;
            if (materialId < 0)
            {
                reverseMaterial = true;
                materialId = -materialId;
            }

            // A zero repeat would divide by zero below, so it is treated as 1.
            if (uRepeat == 0)
            {
                uRepeat = 1;
            }

            if (vRepeat == 0)
            {
                vRepeat = 1;
            }

            // Min and max start at opposite extremes so the first point sets both.
            var minX = double.MaxValue;
            var minY = double.MaxValue;
            var maxX = double.MinValue;
            var maxY = double.MinValue;

            //First get the boundaries along X and Y axes in surface point array.
            var pointsCount = 0;
            // This pass covers every complete point, including those after the last whole face, so
            // bounds can include unused points.
            for (var faceCount = 0; faceCount < pointsLength / 3; faceCount++)
            {
                var x = surfacePoints[pointsCount] + shiftX;
                var y = surfacePoints[pointsCount + 1] + shiftY;
                if (x < minX)
                {
                    minX = x;
                }

                if (x > maxX)
                {
                    maxX = x;
                }

                if (y < minY)
                {
                    minY = y;
                }

                if (y > maxY)
                {
                    maxY = y;
                }

                pointsCount = pointsCount + 3;
            }

            //Boundaries of mesh along X and Y axes.
            var boundX = maxX - minX;
            var boundY = maxY - minY;

            //Save all points with string value as key and index as value in Hash Table.
            var verticesInHashTable = new Hashtable(pointsLength);
            // Texture coordinates are deduplicated separately, so texture and vertex indices can
            // differ for the same face.
            var textureVerticesInHashTable = new Hashtable(pointsLength);

            pointsCount = 0;
            for (var faceCount = 0; faceCount < numFaces; faceCount++)
            {
                //Get all three vertices for current face.
                var vertices = new Vec3D[3];
                var keys = new string[3];
                for (var v = 0; v < 3; ++v)
                {
                    vertices[v].X = surfacePoints[pointsCount] + shiftX;
                    vertices[v].Y = surfacePoints[pointsCount + 1] + shiftY;
                    vertices[v].Z = surfacePoints[pointsCount + 2];

                    keys[v] = string.Format(CultureInfo.InvariantCulture, "{0:R}|{1:R}|{2:R}", vertices[v].X, vertices[v].Y, vertices[v].Z);

                    pointsCount = pointsCount + 3;
                }

                //Check vertices are already part of existing mesh, check using HashTable.
                var vIndeces = new int[3];
                for (var v = 0; v < 3; ++v)
                {
                    if (verticesInHashTable.ContainsKey(keys[v]))
                    {
                        //If already present a mesh use existing index value to create face.
                        vIndeces[v] = (int)verticesInHashTable[keys[v]];
                    }
                    else
                    {
                        //Else add vertex as new mesh vertex.
                        _vertices.Add(vertices[v]);
                        vIndeces[v] = _vertices.Count - 1;
                        verticesInHashTable.Add(keys[v], vIndeces[v]);
                    }
                }

                //Get all three texture vertices for current face.
                var textVertIndeces = new int[3];
                var textVertices = new Vec3D[3];
                for (var v = 0; v < 3; ++v)
                {
                    if (uRepeat < 0)
                    {
                        //Negative value for uRepeat gives the repetition count across the whole mesh width.
                        textVertices[v].X = (vertices[v].X - minX) / boundX * Math.Abs(uRepeat);
                    }
                    else
                    {
                        // A positive repeat is a tile size in model units; width 100 and uRepeat
                        // 25 give U from 0 to 4.
                        textVertices[v].X = (vertices[v].X - minX) / boundX * (boundX / uRepeat);
                    }

                    if (vRepeat < 0)
                    {
                        //Negative value for vRepeat gives the repetition count across the whole mesh height.
                        textVertices[v].Y = (vertices[v].Y - minY) / boundY * Math.Abs(vRepeat);
                    }
                    else
                    {
                        textVertices[v].Y = (vertices[v].Y - minY) / boundY * (boundY / vRepeat);
                    }

                    // Z is left out because texture coordinates use only U and V.
                    var textureKey = string.Format(CultureInfo.InvariantCulture, "{0:R}|{1:R}", textVertices[v].X, textVertices[v].Y);

                    //Check texture vertices are already part of existing texture, check using HashTable.
                    if (textureVerticesInHashTable.ContainsKey(textureKey))
                    {
                        //If already present a mesh use existing index value to create texture face.
                        textVertIndeces[v] = (int)textureVerticesInHashTable[textureKey];
                    }
                    else
                    {
                        //Else add vertex as new texture vertex.
                        _textureVertices.Add(textVertices[v]);
                        textVertIndeces[v] = _textureVertices.Count - 1;
                        textureVerticesInHashTable.Add(textureKey, textVertIndeces[v]);
                    }
                }

                //Check direction and reverse if necessary using first two and last vertices in face.
                if (ReverseFaceOrder(_vertices[vIndeces[0]], _vertices[vIndeces[1]], _vertices[vIndeces[2]]))
                {
                    // The material flag inverts the normal orientation, so when combined with a
                    // clockwise face the two flips cancel.
                    if (reverseMaterial)
                    {
                        // Reverse both material and mesh
                        _faces.Add(new VesperTriangleFace(vIndeces[0], vIndeces[1], vIndeces[2], materialId));
                        _textureFaces.Add(new VesperTextureFace(textVertIndeces[0], textVertIndeces[1], textVertIndeces[2]));
                    }
                    else
                    {
                        // Reverse mesh but not material
                        _faces.Add(new VesperTriangleFace(vIndeces[2], vIndeces[1], vIndeces[0], materialId));
                        _textureFaces.Add(new VesperTextureFace(textVertIndeces[2], textVertIndeces[1], textVertIndeces[0]));
                    }
                }
                else
                {
                    if (reverseMaterial)
                    {
                        // Reverse material but not mesh
                        _faces.Add(new VesperTriangleFace(vIndeces[2], vIndeces[1], vIndeces[0], materialId));
                        _textureFaces.Add(new VesperTextureFace(textVertIndeces[2], textVertIndeces[1], textVertIndeces[0]));
                    }
                    else
                    {
                        // Reverse neither material nor mesh
                        _faces.Add(new VesperTriangleFace(vIndeces[0], vIndeces[1], vIndeces[2], materialId));
                        _textureFaces.Add(new VesperTextureFace(textVertIndeces[0], textVertIndeces[1], textVertIndeces[2]));
                    }
                }

                // The progress test matches the untextured overload.
                if (reportProgress && faceCount >= progressToReport)
                {
                    progressToReport = progressToReport + reportOffset;
                    OnMeshFromSurfacePointsProgress(new MeshFromSurfacePointsProgressEventArgs(pointsLength, numFaces, Vertices.Count, Faces.Count, faceCount));
                }
            }

            verticesInHashTable.Clear();
            textureVerticesInHashTable.Clear();

            if (MeshFromSurfacePointsEnd != null)
            {
                OnMeshFromSurfacePointsEnd(new MeshFromSurfacePointsEndEventArgs(pointsLength, numFaces, Vertices.Count, Faces.Count));
            }

            return _vertices.Count;
        }

        /// <summary>
        /// Checks the winding of the face vertices in the XY plane.
        /// </summary>
        /// <param name="p1">Face 1st point.</param>
        /// <param name="p2">Face 2nd point.</param>
        /// <param name="p3">Face 3rd point.</param>
        /// <returns>
        /// A boolean value indicating if the face vertices run clockwise and should be reversed.
        /// </returns>
        private static bool ReverseFaceOrder(Vec3D p1, Vec3D p2, Vec3D p3)
        {
            // Z component of the cross product of edges p1p2 and p1p3; negative means clockwise
            // seen from +Z, and collinear points give zero and are not reversed.
            var crossVector = (p2.X - p1.X) * (p3.Y - p1.Y) - (p3.X - p1.X) * (p2.Y - p1.Y);
            return crossVector < 0.0;
        }

        #endregion

        #region Events trigger

        /// <summary>
        /// RaiseEvent is the Lanvitec.Core extension; callers check for handlers before building
        /// the arguments.
        /// </summary>
        private void OnMeshFromSurfacePointsBegin(MeshFromSurfacePointsBeginEventArgs e)
        {
            MeshFromSurfacePointsBegin.RaiseEvent(this, e);
        }

        private void OnMeshFromSurfacePointsEnd(MeshFromSurfacePointsEndEventArgs e)
        {
            MeshFromSurfacePointsEnd.RaiseEvent(this, e);
        }

        private void OnMeshFromSurfacePointsProgress(MeshFromSurfacePointsProgressEventArgs e)
        {
            MeshFromSurfacePointsProgress.RaiseEvent(this, e);
        }

        #endregion
    }
}
