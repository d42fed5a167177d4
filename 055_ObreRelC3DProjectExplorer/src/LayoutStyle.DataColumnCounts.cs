/*
 * Brings each data column collection of a LayoutStyle into line with the layout of a freshly
 * constructed LayoutStyle, and forwards saving of a style to an XML writer. The static reset
 * helper builds one template instance and pairs every collection property on the target with the
 * same-named property on that template, passing both to UpdateDataColumnsCount along with a flag.
 * The save method adds nothing of its own and simply returns the writer's result.
 */
using System;


namespace ObreRel.C3D.ProjectExplorer
{
    public sealed partial class LayoutStyle : IEquatable<LayoutStyle>
    {
        /// <summary>
        /// Works only on the style passed in, so it can be used on any instance and not just the
        /// current one. A null targetStyle throws NullReferenceException at the first property
        /// access, before any collection is touched. The isChecked flag is passed to every call
        /// without change, so its meaning is decided entirely by UpdateDataColumnsCount.
        /// </summary>
        private static void resetDataColumnCounts(LayoutStyle targetStyle, bool isChecked)
        {
            // The template is built with the parameterless constructor, so the reference layout is
            // whatever that constructor sets up. It lives only for this call and is never exposed,
            // so it serves purely as a source of default column layouts.
            var templateStyle = new LayoutStyle();

            // Every line must pair a target property with the template property of the same name.
            // Mixing up two names would reconcile one collection against an unrelated collection's
            // layout without any error. A new collection property added to LayoutStyle also needs
            // its own line here, or it will be left out of the reset.
            targetStyle.AlignmentDataColumns.UpdateDataColumnsCount(templateStyle.AlignmentDataColumns, isChecked);
            targetStyle.AlignmentStationDataColumns.UpdateDataColumnsCount(templateStyle.AlignmentStationDataColumns, isChecked);
            targetStyle.AlignmentStationDataColumnsCenterline.UpdateDataColumnsCount(templateStyle.AlignmentStationDataColumnsCenterline, isChecked);
            targetStyle.AlignmentStationDataColumnsOffset.UpdateDataColumnsCount(templateStyle.AlignmentStationDataColumnsOffset, isChecked);
            targetStyle.AlignmentStationDataColumnsCurbReturn.UpdateDataColumnsCount(templateStyle.AlignmentStationDataColumnsCurbReturn, isChecked);
            targetStyle.AlignmentStationDataColumnsUtility.UpdateDataColumnsCount(templateStyle.AlignmentStationDataColumnsUtility, isChecked);
            targetStyle.AlignmentStationDataColumnsRail.UpdateDataColumnsCount(templateStyle.AlignmentStationDataColumnsRail, isChecked);
            targetStyle.AlignmentEntityDataColumns.UpdateDataColumnsCount(templateStyle.AlignmentEntityDataColumns, isChecked);
            targetStyle.AlignmentPiDataColumns.UpdateDataColumnsCount(templateStyle.AlignmentPiDataColumns, isChecked);
            targetStyle.ProfileEntityDataColumns.UpdateDataColumnsCount(templateStyle.ProfileEntityDataColumns, isChecked);
            targetStyle.ProfilePviDataColumns.UpdateDataColumnsCount(templateStyle.ProfilePviDataColumns, isChecked);
            targetStyle.SuperelevationStationDataColumns.UpdateDataColumnsCount(templateStyle.SuperelevationStationDataColumns, isChecked);
            targetStyle.CantCurveDataColumns.UpdateDataColumnsCount(templateStyle.CantCurveDataColumns, isChecked);

            // Assembly-related collections follow. Each call still passes only its own pair of
            // collections plus the flag, so in the code here no call receives another's result.
            targetStyle.AssemblyDataColumns.UpdateDataColumnsCount(templateStyle.AssemblyDataColumns, isChecked);
            targetStyle.SubassemblyDataColumns.UpdateDataColumnsCount(templateStyle.SubassemblyDataColumns, isChecked);
            
            targetStyle.SubassemblyParameterDataColumns.UpdateDataColumnsCount(templateStyle.SubassemblyParameterDataColumns, isChecked);
            targetStyle.AssemblyCorridorReferenceDataColumns.UpdateDataColumnsCount(templateStyle.AssemblyCorridorReferenceDataColumns, isChecked);

            // The base subassembly collections mirror the subassembly, parameter and corridor
            // reference trio above them and are reset from their own template counterparts.
            targetStyle.BaseSubassemblyDataColumns.UpdateDataColumnsCount(templateStyle.BaseSubassemblyDataColumns, isChecked);
            targetStyle.BaseSubassemblyParameterDataColumns.UpdateDataColumnsCount(templateStyle.BaseSubassemblyParameterDataColumns, isChecked);
            targetStyle.BaseSubassemblyCorridorReferenceDataColumns.UpdateDataColumnsCount(templateStyle.BaseSubassemblyCorridorReferenceDataColumns, isChecked);

            targetStyle.CorridorDataColumns.UpdateDataColumnsCount(templateStyle.CorridorDataColumns, isChecked);
            targetStyle.CorridorRegionDataColumns.UpdateDataColumnsCount(templateStyle.CorridorRegionDataColumns, isChecked);
            targetStyle.CorridorLineDataColumns.UpdateDataColumnsCount(templateStyle.CorridorLineDataColumns, isChecked);
            targetStyle.CorridorPointDataColumns.UpdateDataColumnsCount(templateStyle.CorridorPointDataColumns, isChecked);

            targetStyle.SurfaceDataColumns.UpdateDataColumnsCount(templateStyle.SurfaceDataColumns, isChecked);
            targetStyle.SurfaceTriangleDataColumns.UpdateDataColumnsCount(templateStyle.SurfaceTriangleDataColumns, isChecked);
            targetStyle.SurfaceCellDataColumns.UpdateDataColumnsCount(templateStyle.SurfaceCellDataColumns, isChecked);
            targetStyle.PointGroupDataColumns.UpdateDataColumnsCount(templateStyle.PointGroupDataColumns, isChecked);
            targetStyle.CogoPointDataColumns.UpdateDataColumnsCount(templateStyle.CogoPointDataColumns, isChecked);

            targetStyle.SiteFeatureLineDataColumns.UpdateDataColumnsCount(templateStyle.SiteFeatureLineDataColumns, isChecked);
            targetStyle.SiteFeatureLinePointDataColumns.UpdateDataColumnsCount(templateStyle.SiteFeatureLinePointDataColumns, isChecked);
            targetStyle.ParcelDataColumns.UpdateDataColumnsCount(templateStyle.ParcelDataColumns, isChecked);
            targetStyle.ParcelSegmentDataColumns.UpdateDataColumnsCount(templateStyle.ParcelSegmentDataColumns, isChecked);
            targetStyle.CatchmentDataColumns.UpdateDataColumnsCount(templateStyle.CatchmentDataColumns, isChecked);
            targetStyle.CatchmentFlowSegmentDataColumns.UpdateDataColumnsCount(templateStyle.CatchmentFlowSegmentDataColumns, isChecked);
            targetStyle.CatchmentBoundaryDataColumns.UpdateDataColumnsCount(templateStyle.CatchmentBoundaryDataColumns, isChecked);

            // Gravity pipe network collections are handled here, and the pressure network
            // collections come in the next group.
            targetStyle.PipeNetworkDataColumns.UpdateDataColumnsCount(templateStyle.PipeNetworkDataColumns, isChecked);
            targetStyle.StructureDataColumns.UpdateDataColumnsCount(templateStyle.StructureDataColumns, isChecked);
            targetStyle.GravityPipeDataColumns.UpdateDataColumnsCount(templateStyle.GravityPipeDataColumns, isChecked);
            targetStyle.GravityPipeRunDataColumns.UpdateDataColumnsCount(templateStyle.GravityPipeRunDataColumns, isChecked);

            targetStyle.PressureNetworkDataColumns.UpdateDataColumnsCount(templateStyle.PressureNetworkDataColumns, isChecked);
            targetStyle.PressurePipeDataColumns.UpdateDataColumnsCount(templateStyle.PressurePipeDataColumns, isChecked);
            targetStyle.PressureFittingDataColumns.UpdateDataColumnsCount(templateStyle.PressureFittingDataColumns, isChecked);
            targetStyle.PressureAppurtenanceDataColumns.UpdateDataColumnsCount(templateStyle.PressureAppurtenanceDataColumns, isChecked);
            targetStyle.PressurePipeRunDataColumns.UpdateDataColumnsCount(templateStyle.PressurePipeRunDataColumns, isChecked);

            targetStyle.SampleLineGroupDataColumns.UpdateDataColumnsCount(templateStyle.SampleLineGroupDataColumns, isChecked);
            targetStyle.SampleLineDataColumns.UpdateDataColumnsCount(templateStyle.SampleLineDataColumns, isChecked);
            targetStyle.SampleLinePointDataColumns.UpdateDataColumnsCount(templateStyle.SampleLinePointDataColumns, isChecked);

            // Property set collections are reconciled here in the same way, from the template's
            // matching property.
            targetStyle.PropertySetDefinitionDataColumns.UpdateDataColumnsCount(templateStyle.PropertySetDefinitionDataColumns, isChecked);
            targetStyle.PropertySetReferenceDataColumns.UpdateDataColumnsCount(templateStyle.PropertySetReferenceDataColumns, isChecked);
            targetStyle.PropertySetDataColumns.UpdateDataColumnsCount(templateStyle.PropertySetDataColumns, isChecked);

            // The block collections are the last group, and once they are done the template goes
            // out of scope.
            targetStyle.BlockTableDataColumns.UpdateDataColumnsCount(templateStyle.BlockTableDataColumns, isChecked);
            targetStyle.BlockReferenceDataColumns.UpdateDataColumnsCount(templateStyle.BlockReferenceDataColumns, isChecked);
            targetStyle.BlockAttributeDataColumns.UpdateDataColumnsCount(templateStyle.BlockAttributeDataColumns, isChecked);
        }

        /// <summary>
        /// Returns whatever bool the XML writer produces for this instance. The path is handed over
        /// as given, with no checks at this level.
        /// </summary>
        internal bool WriteLayoutStyleToFile(string strFilePath)
        {
            return _writePropertiesToXmlFile(strFilePath);
        }
    }
}
