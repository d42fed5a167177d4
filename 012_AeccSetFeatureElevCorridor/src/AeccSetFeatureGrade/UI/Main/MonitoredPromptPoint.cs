using AeccSetFeatureElevCorridor.Interface;
using Autodesk.AutoCAD.EditorInput;

namespace AeccSetFeatureGrade.UI.Main
{
	/// <summary>A point prompt's result with the corridor relation worked out for the picked point.</summary>
	public class MonitoredPromptPoint
	{
		public PromptPointResult result;
		public PointCorridorRelation pointCorridorRelation;
	}
}
