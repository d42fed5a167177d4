namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// The kind of a civil item; items are written and looked up by it.
	/// </summary>
	public enum CivItemType
	{
		Undefined,
		Assembly,
		Subassembly,
		SubassemblyLink,
		SubassemblyPoint,
		SubassemblyShape,
		Alignment,
		Profile,
		PointGroup,
		PipeNetwork,
		Pipe,
		PipeStructure,
		Surface,
		SurfaceTin,
		SurfaceGrid,
		SurfaceTinVolume,
		SurfaceGridVolume,
		Site,
		SiteFeatureline,
		Corridor,
		CorridorBaseline,
		CorridorBaselineRegion,
		CorridorOffsetBaseline,
		CorridorFeaturelineCollection,
		CorridorFeaturelineMap,
		CorridorFeatureline,
		AppliedAssembly,
		AppliedSubassembly,
		CalculatedLink,
		CalculatedPoint,
		CalculatedShape
	}
}
