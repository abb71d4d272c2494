/*
 * Numbers four purchase kinds 1 to 4, so an unset value of 0 matches none.
 */
#region Using directives


#endregion

namespace Welsaren
{
    enum purchases { purchase = 1, returns, stcPurchase, stcReturns }
}
