/*
 * Holds a name and a value, both plain settable string properties.
 */
namespace DroidBL
{
    public class Animal
    {
        public string Name { get; set; }
        public string Value { get; set; }
       
    }
}
