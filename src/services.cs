/*
 * Numbers ten service values 1 to 10, so an unset value of 0 matches none.
 */
#region Using directives


#endregion

namespace Welsaren
{
    enum services { Cosulting = 1, Visiting, Pharmacy, checkups, Canteen, Laboratry, RoomRent, registration, regnCumBkg, purchases }
}
