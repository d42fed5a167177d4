/*
 * Declares plain value sets with no behaviour of their own: kinds of exported element, reasons an
 * export can fail, registry hive abbreviations, icon names and three check states, plus a
 * one-method interface that gives a node a text form.
 */
using System.Reflection;
namespace Autodesk.Civil.CivilView;

[Obfuscation(Exclude = true)]
public enum Dex3ExportElementType
{
	/// <summary>
	/// Undefined is 0, so it is the value of any field of this type that is never assigned.
	/// </summary>
	Undefined,
	NodeParent,
	CorridorStrip,
	CorridorStation,
	C3DSurface,
	C3DSite,
	C3DCorridor,
	C3DBaseLine,
	C3DBaseBaseLine,
	C3DOffsetBaseLines,
	C3DOffsetBaseLine,
	C3DHardcodedOffsetBaseLine,
	C3DBaseLineRegion,
	C3DBaseLineFeatureLines,
	C3DFeatureLinesCol,
	C3DFeatureLines,
	C3DFeatureLine,
	C3DSubAssembly,
	C3DAssembly,
	C3DAppliedAssemblies,
	C3DAppliedAssembly,
	C3DAppliedSubAssemblies,
	C3DAppliedSubAssembly,
	C3DCalculatedLink,
	C3DRoadwayLink,
	C3DCalculatedShape,
	C3DRoadwayShape,
	C3DPointGroup
}
public enum Dex3ExportErrorReason
{
	/// <summary>
	/// Unknown is 0 and is therefore the default reason.
	/// </summary>
	Unknown,
	General,
	Gathering,
	FileIO,
	Geometry
}
public enum RegistryHive
{
	/// <summary>
	/// DD is 0, the default for an unset hive.
	/// </summary>
	DD,
	HKCR,
	HKCC,
	HKCU,
	HKLM,
	HKU
}
public interface Dex3IDisplayNode
{
	/// <summary>
	/// Callers get a node's text form through this member without knowing its concrete type.
	/// </summary>
	string AsString();
}
public enum ExportIcons
{
	/// <summary>
	/// Values are implicit and sequential, so inserting or reordering members shifts the number of
	/// every later member.
	/// </summary>
	Alignment,
	AlignmentCurbReturn,
	AlignmentOffset,
	AlignmentUtility,
	Angle,
	Assembly,
	Boundary,
	BreakLine,
	Building,
	BuildingAlt,
	Calculate,
	Camera,
	Contour,
	Corridor,
	CorridorOutOfDate,
	Drawing,
	DrawingObject,
	Edit,
	Exclamation,
	FeatureLine,
	Figure,
	FolderClosed,
	FolderOpen,
	Idea,
	Information,
	Intersection,
	Keyboard,
	Layer,
	Layers,
	Lock,
	Magnify,
	Marking,
	Mask,
	Material,
	ObjectFile,
	Off,
	On,
	Pipe,
	PipeNetwork,
	Plot,
	Plots,
	Point,
	PointGroup,
	Profile,
	ProfileSurface,
	ProfileView,
	Save,
	Section,
	SectionView,
	Settings,
	Site,
	Style,
	StyleFolder,
	StyleNew,
	Styles,
	Subassembly,
	Surface,
	SurfaceDefinition,
	Survey,
	SweptObject,
	Truck,
	Warning,
	World,
	CorridorIsReferenceObject,
	PipeNetworkIsReferenceObject,
	AlignmentIsReference,
	AlignmentCurbReturnIsReference,
	AlignmentOffsetIsReference,
	AlignmentUtilityIsReference,
	AlignmentRailIsReference,
	AlignmentRail,
	SurfaceIsReference,
	SurfaceIsOutOfDate,
	PointOutOfDate
}
internal enum ProspectorNodeState
{
	/// <summary>
	/// Checked is 0, so an uninitialised state reads as checked.
	/// </summary>
	Checked,
	UnChecked,
	TriState
}
