namespace Welsaren
{
    /// <summary>
    /// The demand types that NurInstructionMaster looks its charges up by: the nursing room's
    /// charge, which it raises with type 11 (demandTypes.nursingRoom).
    /// </summary>
    internal class MyCrypto
    {
        internal enum types
        {
            nursingInstruction = (int)demandTypes.nursingRoom
        }
    }
}
