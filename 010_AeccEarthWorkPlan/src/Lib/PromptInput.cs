/*
 * Prompts the user for one point through the active editor and returns the prompt status. The
 * point is the origin whenever the prompt does not end with OK.
 */
using System;
using Autodesk.AutoCAD.EditorInput;
using AeccEarthWorkPlan.Properties;
using Common = Autodesk.AutoCAD.Interop.Common;
using Exception = Autodesk.AutoCAD.Runtime.Exception;
using Geometry = Autodesk.AutoCAD.Geometry;

namespace AeccEarthWorkPlan.Lib;

public class PromptInput
{
	#region Methods - Public Data Access

	public static PromptStatus GetPoint(string promptString, out Geometry.Point3d point)
	{
		point = Geometry.Point3d.Origin;
		try
		{
			var ppointOptions = new PromptPointOptions("\n" + promptString);
			// Accepts arbitrary typed input. Any result other than OK leaves the point at the
			// origin.
			ppointOptions.AllowArbitraryInput = true;
			var ppointResult = EWPApplication.ActiveAcadEditor.GetPoint(ppointOptions);
			if (ppointResult.Status == PromptStatus.OK) point = ppointResult.Value;
			return ppointResult.Status;
		}
		catch (Exception ex)
		{
			// Editor failures reach callers as InvalidOperationException, with the runtime
			// exception kept as the inner exception.
			throw new InvalidOperationException("Prompt point failed.", ex);
		}
	}

	#endregion
}
