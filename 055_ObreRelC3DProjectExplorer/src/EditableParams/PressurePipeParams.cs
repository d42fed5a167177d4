/*
 * Numbers pressure pipe fields 1 to 18, with None at 0. The ends come in start and end pairs for
 * coordinates and for centre, invert and crown levels.
 */
namespace ObreRel.C3D.ProjectExplorer.EditableParams
{
    internal enum PressurePipeParams
    {
        None = 0,
        Name = 1,
        Description = 2,
        ObjectStyle = 3,
        RenderMaterial = 4,
        ReferenceAlignment = 5,
        ReferenceSurface = 6,
        StartEasting = 7,
        StartNorthing = 8,
        EndEasting = 9,
        EndNorthing = 10,
        StartElevationCenter = 11,
        EndElevationCenter = 12,
        StartElevationInvert = 13,
        EndElevationInvert = 14,
        StartElevationCrown = 15,
        EndElevationCrown = 16,
        /// <summary>
        /// StartPart and EndPart close the range at 17 and 18.
        /// </summary>
        StartPart = 17,
        EndPart = 18
    }
}
