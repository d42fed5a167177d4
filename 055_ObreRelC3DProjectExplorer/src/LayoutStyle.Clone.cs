#region Global using directives

using System;
using System.IO;
using System.Xml.Serialization;
using Autodesk.Civil.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer;

#endregion //Global using directives

/// <summary> <inheritdoc cref="LayoutStyle" /> </summary>
public sealed partial class LayoutStyle : IEquatable<LayoutStyle>
{
	#region	Methods

	/// <summary>	Deep copy. </summary>
	internal LayoutStyle Clone()
	{
		using var Stream = new MemoryStream();
		// XmlSerializer needs a public parameterless constructor on LayoutStyle.
		var Serializer = new XmlSerializer(typeof(LayoutStyle));

		Serializer.Serialize(Stream, this);
		// Rewind to the start, or Deserialize reads from the end of the written XML and fails.
		Stream.Position = 0;

		// Deserializing yields a new object graph, so edits to the copy never reach this instance.
		// Only public read-write members survive the round trip; anything XmlSerializer skips
		// comes back at its default.
		return (LayoutStyle)Serializer.Deserialize(Stream);
	}


	/// <summary>	Gets the appropriate <see cref="DataColumnCollection"/> for sorting and filtering of listed alignment stations.	</summary>
	/// <param name="alignmentType">	<see cref="AlignmentType"/>	</param>
	/// <returns>	<see cref="DataColumnCollection"/>	</returns>
	internal DataColumnCollection GetAlignmentStationDataColumns(AlignmentType alignmentType)
		=> IsStationsListByAlignmentType
			? alignmentType switch
			{
				AlignmentType.Offset => AlignmentStationDataColumnsOffset,
				AlignmentType.CurbReturn => AlignmentStationDataColumnsCurbReturn,
				AlignmentType.Utility => AlignmentStationDataColumnsUtility,
				AlignmentType.Rail => AlignmentStationDataColumnsRail,
				_ => AlignmentStationDataColumnsCenterline
			}
			: AlignmentStationDataColumns;
	#endregion	//Methods
}
