namespace Welsaren
{
    /// <summary>
    /// The fee status that a referral's token takes (ServiceRequest.getFeeStatus), as the ids of
    /// feeStatus: a free consultation (FC) takes the free chance, a charged one (CF) a demand, a
    /// re-consultation (RF) the re-consulting fee; the last two raise the fee demand.
    /// </summary>
    internal enum enumReception
    {
        ProbableIpCase = (int)feeStatus.demanded,
        ToDoctor = (int)feeStatus.freeChance,
        FollowupVisit = (int)feeStatus.reConsultingFee
    }
}
