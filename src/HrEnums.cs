/*
 * Provides HR enumerations for employee status, calculation bases and deduction types. Each begins
 * at 1, so empStatus runs to expired = 9 and deductionTypes to others = 6.
 */
namespace Welsaren
{
    //HR Enumerations / table status fields
    internal enum empStatus
    {
        regdOnly = 1,
        onProbation,
        onRegular,
        transfered,
        salaryFrozen,
        onAnnualLeave,
        terminated,
        resigned,
        expired
    }
    internal enum calculations
    {
        onService = 1,
        onBill,
        onCardPeriod,
        onOneYear
    }
    internal enum deductionTypes
    {
        govtFee = 1,
        loans,
        penalty,
        salaryAdv,
        dailyAdv,
        others
    }

}
