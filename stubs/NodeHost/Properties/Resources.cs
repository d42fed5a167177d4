// Stand-in for the visual-programming host's core nodes: their texts.
namespace CoreNodeModels.Properties
{
    public static class Resources
    {
        public static string SelectionButtonSelect => "Select";

        public static string SelectionButtonChange => "Change";

        public static string SelectionButtonClear => "Clear";
    }
}
