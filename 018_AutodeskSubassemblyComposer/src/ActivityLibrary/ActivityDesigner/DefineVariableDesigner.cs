namespace Autodesk.SubassemblyComposer.ActivityLibrary.ActivityDesigner
{
    /// <summary>
    /// The flowchart box of the activity: the designer's own box, headed by the activity's display name.
    /// </summary>
    public class DefineVariableDesigner : System.Activities.Presentation.ActivityDesigner
    {
    }
}
