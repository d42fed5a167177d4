global using System.Drawing;
global using System.Windows.Forms;

#nullable disable
namespace ObreRel.C3D.ProjectExplorer.LegacyStyles;

/// <summary>
/// Layout parameters.
/// </summary>
/// <remarks>
/// Function: Serializable object for keeps Layouts param in Document<br/>
/// </remarks>
public sealed partial class LayoutStyle
{
    /// <summary>
    /// Get/Set alignment for all column in structure list
    /// </summary>
    public HorizontalAlignment[] StructureColumnAlignment { get; set; }

    /// <summary>
    /// Get/Set default indexing values for pipe run columns
    /// </summary>
    public int[] PipeRunColumnIndexes { get; set; }

    /// <summary>
    /// Get/Set default parameter values for pipe run columns
    /// </summary>
    public int[] PipeRunColumnParams { get; set; }

    /// <summary>
    /// Get/Set default ordering list of pipe run columns
    /// </summary>
    public string[] PipeRunColumnNames { get; set; }

    /// <summary>
    /// Get/Set true for the pipe run visualized columns
    /// </summary>
    public bool[] PipeRunColumnChecked { get; set; }

    /// <summary>
    /// Get/Set alignment for all column in pipe run list
    /// </summary>
    public HorizontalAlignment[] PipeRunColumnAlignment { get; set; }

    /// <summary>
    /// Get/Set number interval for pipe run distance calculation
    /// </summary>
    public double PipeNetworkRunInterval { get; set; }

    /// <summary>
    /// Get/Set array of columns indexes to compare on selecting pipe run in tree view
    /// </summary>
    public int[] PipeRunColumnIndexesCompared { get; set; }

    /// <summary>
    /// Get/Set default indexing values for network columns
    /// </summary>
    public int[] PressureNetworkColumnIndexes { get; set; }

    /// <summary>
    /// Get/Set default indexing values for network columns
    /// </summary>
    public int[] PressureNetworkColumnParams { get; set; }

    /// <summary>
    /// Get/Set default ordering list of pressure network columns
    /// </summary>
    public string[] PressureNetworkColumnNames { get; set; }

    /// <summary>
    /// Get/Set true for pressure network visualized columns
    /// </summary>
    public bool[] PressureNetworkColumnChecked { get; set; }

    /// <summary>
    /// Get/Set alignment for all column in network list
    /// </summary>
    public HorizontalAlignment[] PressureNetworkColumnAlignment { get; set; }

    /// <summary>
    /// Get/Set default indexing values for pressure pipes columns
    /// </summary>
    public int[] PressurePipeColumnIndexes { get; set; }

    /// <summary>
    /// Get/Set default indexing values for pressure pipes columns
    /// </summary>
    public int[] PressurePipeColumnParams { get; set; }

    /// <summary>
    /// Get/Set default ordering list of pressure pipe columns
    /// </summary>
    public string[] PressurePipeColumnNames { get; set; }

    /// <summary>
    /// Get/Set true for pressure pipe visualized columns
    /// </summary>
    public bool[] PressurePipeColumnChecked { get; set; }

    /// <summary>
    /// Get/Set alignment for all columns in pressure pipes list
    /// </summary>
    public HorizontalAlignment[] PressurePipeColumnAlignment { get; set; }

    /// <summary>
    /// Get/Set default indexing values for pressure fitting columns
    /// </summary>
    public int[] PressureFittingColumnIndexes { get; set; }

    /// <summary>
    /// Get/Set default indexing values for pressure fitting columns
    /// </summary>
    public int[] PressureFittingColumnParams { get; set; }

    /// <summary>
    /// Get/Set default ordering list of pressure fitting columns
    /// </summary>
    public string[] PressureFittingColumnNames { get; set; }

    /// <summary>
    /// Get/Set true for pressure fitting visualized columns
    /// </summary>
    public bool[] PressureFittingColumnChecked { get; set; }

    /// <summary>
    /// Get/Set alignment for all columns in pressure fittings list
    /// </summary>
    public HorizontalAlignment[] PressureFittingColumnAlignment { get; set; }

    /// <summary>
    /// Get/Set default indexing values for pressure Appurtenance columns
    /// </summary>
    public int[] PressureAppurtenanceColumnIndexes { get; set; }

    /// <summary>
    /// Get/Set default indexing values for pressure Appurtenance columns
    /// </summary>
    public int[] PressureAppurtenanceColumnParams { get; set; }

    /// <summary>
    /// Get/Set default ordering list of pressure Appurtenance columns
    /// </summary>
    public string[] PressureAppurtenanceColumnNames { get; set; }

    /// <summary>
    /// Get/Set true for pressure Appurtenance visualized columns
    /// </summary>
    public bool[] PressureAppurtenanceColumnChecked { get; set; }

    /// <summary>
    /// Get/Set alignment for all columns in pressure Appurtenances list
    /// </summary>
    public HorizontalAlignment[] PressureAppurtenanceColumnAlignment { get; set; }

    /// <summary>
    /// Get/Set default indexing values for pressure sample columns
    /// </summary>
    public int[] PressurePipeRunSampleColumnIndexes { get; set; }

    /// <summary>
    /// Get/Set default indexing values for pressure sample columns
    /// </summary>
    public int[] PressurePipeRunSampleColumnParams { get; set; }

    /// <summary>
    /// Get/Set default ordering list of pressure sample columns
    /// </summary>
    public string[] PressurePipeRunSampleColumnNames { get; set; }

    /// <summary>
    /// Get/Set true for pressure sample visualized columns
    /// </summary>
    public bool[] PressurePipeRunSampleColumnChecked { get; set; }

    /// <summary>
    /// Get/Set alignment for all column in pressure sample list
    /// </summary>
    public HorizontalAlignment[] PressurePipeRunSampleColumnAlignment { get; set; }

    /// <summary>
    /// Get/Set number interval for sample distance calculation
    /// </summary>
    public double PressurePipeRunInterval { get; set; }

    /// <summary>
    /// Get/Set array of columns indexes to compare on selecting sample in tree view
    /// </summary>
    public int[] PressurePipeRunSampleColumnIndexesCompared { get; set; }

    /// <summary>
    /// Get/Set default indexing values for sample line group columns
    /// </summary>
    public int[] SampleLineGroupColumnIndexes { get; set; }

    /// <summary>
    /// Get/Set default indexing values for sample line group columns
    /// </summary>
    public int[] SampleLineGroupColumnParams { get; set; }

    /// <summary>
    /// Get/Set default ordering list of sample line group columns
    /// </summary>
    public string[] SampleLineGroupColumnNames { get; set; }

    /// <summary>
    /// Get/Set true for sample line group visualized columns
    /// </summary>
    public bool[] SampleLineGroupColumnChecked { get; set; }

    /// <summary>
    /// Get/Set alignment for all column in sample line group list
    /// </summary>
    public HorizontalAlignment[] SampleLineGroupColumnAlignment { get; set; }

    /// <summary>
    /// Get/Set default indexing values for sample line columns
    /// </summary>
    public int[] SampleLineColumnIndexes { get; set; }

    /// <summary>
    /// Get/Set default indexing values for sample line columns
    /// </summary>
    public int[] SampleLineColumnParams { get; set; }

    /// <summary>
    /// Get/Set default ordering list of sample line columns
    /// </summary>
    public string[] SampleLineColumnNames { get; set; }

    /// <summary>
    /// Get/Set true for sample line visualized columns
    /// </summary>
    public bool[] SampleLineColumnChecked { get; set; }

    /// <summary>
    /// Get/Set alignment for all column in sample line list
    /// </summary>
    public HorizontalAlignment[] SampleLineColumnAlignment { get; set; }

    /// <summary>
    /// Get/Set default indexing values for sample line point columns
    /// </summary>
    public int[] SampleLinePointColumnIndexes { get; set; }

    /// <summary>
    /// Get/Set default ordering list of sample line point columns
    /// </summary>
    public string[] SampleLinePointColumnNames { get; set; }

    /// <summary>
    /// Get/Set true for sample line visualized columns
    /// </summary>
    public bool[] SampleLinePointColumnChecked { get; set; }

    /// <summary>
    /// Get/Set alignment for all column in sample line point list
    /// </summary>
    public HorizontalAlignment[] SampleLinePointColumnAlignment { get; set; }

    /// <summary>
    /// Get/Set array of columns indexes to compare on selecting sampleline in tree view
    /// </summary>
    public int[] SampleLinePointColumnIndexesCompared { get; set; }

    /// <summary>
    /// Get/Set default indexing values for block table columns
    /// </summary>
    public int[] BlockTableColumnIndexes { get; set; }

    /// <summary>
    /// Get/Set default indexing values for block table columns
    /// </summary>
    public int[] BlockTableColumnParams { get; set; }

    /// <summary>
    /// Get/Set default ordering list of block table columns
    /// </summary>
    public string[] BlockTableColumnNames { get; set; }

    /// <summary>
    /// Get/Set true for block table visualized columns
    /// </summary>
    public bool[] BlockTableColumnChecked { get; set; }

    /// <summary>
    /// Get/Set alignment for all column in block table list
    /// </summary>
    public HorizontalAlignment[] BlockTableColumnAlignment { get; set; }

    /// <summary>
    /// Get/Set default indexing values for block reference columns
    /// </summary>
    public int[] BlockReferenceColumnIndexes { get; set; }

    /// <summary>
    /// Get/Set default indexing values for block reference columns
    /// </summary>
    public int[] BlockReferenceColumnParams { get; set; }

    /// <summary>
    /// Get/Set default ordering list of block reference columns
    /// </summary>
    public string[] BlockReferenceColumnNames { get; set; }

    /// <summary>
    /// Get/Set true for block reference visualized columns
    /// </summary>
    public bool[] BlockReferenceColumnChecked { get; set; }

    /// <summary>
    /// Get/Set alignment for all column in block reference list
    /// </summary>
    public HorizontalAlignment[] BlockReferenceColumnAlignment { get; set; }

    /// <summary>
    /// Get/Set array of columns indexes to compare on selecting blockreference in tree view
    /// </summary>
    public int[] BlockReferenceColumnIndexesCompared { get; set; }

    /// <summary>
    /// Get/Set default indexing values for block attributes columns
    /// </summary>
    public int[] BlockAttributesColumnIndexes { get; set; }

    /// <summary>
    /// Get/Set default indexing values for block attributes columns
    /// </summary>
    public int[] BlockAttributesColumnParams { get; set; }

    /// <summary>
    /// Get/Set default ordering list of block attributes columns
    /// </summary>
    public string[] BlockAttributesColumnNames { get; set; }

    /// <summary>
    /// Get/Set true for block attributes visualized columns
    /// </summary>
    public bool[] BlockAttributesColumnChecked { get; set; }

    /// <summary>
    /// Get/Set alignment for all column in block attributes list
    /// </summary>
    public HorizontalAlignment[] BlockAttributesColumnAlignment { get; set; }

    /// <summary>
    /// The constructor is internal, so only code in this assembly can create a layout style.
    /// Without the call below, every array property would stay null and both interval values would
    /// stay zero, because none of the auto-properties has an initializer.
    /// </summary>
    internal LayoutStyle()
    {
        // Fills the properties through the same routine that the reset uses, so a new instance and
        // a reset instance start from the same values. If you change the starting layout there,
        // both paths pick it up.
        initialize();
    }

    /// <summary>
    /// Returns an existing instance to its starting layout without creating a new object, so any
    /// caller holding a reference sees the change. It is internal, so only code in this assembly
    /// can call it.
    /// </summary>
    internal void ResetLayoutStyle()
    {
        // Keep this call the same as the one in the constructor. If the two paths ever do
        // different work, a reset style would no longer match a freshly built one.
        initialize();
    }
}
