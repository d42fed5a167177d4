using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using AeccEarthWorkPlan.Properties;
using Common = Autodesk.AutoCAD.Interop.Common;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace AeccEarthWorkPlan.Lib;

public class PromptEntity
{
	/// <summary>
	/// Prompts for a selection that only allows the given entity types, OR-ed together by their DXF
	/// names. The objectIds array is empty, never null, when the status is not OK.
	/// </summary>
	public static PromptStatus Select(ICollection<Type> entityTypes, string message,
		out ObjectId[] objectIds)
	{
		var typedValues = new List<TypedValue>();
		typedValues.Add(new TypedValue((int)DxfCode.Operator, "<or"));

		// An empty collection leaves an empty "<or ... or>" group in the filter.
		foreach (var entityType in entityTypes) typedValues.Add(CreateEntityFilter(entityType));

		typedValues.Add(new TypedValue((int)DxfCode.Operator, "or>"));

		var selFilter = new SelectionFilter(typedValues.ToArray());
		var prOptions = new PromptSelectionOptions();
		prOptions.MessageForAdding = message;

		var prResult = EWPApplication.ActiveAcadEditor.GetSelection(prOptions, selFilter);
		if (prResult.Status == PromptStatus.OK)
			objectIds = prResult.Value.GetObjectIds();
		else
			objectIds = new ObjectId[0];
		return prResult.Status;
	}

	/// <summary>
	///     Picks an entity of a specific type, with user prompts
	/// </summary>
	/// <param name="entityType">The type of entity to pick</param>
	/// <param name="message">The prompt message</param>
	/// <param name="rejectMessage">The rejection message for an incorrect selection</param>
	/// <param name="objectId">The selected ObjectId</param>
	/// <returns>The status of the pick operation</returns>
	public static PromptStatus Get(Type entityType, string message, string rejectMessage,
		out ObjectId objectId)
	{
		var point = default(Point3d);
		return Get(entityType, message, rejectMessage, out objectId, out point);
	}

	/// <summary>
	/// objectId and pickedPoint keep their Null and origin defaults unless the pick succeeds.
	/// </summary>
	public static PromptStatus Get(Type entityType, string message, string rejectMessage,
		out ObjectId objectId, out Point3d pickedPoint)
	{
		objectId = ObjectId.Null;
		pickedPoint = new Point3d(0, 0, 0);
		try
		{
			var peOptions = new PromptEntityOptions("\n" + message);
			peOptions.SetRejectMessage("\n" + rejectMessage);
			// Passing false for exact match lets subclasses of entityType be picked too.
			peOptions.AddAllowedClass(entityType, false);

			var peResult = EWPApplication.ActiveAcadEditor.GetEntity(peOptions);
			if (peResult.Status == PromptStatus.OK)
			{
				objectId = peResult.ObjectId;
				pickedPoint = peResult.PickedPoint;
			}

			return peResult.Status;
		}
		catch (Exception ex)
		{
			// AutoCAD runtime errors are wrapped, and the original is kept as the inner exception.
			throw new InvalidOperationException("Prompt entity failed.", ex);
		}
	}

	/// <summary>
	///     Picks a surface
	/// </summary>
	/// <param name="objectId">The selected surface ObjectId</param>
	/// <returns>The status of the pick operation</returns>
	public static PromptStatus GetSurface(out ObjectId objectId)
	{
		return Get(typeof(Autodesk.Civil.DatabaseServices.Surface), Resources.PromptSelSurface,
			Resources.str_PromptSurfaceReject, out objectId);
	}

	/// <summary>
	///     Returns a TypedValue containing a condition that will only select
	///     entities of a specific type
	/// </summary>
	/// <param name="entityType">The type of entity we want to select</param>
	/// <returns>A TypedValue</returns>
	private static TypedValue CreateEntityFilter(Type entityType)
	{
		// The DXF name of the registered RX class is what the selection filter matches on the DXF
		// start code.
		var rxClass = RXObject.GetClass(entityType);
		return new TypedValue((int)DxfCode.Start, rxClass.DxfName);
	}
}
