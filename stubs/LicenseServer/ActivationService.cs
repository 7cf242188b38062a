// Stand-in for the activation service that licenses export connectors, which cannot be had here.
// It always refuses: no activation code is ever accepted, so every connector stays in
// demonstration mode.
namespace LicenseServer
{
    public static class ActivationService
    {
        /// <summary>
        /// Whether the stored activation code licenses the product for this host serial number.
        /// </summary>
        public static bool IsActivated(string productId, string serialNumber, string activationCode)
        {
            return false;
        }

        /// <summary>
        /// Asks for the activation code to be accepted; the reason is set when it is refused.
        /// </summary>
        public static bool Activate(string productId, string serialNumber, string activationCode, out string reason)
        {
            reason = "The activation service refused the activation code.";
            return false;
        }
    }
}
