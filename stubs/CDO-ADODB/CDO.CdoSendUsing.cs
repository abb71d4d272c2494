// Stands in for CDO.CdoSendUsing of the CDO COM interop: how a message leaves, dropped in a
// pickup folder or sent to an SMTP server over the network.
namespace CDO
{
    public enum CdoSendUsing
    {
        cdoSendUsingPickup = 1,
        cdoSendUsingPort = 2
    }
}
