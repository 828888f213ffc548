// Stand-in for the vendor's licence server, which can't be reached here. It always refuses:
// no key activates this build.
namespace Licensing
{
    public class LicenseServer
    {
        /// <summary>
        /// Asks the server to activate key for the setup with productCode; always refused here.
        /// </summary>
        public bool Activate(string productCode, string key)
        {
            return false;
        }
    }
}
