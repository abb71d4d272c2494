/*
 * Declares shared general types: a splash-form contract for status text and a native call that
 * sets the default Windows printer. It also defines enumerations for insurance services, bill
 * pages, fee and patient status, registration choices, consultation tabs and payment requests.
 * Several enums put explicit literals between implicit members, so their stored values depend on
 * those literals rather than on member order alone.
 */
namespace Welsaren
{
    //GENERAL ENUMERATIONS
    public interface ISplashForm { void SetStatusInfo(string NewStatusInfo); }
    /// <summary>
    /// SetDefaultPrinter is imported from winspool.drv; because SetLastError is true,
    /// Marshal.GetLastWin32Error gives the failure code after a false return.
    /// </summary>
    public static class PrinterClass { [System.Runtime.InteropServices.DllImport("winspool.drv", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]public static extern bool SetDefaultPrinter(string Printer); }//declaration
    //for taking service amounts
    internal enum insuranceServices
    {
        services = 1,
        subServices,
        labTestGroup,
        labTest,
        surgeries,
        surgeryTypes,
        roomCategories
    }
    //for mainPage
    internal enum BillPage
    {
        opBill = 1,
        ipBill,
        discharge
    }
    internal enum feeStatus
    {
        unRegistered = 1,
        demanded,
        freeChance,
        feeNotCharged,
        paid,
        reConsultingFee,
        inPatient
    }
    internal enum PatientStatus
    {
        unRegd=0,
        /// <summary>
        /// regdOp is implicitly 1; after consulted = 2 the admitted states jump to 13–20 and the
        /// closing states to 49–53.
        /// </summary>
        regdOp,
        consulted=2,
        admittedNra=13,
        admitted=14,
        reAdmitted=15,
        admittedCw=16,
        admittedIcu=17,
        admittedLr=18,
        admittedVr=19,
        admittedOw=20,
        discharged=49,
        reOp=50,
        referred=51,
        expired=52,
        regdIp = 53
    }
    internal enum Unregd { unRegd=1, external, register }
    internal enum ConsultPages
    {
        mainpage = 0,
        prevConsultTab = 1,
        svcReqTab = 2,
        msgTab = 3,
        /// <summary>
        /// Each expression evaluates to the value in its trailing comment, and treatTab evaluates
        /// to 8.
        /// </summary>
        opTab = 1 + 3,// 4,
        refTab = 1 + 4,//5,
        bothTab = 1 + 5,//6,
        ipTab = 1 + 6,//7,
        treatTab = 1 + 7
    }
    internal enum paymentRequests
    {
        forCreditor = 1,
        forEmployee,
        forExpenses 
    }
}
