/*
 * Defines contracts for civil items: binary reading and writing, clearing in three scopes that
 * each take an initialize flag, and an enum listing reasons an item may be invalid.
 */
using System.IO;

namespace Autodesk.CVE.Data.Civil
{
	public interface ICivItemCanReadWrite
	{
		/// <summary>
		/// Unlike Write, Read also takes export parameters and a parent item, so reading needs more
		/// context than writing.
		/// </summary>
		void Read(BinaryReader br, ExportParameters parameters, CivItem parent);
		void Write(BinaryWriter bw);
	}

	public interface ICivItemCanSmartClear
	{
		void Clear(bool initialize);
		void ClearReconstructedData(bool initialize);
		void ClearProcessData(bool initialize);
	}

	public enum InvalidItemReason
	{
		Undefined,
		Unsupported,
		RottenArchitecture,
		CastFailed,
		GetObjectFailed,
		GetFromCollectionFailed,
		GetTrianglesFailed,
		ZeroTriangles,
		ZeroPoints,
		ZeroEntities,
		ZeroLength,
		AlignmentOfZeroEntities,
		CouldntGetTriangles,
		DataError,
		InvalidObject,
		InvalidSurfaceObject,
		NoPointsInGroup,
		OperationFailed,
		UnsupportedSurfaceType,
		ZeroLengthAlignment
	}
}
