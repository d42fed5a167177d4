namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>
    /// The kinds of element a Vesper file can hold. The file index stores the member name, so a
    /// name a reader does not know is read as <see cref="Undefined"/> and its chunk is skipped.
    /// </summary>
    public enum VesperElementType
    {
        Undefined = 0,
        InfoCivil3DSource,
        InfoSceneShift,
        Points3D,
        Shape,
        TriangleMesh,
        Alignment,
        Civil3DPointGroup,
        Civil3DPipeNetwork,
        ContainerCivil3DSite,
        TagCivil3DAlignment,
        TagCivil3DProfile,
        TagCivil3DSurface,
        TagCivil3DLandFeatureLine,
        TagCivil3DCorridorBaseLine,
        TagCivil3DCorridorRegion,
        TagCivil3DCorridorFeatureLine,
        TagCivil3DCorridorSurface,
        TagCivil3DCorridorSurfaceFaceData,
        TagCivil3DCorridorSurfaceFaceStatus,
        TagCivil3DCorridorSurfaceVertexPointCodes,
        TagCivil3DCorridorSurfaceVertexStationsOffsetsElevations,
        TagMxEdgeReferences,
        TagMxElementInfo,
        TagTwelveDElementInfo,
        TagXmlElementInfo
    }
}
