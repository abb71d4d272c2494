/*
 * Numbers eight policy values 1 to 8, with rate and amount entries alternating.
 */
#region Using directives


#endregion

namespace Welsaren
{
    enum policies { rate4Service = 1, amount4Service, rate4Bill, amount4Bill, rate4CardPeriod, amount4CardPeriod, rate4OneYear, amount4OneYear }
}
