/*
 * Checks the Task<bool> results of the dialog helpers: pressing the named button gives true, and
 * Back gives false.
 */
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using AndroidStandIn;
using x_Android;
using Xunit;

namespace x_Android.Tests
{
    public class CommonUtilitiesTests
    {
        [Fact]
        public void DialogsAnswerWithTheButtonPressedOrFalseOnBack()
        {
            // Dialogs are opened and pressed through MainThread.Invoke, and each result is awaited
            // with a 2000 ms limit.
            MainThread.Start();
            var activity = new Activity();
            Task<bool> choice = null, dismissed = null;

            MainThread.Invoke(() => choice = CommonUtilities.SowDialogWithMessage(activity, "Sure?", "Cancel", "OK"));
            MainThread.Invoke(() => Device.Dialogs.Last().Press("OK"));
            Assert.True(choice.Wait(2000) && choice.Result);

            MainThread.Invoke(() => dismissed = CommonUtilities.ShowDialogWithMessageT(activity, "No network", "Dismiss", ""));
            MainThread.Invoke(ActivityManager.Back);
            Assert.True(dismissed.Wait(2000));
            Assert.False(dismissed.Result);
        }
    }
}
