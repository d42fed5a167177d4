/*
 * Fixed names for the Side enum group and its Left, Right and None items.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public class EnumGroup_Side
    {          
        public const string Name = "Side";
        public const string Left = "Left";
        public const string Right = "Right";
        public const string None = "None";
    }
}
