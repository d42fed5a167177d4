namespace Autodesk.CVE.Data.Vesper {
    using System;
    using System.Collections.Generic;
    using System.IO;

    using Lanvitec.Math.Core;

    using Lanvitec.Core.Extensions.StringExtensions;

    /// <summary>
    /// This class contains several binary format-related static utility methods.
    /// </summary>
    public static class VesperFormat {
        #region METHOD - WriteTemporaryChunkLength
        /// <summary>
        /// This method writes a zero value to the binary stream, and will serve as a placeholder
        /// for an Int32 (or Int64) value that will be written later.  It is necessary because
        /// chunk length in bytes cannot be known until data writing has completed.
        /// </summary>
        /// <param name="bw">The current BinaryWriter instance.</param>
        /// <param name="doublePrecision">True when the Double data size should be used to store the ChunkSize.</param>
        public static void WriteTemporaryChunkLength(BinaryWriter bw, bool doublePrecision) {
            // The placeholder must be the same width that WriteActualChunkLength later overwrites:
            // 8 bytes in double precision, 4 otherwise. A mismatch would corrupt the first data
            // bytes of the chunk.
            if (doublePrecision) {
                bw.Write(0L);
            } else {
                bw.Write(0);
            }
        }
        #endregion

        #region METHOD - WriteActualChunkLength
        /// <summary>
        /// This method writes an actual value to the binary stream at the specified position.
        /// </summary>
        /// <param name="bw">The current BinaryWriter instance.</param>
        /// <param name="doublePrecision">True when the Double data size should be used to store the ChunkSize.</param>
        /// <param name="chunkSize">The chunk size in bytes.</param>
        public static void WriteActualChunkLength(BinaryWriter bw, bool doublePrecision, long chunkSize) {
            if (doublePrecision) {
                bw.Write(chunkSize);
            } else {
                // The narrowing cast silently truncates lengths above Int32.MaxValue, so
                // single-precision files can only hold chunks up to about 2 GB.
                bw.Write((int)chunkSize);
            }
        }
        #endregion

        #region METHOD - WriteChunkLength
        /// <summary>
        /// This method writes an actual chunk length value into the chunk length
        /// variable that was left pending from previous processing.
        /// This will represent the number of bytes, beginning with the first byte
        /// after the chunk size value, and ending with the current file position ubpon
        /// entry here.
        /// </summary>
        /// <param name="bw">The current BinaryWriter instance.</param>
        /// <param name="doublePrecision">True when the Double data size should be used to store the ChunkSize.</param>
        /// <param name="lengthPosition">The file position where the chunk length value should have been previously placed.</param>
        public static void WriteChunkLength(BinaryWriter bw, bool doublePrecision, long lengthPosition) {
            // store current file position
            long position = bw.BaseStream.Position;

            // calculate length of chunk
            long length = position - lengthPosition - sizeof(int);
            // Length counts the bytes after the length field itself. For example, a field at 100
            // with the writer at 150 gives 46 in single precision (150-100-4) and 42 in double
            // precision (150-100-8).
            if (doublePrecision) {
                length -= sizeof(int);
            }

            // seek to chunk size position
            bw.BaseStream.Seek(lengthPosition, SeekOrigin.Begin);

            // write chunk size in bytes
            WriteActualChunkLength(bw, doublePrecision, length);

            // seek back to original file position
            bw.BaseStream.Seek(position, SeekOrigin.Begin);
        }
        #endregion

        #region METHOD - WriteChunkHead
        /// <summary>
        /// This method writes the elements head information that must begin every Vesper element.
        /// This information includes the placeholder for the chunk length.
        /// </summary>
        /// <param name="bw">The current BinaryWriter instance.</param>
        /// <param name="doublePrecision">True when the Double data size should be used to store the ChunkSize.</param>
        /// <returns> Returns a long value indicating the file position offset in bytes.</returns>
        public static long WriteChunkHead(BinaryWriter bw, bool doublePrecision) {
            // The returned offset points at the length placeholder, which is the value
            // WriteChunkLength expects as lengthPosition.
            long chunkStart = bw.BaseStream.Position;

            WriteTemporaryChunkLength(bw, doublePrecision);        

            return chunkStart;
        }
        #endregion

        #region METHOD - ReadChunkLength
        /// <summary>
        /// This method reads in the chunk size in bytes that begins every Vesper element.
        /// It is used to set the file position to the beginning of the next attached element.
        /// </summary>
        /// <param name="br">The current BinaryReader instance.</param>
        /// <param name="doublePrecision">True when the Double data size should be used to store the ChunkSize.</param>
        /// <returns>Returns the value of the Vesper element chunk size in bytes.</returns>
        public static long ReadChunkLength(BinaryReader br, bool doublePrecision) {
            // Readers discard this value and rely on FilePosition instead, but the field must
            // still be consumed so that the next read starts on the element data.
            long chunkLength = 0;
            if (doublePrecision) {
                chunkLength = br.ReadInt64();
            } else {
                chunkLength = br.ReadInt32();
            }
            return chunkLength;
        }
        #endregion

        #region METHOD - WriteBinString
        /// <summary>
        /// This method writes out a String value to the Vesper file.
        /// Binary files do not have any NULL markers, so it gets a bit tricky with strings.
        /// A string is stored in the Vesper file as follows:
        /// 
        /// [0]Int32 length of string [x]bytes string data [1]byte trailing zero
        /// 
        /// A NULL or zero length string is written as:
        /// [0]Int32 length of string [1]byte trailing zero
        /// </summary>
        /// <param name="bw">The current BinaryWriter instance.</param>
        /// <param name="text">The codified String value to be written.</param>
        public static void WriteBinString(BinaryWriter bw, string text) {
            // Null and empty strings both become length 0, so a null written here reads back as
            // string.Empty rather than null.
            if (text.IsNullOrEmpty()) {
                bw.Write(0);
            } else {
                // The prefix is the UTF-16 char count, not the byte count. BinaryWriter encodes
                // chars with its own encoding, typically UTF-8, so a non-ASCII character takes
                // more than one byte on disk.
                bw.Write(text.Length); // write the string length
                bw.Write(text.ToCharArray()); // write the string data
            }
            // A terminator byte is always written, even for an empty string. ReadBinString depends
            // on it when it skips one byte.
            bw.Write((byte)0x00);
        }
        #endregion

        #region METHOD - ReadBinString
        /// <summary>
        /// This method reads in a String value from the Vesper file.
        /// </summary>
        public static string ReadBinString(BinaryReader br) {
            string str = string.Empty;
            int len = br.ReadInt32();
            // A zero or negative length reads no characters. Either way the terminator byte is
            // still consumed next.
            if (len > 0) {
                // ReadChars counts characters rather than bytes, which mirrors the char count
                // written by WriteBinString as long as both sides use the same encoding.
                str = new string(br.ReadChars(len));
            }
            br.ReadByte(); // Dummy read
            return str;
        }
        #endregion

        #region METHOD - Write {for Double-Vector3D coordinates}
        /// <summary>
        /// This method writes out a Vesper file field i.e. a Double 3D Vector.
        /// </summary>
        /// <param name="bw">The current BinaryWriter instance.</param>
        /// <param name="vectors">The generic Vec3D to write.</param>
        /// <param name="doublePrecision">True when the Double data size should be used to store the ChunkSize.</param>
        public static void Write(BinaryWriter bw, IList<Vec3D> vectors, bool doublePrecision) {
            // Double precision writes 24 bytes per vector, single writes 12. No count is written
            // here, so the caller must write the count first and the reader must be given it.
            if (doublePrecision) {
                for (int i = 0; i < vectors.Count; i++) {
                    bw.Write(vectors[i].X);
                    bw.Write(vectors[i].Y);
                    bw.Write(vectors[i].Z);
                }
            } else {
                for (int i = 0; i < vectors.Count; i++) {
                    // Narrowing to float loses precision on large coordinates. For example,
                    // 1234567.89 is stored as roughly 1234567.875.
                    bw.Write((float)vectors[i].X);
                    bw.Write((float)vectors[i].Y);
                    bw.Write((float)vectors[i].Z);
                }
            }
        }
        #endregion

        #region METHOD - Read {for Double-Vector3D coordinates}
        /// <summary>
        /// This method reads in a Vesper file field i.e. a count of 3D Vectors
        /// from the Vesper file.
        /// </summary>
        /// <param name="br">The current BinaryReader instance.</param>
        /// <param name="count">The number of vectors to be read in.</param>
        /// <param name="doublePrecision">True when the Double data size should be used to store the ChunkSize.</param>
        public static void Read(BinaryReader br, IList<Lanvitec.Math.Core.Vec3D> vectors, int count, bool doublePrecision) {
            if (doublePrecision) {
                for (int i = 0; i < count; i++) {
                    vectors.Add(new Lanvitec.Math.Core.Vec3D(br.ReadDouble(), br.ReadDouble(), br.ReadDouble()));
                }
            } else {
                for (int i = 0; i < count; i++) {
                    vectors.Add(new Lanvitec.Math.Core.Vec3D(br.ReadSingle(), br.ReadSingle(), br.ReadSingle()));
                }
            }
        }
        #endregion

        #region METHOD - Write {for VesperTriangleFace}
        /// <summary>
        /// This method writes out a a Vesper file field i.e. a VesperTriangleFace.
        /// </summary>
        /// <param name="bw">The current BinaryWriter instance.</param>
        /// <param name="faces">The VesperTriangleFace array to be written.</param>
        public static void Write(BinaryWriter bw, IList<VesperTriangleFace> faces) {
            // Each triangle face takes 16 bytes: three vertex indices and a material id. Precision
            // does not affect face records.
            for (int i = 0; i < faces.Count; i++) {
                bw.Write(faces[i].IndexA);
                bw.Write(faces[i].IndexB);
                bw.Write(faces[i].IndexC);
                bw.Write(faces[i].MaterialId);
            }
        }
        #endregion

        #region METHOD - Write {for VesperTextureFace}
        /// <summary>
        /// This method writes out a a Vesper file field i.e. a VesperTextureFace.
        /// </summary>
        /// <param name="bw">The current BinaryWriter instance.</param>
        /// <param name="faces">The VesperTextureFace array to be written.</param>
        public static void Write(BinaryWriter bw, IList<VesperTextureFace> faces) {
            // Texture faces have no material id, only three indices, so each record is 12 bytes
            // against 16 for a triangle face.
            for (int i = 0; i < faces.Count; i++) {
                bw.Write(faces[i].IndexA);
                bw.Write(faces[i].IndexB);
                bw.Write(faces[i].IndexC);
            }
        }
        #endregion

        #region METHOD - Read {for VesperTriangleFace}
        /// <summary>
        /// This method reads in a Vesper file field i.e. the VesperTriangleFace array data from the Vesper file.
        /// </summary>
        /// <param name="br">The current BinaryReader instance.</param>
        /// <param name="faces">An empty instance of the field to be read in.</param>
        /// <param name="count">The number of triangle faces to be read in.</param>
        public static void Read(BinaryReader br, IList<VesperTriangleFace> faces, int count) {
            // Arguments are evaluated left to right, so the four Int32s are taken in the same
            // order Write emitted them: A, B, C, then MaterialId.
            for (int i = 0; i < count; i++) {
                faces.Add(new VesperTriangleFace(br.ReadInt32(), br.ReadInt32(), br.ReadInt32(), br.ReadInt32()));
            }
        }
        #endregion

        #region METHOD - Read {for VesperTextureFace}
        /// <summary>
        /// This method reads in a Vesper file field i.e. the VesperTextureFace array data from the Vesper file.
        /// </summary>
        /// <param name="br">The current BinaryReader instance.</param>
        /// <param name="faces">An empty instance of the field to be read in.</param>
        /// <param name="count">The number of triangle faces to be read in.</param>
        public static void Read(BinaryReader br, IList<VesperTextureFace> faces, int count) {
            for (int i = 0; i < count; i++) {
                faces.Add(new VesperTextureFace(br.ReadInt32(), br.ReadInt32(), br.ReadInt32()));
            }
        }
        #endregion

        #region METHOD - Write {for VesperSplineKnot}
        /// <summary>
        /// This method writes out a a Vesper file field i.e. a VesperSplineKnot.
        /// </summary>
        /// <param name="bw">The current BinaryWriter instance.</param>
        /// <param name="knots">The collection of VesperSplineKnot structures to be written.</param>
        /// <param name="doublePrecision">True when the Double data size should be used to store the coordinates.</param>
        public static void Write(BinaryWriter bw, IList<VesperSplineKnot> knots, bool doublePrecision) {
            // Each knot is two Int32 type fields followed by exactly three points. That is 80
            // bytes per knot in double precision and 44 in single.
            if (doublePrecision) {
                for (int k = 0; k < knots.Count; k++) {
                    bw.Write(knots[k].KnotType);
                    bw.Write(knots[k].LineType);

                    for (int j = 0; j < 3; j++) {
                        bw.Write(knots[k].Points[j].X);
                        bw.Write(knots[k].Points[j].Y);
                        bw.Write(knots[k].Points[j].Z);
                    }
                }
            } else {
                for (int k = 0; k < knots.Count; k++) {
                    bw.Write(knots[k].KnotType);
                    bw.Write(knots[k].LineType);

                    for (int j = 0; j < 3; j++) {
                        bw.Write((float)knots[k].Points[j].X);
                        bw.Write((float)knots[k].Points[j].Y);
                        bw.Write((float)knots[k].Points[j].Z);
                    }
                }
            }
        }
        #endregion

        #region METHOD - Read {for VesperSplineKnot}
        /// <summary>
        /// This method reads in a Vesper file field i.e. the VesperSplineKnot collection data from the Vesper file.
        /// </summary>
        /// <param name="br">The current BinaryReader instance.</param>
        /// <param name="knots">An empty instance of the field to be read in.</param>
        /// <param name="count">The number of spline knots to be read in.</param>
        /// <param name="doublePrecision">True when the Double data size should be used to store the coordinates.</param>
        public static void Read(BinaryReader br, IList<VesperSplineKnot> knots, int count, bool doublePrecision) {
            if (doublePrecision) {
                for (int k = 0; k < count; k++) {
                    // The reader assigns into vsk.Points[j] directly, so it relies on the
                    // constructor creating all three points.
                    VesperSplineKnot vsk = new VesperSplineKnot(br.ReadInt32(), br.ReadInt32());

                    for (int j = 0; j < 3; j++) {
                        vsk.Points[j].X = br.ReadDouble();
                        vsk.Points[j].Y = br.ReadDouble();
                        vsk.Points[j].Z = br.ReadDouble();
                    }

                    knots.Add(vsk);
                }
            } else {
                for (int k = 0; k < count; k++) {
                    VesperSplineKnot vsk = new VesperSplineKnot(br.ReadInt32(), br.ReadInt32());

                    for (int j = 0; j < 3; j++) {
                        vsk.Points[j].X = br.ReadSingle();
                        vsk.Points[j].Y = br.ReadSingle();
                        vsk.Points[j].Z = br.ReadSingle();
                    }

                    knots.Add(vsk);
                }
            }
        }
        #endregion

        #region METHOD - Write {for VesperCivil3DPoint}
        /// <summary>
        /// This method writes out a a Vesper file field i.e. a VesperCivil3DPoint.
        /// </summary>
        /// <param name="bw">The current BinaryWriter instance.</param>
        /// <param name="points">The VesperCivil3DPoint collection to be written.</param>
        /// <param name="doublePrecision">True when the Double data size should be used to store the coordinates.</param>
        public static void Write(BinaryWriter bw, IList<VesperCivil3DPoint> points, bool doublePrecision) {
            // Each point stores four coordinate values, then the number, then two length-prefixed
            // strings. The strings make the record size variable, so these records cannot be
            // skipped by a fixed stride.
            if (doublePrecision) {
                for (int k = 0; k < points.Count; k++) {
                    // point
                    for (int j = 0; j < 4; j++) {
                        bw.Write(points[k].Point[j]);
                    }
                    // rest
                    bw.Write(points[k].Number);
                    WriteBinString(bw, points[k].Name);
                    WriteBinString(bw, points[k].RawDescription);
                }
            } else {
                for (int k = 0; k < points.Count; k++) {
                    // point
                    for (int j = 0; j < 4; j++) {
                        // Only the four coordinate values are narrowed. Number and both strings
                        // are written identically in either precision.
                        bw.Write((float)points[k].Point[j]);
                    }
                    // rest
                    bw.Write(points[k].Number);
                    WriteBinString(bw, points[k].Name);
                    WriteBinString(bw, points[k].RawDescription);
                }
            }
        }
        #endregion

        #region METHOD - Read {for VesperCivil3DPoint}
        /// <summary>
        /// This method reads in a Vesper file field i.e. the VesperCivil3DPoint array data from the Vesper file.
        /// </summary>
        /// <param name="br">The current BinaryReader instance.</param>
        /// <param name="points">An empty instance of the field to be read in.</param>
        /// <param name="count">The number of VesperCivil3DPoint instances to be read in.</param>
        public static void Read(BinaryReader br, IList<VesperCivil3DPoint> points, int count, bool doublePrecision) {
            if (doublePrecision) {
                for (int k = 0; k < count; k++) {
                    // point
                    double[] pt = new double[] { br.ReadDouble(), br.ReadDouble(), br.ReadDouble(), br.ReadDouble() };
                    // rest
                    int num = br.ReadInt32();
                    // The name must be read before the description, matching the write order. The
                    // two strings are indistinguishable on disk.
                    string nam = ReadBinString(br);
                    string des = ReadBinString(br);

                    // add them all together
                    points.Add(new VesperCivil3DPoint(pt[0], pt[1], pt[2], pt[3], nam, des, num));
                }
            } else {
                for (int k = 0; k < count; k++) {
                    // point
                    float[] pt = new float[] { br.ReadSingle(), br.ReadSingle(), br.ReadSingle(), br.ReadSingle() };
                    // rest
                    int num = br.ReadInt32();
                    string nam = ReadBinString(br);
                    string des = ReadBinString(br);

                    // add them all together
                    points.Add(new VesperCivil3DPoint(pt[0], pt[1], pt[2], pt[3], nam, des, num));
                }
            }
        }

        #endregion

        #region METHOD - Write {for VesperAlignmentPointData}
        /// <summary>
        /// This method writes out a a Vesper file field i.e. a VesperAlignmentPointData.
        /// </summary>
        /// <param name="bw">The current BinaryWriter instance.</param>
        /// <param name="points">The VesperAlignmentPointData collection to be written.</param>
        /// <param name="doublePrecision">True when the Double data size should be used to store the coordinates.</param>
        public static void Write(BinaryWriter bw, IList<VesperAlignmentPointData> points, bool doublePrecision) {
            if (doublePrecision) {
                for (int k = 0; k < points.Count; k++) {
                    // In double precision each record is 6 doubles, an Int32 and a 1-byte bool, so
                    // 53 bytes. In single precision it is 29 bytes.
                    bw.Write(points[k].Coordinate.X);
                    bw.Write(points[k].Coordinate.Y);
                    bw.Write(points[k].Coordinate.Z);
                    bw.Write(points[k].Station);
                    bw.Write(points[k].Radius);
                    bw.Write(points[k].Bearing);
                    bw.Write(points[k].SubEntityType);
                    // BinaryWriter writes a bool as a single byte, and ReadBoolean treats any
                    // nonzero byte as true.
                    bw.Write(points[k].IsSubEntityStartOrEnd);
                }
            } else {
                for (int k = 0; k < points.Count; k++) {
                    bw.Write((float)points[k].Coordinate.X);
                    bw.Write((float)points[k].Coordinate.Y);
                    bw.Write((float)points[k].Coordinate.Z);
                    bw.Write((float)points[k].Station);
                    bw.Write((float)points[k].Radius);
                    bw.Write((float)points[k].Bearing);
                    bw.Write(points[k].SubEntityType);
                    bw.Write(points[k].IsSubEntityStartOrEnd);
                }
            }
        }
        #endregion

        #region METHOD - Read {for VesperAlignmentPointData}
        /// <summary>
        /// This method reads in a Vesper file field i.e. the VesperAlignmentPointData array data from the Vesper file.
        /// </summary>
        /// <param name="br">The current BinaryReader instance.</param>
        /// <param name="points">An empty instance of the field to be read in.</param>
        /// <param name="count">The number of VesperAlignmentPoint instances to be read in.</param>
        public static void Read(BinaryReader br, IList<VesperAlignmentPointData> points, int count, bool doublePrecision) {
            if (doublePrecision) {
                for (int k = 0; k < count; k++) {
                    Vec3D point = new Vec3D(br.ReadDouble(), br.ReadDouble(), br.ReadDouble());
                    double sta = br.ReadDouble();
                    double rad = br.ReadDouble();
                    double bea = br.ReadDouble();
                    int sub = br.ReadInt32();
                    bool iss = br.ReadBoolean();

                    points.Add(new VesperAlignmentPointData(point, sta, rad, bea, sub, iss));
                }
            } else {
                for (int k = 0; k < count; k++) {
                    Vec3D point = new Vec3D(br.ReadSingle(), br.ReadSingle(), br.ReadSingle());
                    // Station, radius and bearing round-trip through float here, so a
                    // single-precision file cannot restore the original double values.
                    float sta = br.ReadSingle();
                    float rad = br.ReadSingle();
                    float bea = br.ReadSingle();
                    int sub = br.ReadInt32();
                    bool iss = br.ReadBoolean();

                    points.Add(new VesperAlignmentPointData(point, sta, rad, bea, sub, iss));
                }
            }
        }
        #endregion

        #region METHOD - Write {for VesperProfilePointData}
        /// <summary>
        /// This method writes out a a Vesper file field i.e. a VesperProfilePointData.
        /// </summary>
        /// <param name="bw">The current BinaryWriter instance.</param>
        /// <param name="points">The VesperProfilePointData collection to be written.</param>
        /// <param name="doublePrecision">True when the Double data size should be used to store the coordinates.</param>
        public static void Write(BinaryWriter bw, IList<VesperProfilePointData> points, bool doublePrecision) {
            if (doublePrecision) {
                for (int k = 0; k < points.Count; k++) {
                    // The field order here (coordinate, station, alignment radius, bearing, type,
                    // flag, profile radius, grade, type, flag) must stay identical to the matching
                    // Read.
                    bw.Write(points[k].Coordinate.X);
                    bw.Write(points[k].Coordinate.Y);
                    bw.Write(points[k].Coordinate.Z);
                    bw.Write(points[k].Station);
                    bw.Write(points[k].AlignmentRadius);
                    bw.Write(points[k].AlignmentBearing);
                    bw.Write(points[k].AlignmentSubEntityType);
                    bw.Write(points[k].IsAlignmentSubEntityStartOrEnd);
                    bw.Write(points[k].ProfileRadius);
                    bw.Write(points[k].ProfileGrade);
                    bw.Write(points[k].ProfileEntityType);
                    bw.Write(points[k].IsProfileEntityStartOrEnd);
                }
            } else {
                for (int k = 0; k < points.Count; k++) {
                    bw.Write((float)points[k].Coordinate.X);
                    bw.Write((float)points[k].Coordinate.Y);
                    bw.Write((float)points[k].Coordinate.Z);
                    bw.Write((float)points[k].Station);
                    bw.Write((float)points[k].AlignmentRadius);
                    bw.Write((float)points[k].AlignmentBearing);
                    bw.Write(points[k].AlignmentSubEntityType);
                    bw.Write(points[k].IsAlignmentSubEntityStartOrEnd);
                    bw.Write((float)points[k].ProfileRadius);
                    bw.Write((float)points[k].ProfileGrade);
                    bw.Write(points[k].ProfileEntityType);
                    bw.Write(points[k].IsProfileEntityStartOrEnd);
                }
            }
        }
        #endregion

        #region METHOD - Read {for VesperProfilePointData}
        /// <summary>
        /// This method reads in a Vesper file field i.e. the VesperProfilePointData array data from the Vesper file.
        /// </summary>
        /// <param name="br">The current BinaryReader instance.</param>
        /// <param name="points">An empty instance of the field to be read in.</param>
        /// <param name="count">The number of VesperProfilePoint instances to be read in.</param>
        public static void Read(BinaryReader br, IList<VesperProfilePointData> points, int count, bool doublePrecision) {
            if (doublePrecision) {
                for (int k = 0; k < count; k++) {
                    Vec3D point = new Vec3D(br.ReadDouble(), br.ReadDouble(), br.ReadDouble());
                    double sta = br.ReadDouble();
                    double aRad = br.ReadDouble();
                    double aBea = br.ReadDouble();
                    int aSub = br.ReadInt32();
                    // Two separate start/end flags are stored, one for the alignment sub-entity
                    // and one for the profile entity. Each is one byte.
                    bool aiSosat = br.ReadBoolean();
                    double pRad = br.ReadDouble();
                    double grade = br.ReadDouble();
                    int pSub = br.ReadInt32();
                    bool piSosat = br.ReadBoolean();

                    points.Add(new VesperProfilePointData(point, sta, aRad, aBea, aSub, aiSosat, pRad, grade, pSub, piSosat));
                }
            } else {
                for (int k = 0; k < count; k++) {
                    Vec3D point = new Vec3D(br.ReadSingle(), br.ReadSingle(), br.ReadSingle());
                    float sta = br.ReadSingle();
                    float aRad = br.ReadSingle();
                    float aBea = br.ReadSingle();
                    int aSub = br.ReadInt32();
                    bool aiSosat = br.ReadBoolean();
                    float pRad = br.ReadSingle();
                    float grade = br.ReadSingle();
                    int pSub = br.ReadInt32();
                    bool piSosat = br.ReadBoolean();

                    points.Add(new VesperProfilePointData(point, sta, aRad, aBea, aSub, aiSosat, pRad, grade, pSub, piSosat));
                }
            }
        }
        #endregion
    
    }
}
