// Stand-in for the visual-programming host's core nodes: an item of a drop-down node (shown name and the value it gives).
namespace CoreNodeModels
{
    public class DynamoDropDownItem
    {
        public DynamoDropDownItem(string name, object item)
        {
            Name = name;
            Item = item;
        }

        public string Name { get; }

        public object Item { get; }

        public override string ToString() => Name;
    }
}
