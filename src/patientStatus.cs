namespace Welsaren
{
    /// <summary>
    /// The lab's reading of a patient's statusId: a patient who has not reported back, numbered
    /// after the states of PatientStatus.
    /// </summary>
    internal enum patientStatus { NotReported = 54 }
}
