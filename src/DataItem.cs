/*
 * Pairs an integer id with display text; ToString returns only the text, so any list control
 * showing an item displays that text.
 */
namespace Welsaren
{
    public struct DataItem 
    {
        public int idField;
        public string dataField;
        
        public DataItem(int id, string df) 
        {
            idField = id;
            dataField = df;
        }
        
        public override string ToString() 
        {
            return dataField;
        }
    }
}
