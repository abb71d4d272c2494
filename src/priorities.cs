/*
 * Numbers priorities Normal as 1, Medium as 2 and Urgent as 3, so 0 matches none.
 */
#region Using directives


#endregion

namespace Welsaren
{
    enum priorities { Normal = 1, Medium, Urgent }
}
