/*
 * Holds the enumerations for hospital demand types, batch stock states and cylinder locations.
 * Each starts at 1 and numbers the rest in declaration order, so demandTypes ends at osBalance =
 * 12 and cylinderStatus at fillDamage = 8.
 */
namespace Welsaren
{
    //Hms Enumerations
    //for demandDt
    internal enum demandTypes
    {
        regnFee = 1,
        consultFee,
        labFee,
        checkUpFee,
        room,
        roomVisit,
        surgeryFee,
        pharmacy,
        billPage,
        prepareBill,
        nursingRoom,
        osBalance
    }
    internal enum batchStockStatus
    {
        notExistsDFbatch = 1,//1
        newBatchStockInDFbatch,//2
        newBatchNoStockInDFbatch,//3
        oldBatchStockInBatch,//4
        dFBatchExistsDFbatch//5
    }
    internal enum cylinderStatus
    {
        emptyInGodown = 1,
        fillInGodown,
        withCustomer,
        withSupplier,
        sRInGodown,
        pRWithSupplier,
        emptyDamage,
        fillDamage
    }
}
