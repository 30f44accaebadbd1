/*
 * A parameter record of name, index, integer data and description, set by the constructor and
 * still writable.
 */
namespace EasyControllerUtility.Classes
{
    public class Parameter
    {
        public string Name { get; set; }
        public int Index { get; set; }
        public int Data { get; set; }
        public string Description { get; set; }

        public Parameter(string name, int index, int data, string description)
        {
            Name = name;
            Index = index;
            Data = data;
            Description = description;
        }
    }
}
