/*
 * Numbers eight status values 1 to 8 in declared order, leaving 0 unnamed.
 */
#region Using directives


#endregion

namespace Welsaren
{
    enum prStatus { created = 1, fchecked, overChecked, finApproved, passed, rejected, billCreated, paid }
}
