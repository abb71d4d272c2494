/*
 * Defines the internal enumerations for the accounting and loan areas: balance periods, account
 * nature and balance type, cut rules, account types, payment modes, interest policies and loan
 * statuses. Members after the first are numbered upward implicitly. Every enum here except
 * AccountType starts at 1, so a stored 0 matches none of their members.
 */
namespace Welsaren
{
    //enumerations
    internal enum AccountBalancePeriod
    {
        daily = 1,
        monthly,
        yearly
    }
    internal enum AccountNature
    {
        regular = 1,
        irregular
    }
    internal enum AccountBalanceType
    {
        debitBalance = 1,
        creditBalance
    }
    internal enum AccountBalanceNature
    {
        balanced = 1,
        totaled
    }
    internal enum cutRules
    {
        onlyWhenSufficient = 1,
        followGeneralRule,
        cutSingleRs
    }
    
    //account types
    internal enum AccountType
    {
        /// <summary>
        /// Unlike the other enums here, numbering starts at 0, so cashorBankAccounts is 1 and
        /// capitalAccounts is 5.
        /// </summary>
        stockRegister = 0,
        cashorBankAccounts,
        others,
        balancingDetailsRequired,
        currentAccounts,
        capitalAccounts
    }
    internal enum paymentModes
    {
        cash = 1,
        cheque,
        demandDraft,
        creditCard,
        debitCard
    }
    internal enum interestPolicy
    {
        dailyBasis = 1,
        monthlyBasisPartOf7Days7Days,
        monthlyBasisPartOf7DaysDailyBasis,
        monthlyBasisPartOf15Days15days,
        montlyBsisPartOf15DaysDailyBasis,
        monthlyBasisPartOfMonthOneMonth
    }
    //loans
    internal enum loanStatus
    {
        /// <summary>
        /// Members run from created = 1 to loanClosed = 13 in declaration order, so inserting a
        /// member shifts every later value.
        /// </summary>
        created = 1,
        fchecked,
        overChecked,
        financeApproved,
        passed,
        rejected,
        billCreated,
        paymentMade,
        beingRepaid,
        underArreas,
        writtenOff,
        consolidated,
        loanClosed
    }
}
