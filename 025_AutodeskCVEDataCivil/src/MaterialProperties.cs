namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// Convenience class to keep material properties together. Just the variables without anything else.
	/// </summary>
	public class MaterialProperties
	{
		/// <summary>
		/// Constructor with parameters to set the properties to with default type of map image
		/// files.
		/// </summary>
		/// <param name="materialId"></param>
		/// <param name="uRepeat"></param>
		/// <param name="vRepeat"></param>
		public MaterialProperties(int materialId, double uRepeat, double vRepeat)
		{
			MaterialId = materialId;
			UMapRepeat = uRepeat;
			VMapRepeat = vRepeat;
		}

		/// <summary>
		/// Gets the material id.
		/// </summary>
		public int MaterialId { get; private set; }

		/// <summary>
		/// Gets U map repeat.
		/// </summary>
		public double UMapRepeat { get; private set; }

		/// <summary>
		/// Gets V map repeat.
		/// </summary>
		public double VMapRepeat { get; private set; }
	}
}
