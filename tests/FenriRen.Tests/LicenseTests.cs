/*
 * Checks that the licence service turns down both a made-up key and an empty key, each given with
 * an empty second argument.
 */
using Behavior;
using Contract.Service;
using Xunit;

namespace FenriRen.Tests
{
    public class LicenseTests
    {
        [Fact]
        public void TheLicenceServiceRefusesAKey()
        {
            ILicenseService service = new LicenseService();
            Assert.False(service.ValidateUserKey("ABCD-EFGH-IJKL", ""));
            Assert.False(service.ValidateUserKey("", ""));
        }
    }
}
