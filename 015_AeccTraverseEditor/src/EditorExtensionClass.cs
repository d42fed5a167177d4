/*
 * Adds debug-message extension methods to the AutoCAD Editor; the exception overload passes the
 * exception's full ToString text to the string overload.
 */
using System;
using Autodesk.AutoCAD.EditorInput;

namespace AeccTraverseEditor
{
	public static class EditorExtensionClass
	{
		public static void WriteDebugMessage(this Editor editor, string msg)
		{
		}

		public static void WriteDebugMessage(this Editor editor, Exception ex)
		{
			WriteDebugMessage(editor, ex.ToString());
		}
	}
}
