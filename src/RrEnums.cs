namespace Welsaren
{
    //RR Enumerations
    //For pledgeRr Page
    internal enum PledgeRrPage
    {
        /// <summary>
        /// Starts at 1, so disposalRr is 3.
        /// </summary>
        pledgeRr = 1,
        pendencyRr,
        disposalRr
    }
    //For Allotment
    internal enum Allotment
    {
        /// <summary>
        /// Starts at 1, so dischargeRr is 3.
        /// </summary>
        allotmentRr = 1,
        admissionRr,
        dischargeRr
    }
}
