// Stands in for ADODB.Field of the ADODB COM interop: one named value of a Fields collection.
// A value set here counts once the collection's Update is called.
namespace ADODB
{
    public class Field
    {
        internal Field(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public object Value { get; set; }
    }
}
