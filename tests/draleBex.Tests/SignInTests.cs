using Xunit;

namespace draleBex.Tests
{
    public class SignInTests
    {
        [Fact]
        public void SignsInAndOpensTheHomeTab()
        {
            using (var device = OnDevice.SignedIn())
                Assert.Contains("frgHome_DistanceValue", device.WaitFor("frgHome_BtnSos"));
        }
    }
}
