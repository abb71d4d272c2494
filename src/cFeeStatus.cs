namespace Welsaren
{
    /// <summary>
    /// The fee status of a consultation's token (Consultation.getFeeStatus), as the ids of
    /// feeStatus, the way ServiceRequest's enumReception gives them: a consultation opened with its
    /// first document is charged nothing yet (NEW), a free revisit (FC) takes the free chance, a
    /// charged first visit (CF) a demand and a re-consultation (RF) the re-consulting fee; the last
    /// two raise the fee demand.
    /// </summary>
    internal enum cFeeStatus
    {
        NEW = (int)feeStatus.feeNotCharged,
        FREE = (int)feeStatus.freeChance,
        BILLED = (int)feeStatus.demanded,
        REVISITED = (int)feeStatus.reConsultingFee
    }
}
