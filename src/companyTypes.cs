namespace Welsaren
{
    /// <summary>
    /// The kind of firm a screen bills for: 2 in the lab's External mode, where new patients take
    /// the location's next patient number (uRpatientNo) as its Load does.
    /// </summary>
    internal enum companyTypes { Hospital = 2 }
}
