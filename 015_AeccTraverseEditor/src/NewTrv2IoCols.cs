/*
 * Names traverse input/output column positions, numbered implicitly from zero in declaration
 * order.
 */
namespace AeccTraverseEditor
{
    public enum NewTrv2IoCols
    {
		eIoSide,
		eIoAngle,
		eIoDistance,
		eIoLocation,
		eIoReverse,
		eIoRadialAngle,
		eIoRadius,
		eIoDeltaAngle,
		eIoArcLength,
		eIoPointNumOrName,
		eIoPointDescription,
		eIoTBD,
		/// <summary>
		/// Equals 12, the count of columns above it.
		/// </summary>
		eIoMaxIndex
	};
}
