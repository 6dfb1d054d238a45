/*
 * Gathers Android helpers for reading a stream into bytes, showing alert dialogs, and checking or
 * opening network settings. The awaitable dialogs set a result from their button handlers and poll
 * a should_wait flag through wait_result until a handler or the dialog's cancel event clears it.
 * They return true only for the done button. ShowDismissAlertIfNoConnection combines the parts: it
 * asks GetConnectivityStatic first and shows the themed one-button dialog when that reports none.
 */
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Net;
using static x_Android.Enums;

namespace x_Android
{
    public class CommonUtilities
    {
        /// <summary>
        /// Copies from the stream's current position to its end in 16 KB chunks; a 40,000-byte
        /// stream takes reads of 16384, 16384 and 7232 bytes, then a read of 0 ends the loop. Any
        /// exception, including one from a null stream, gives null instead of a partial array, so
        /// callers must check for null.
        /// </summary>
        public static byte[] ConvertFileToByteArray(Stream input)
        {
            try
            {
                byte[] buffer = new byte[16 * 1024];
                using (MemoryStream ms = new MemoryStream())
                {
                    int read;
                    while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        ms.Write(buffer, 0, read);
                    }
                    return ms.ToArray();
                }
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Returns as soon as the show is queued, without waiting for the user; Show goes through
        /// RunOnUiThread, so this can be called off the UI thread.
        /// </summary>
        public static void ShowDialogWithMessage(Activity context, string msg)
        {
            var userInputDialog = new AlertDialog.Builder(context);
            userInputDialog.SetMessage(msg);
            userInputDialog.SetNeutralButton("Dismiss", (x, y) =>
            {
                userInputDialog.Dispose();
            });
            context.RunOnUiThread(() =>
            {
                userInputDialog.Show();
            });
        }

        /// <summary>
        /// Show is called directly here rather than through RunOnUiThread, so this must run on the
        /// UI thread; the done caption goes on the negative button and gives true.
        /// </summary>
        public static async Task<bool> SowDialogWithMessage(Activity context, string msg, string cancelCaption, string doneCatption)
        {
            var userInputDialog = new AlertDialog.Builder(context);
            bool result = false;
            bool should_wait = true;
            userInputDialog.SetMessage(msg);
            userInputDialog.SetNeutralButton(cancelCaption, (x, y) =>
            {
                userInputDialog.Dispose();
                result = false;
                should_wait = false;
            });
            userInputDialog.SetNegativeButton(doneCatption, (x, y) =>
            {
                userInputDialog.Dispose();
                result = true;
                should_wait = false;
            });
            // Show does not block, so the choice is awaited; closing the dialog without a button,
            // for example with Back, ends the wait with false.
            userInputDialog.Show().CancelEvent += (x, y) => should_wait = false;
            while (should_wait)
            {
                await wait_result(0.05);
            }
            return result;
        }


        public static async Task<bool> ShowDialogWithMessageT(Activity context, string msg, string cancelCaption, string doneCatption)
        {
            var userInputDialog = new AlertDialog.Builder(context, Resource.Style.MyDialogTheme);
            bool result = false;
            bool should_wait = true;
            userInputDialog.SetMessage(msg);
            userInputDialog.SetNeutralButton(cancelCaption, (x, y) =>
            {
                result = false;
                userInputDialog.Dispose();
                should_wait = false;
            });
            // An empty done caption leaves out the second button, so the result is always false.
            if (doneCatption != string.Empty)
            {
                userInputDialog.SetNegativeButton(doneCatption, (x, y) =>
                {
                    result = true;
                    userInputDialog.Dispose();
                    should_wait = false;
                });
            }
            // Show and the cancel subscription both run on the UI thread, so this method can be
            // awaited from a background thread.
            context.RunOnUiThread(() =>
            {
                userInputDialog.Show().CancelEvent += (x, y) => should_wait = false;
            });
            // This polls about every 50 ms until a button handler clears should_wait, or closing
            // the dialog without a button (for example with Back) does, leaving the result false.
            while (should_wait)
            {
                await wait_result(0.05);
            }
            return result;
        }

        public static async Task<bool> ShowDismissAlertIfNoConnection(Activity context)
        {
            bool res = true;
            if (GetConnectivityStatic(context) == eConnectivityType.none)
            {
                // With the empty done caption only Dismiss is shown, so the awaited result is
                // always false; this returns only after the user closes the dialog.
                await ShowDialogWithMessageT(context, "Internet connection problem, please resolve the issue and try again later.", "Dismiss", "");
                res = false;
            }

            return res;
        }

        public static void GoToConnectionSettings(Activity context)
        {

            var intent = new Intent(Android.Provider.Settings.ActionWirelessSettings);
            context.StartActivity(intent);
        }

        /// <summary>
        /// Only the active network's type is read: Mobile maps to mobile and Wifi to wifi. Any
        /// other type, a missing ConnectivityManager or no active network gives none.
        /// </summary>
        public static eConnectivityType GetConnectivityStatic(Context context)
        {
            eConnectivityType result = eConnectivityType.none;
            ConnectivityManager connectivityManager = (ConnectivityManager)context.GetSystemService(Context.ConnectivityService);
            if (connectivityManager != null)
            {
                NetworkInfo activeNetworkInfo = connectivityManager.ActiveNetworkInfo;
                if (activeNetworkInfo != null)
                {
                    if (activeNetworkInfo.Type == ConnectivityType.Mobile)
                        result = eConnectivityType.mobile;
                    else if (activeNetworkInfo.Type == ConnectivityType.Wifi)
                        result = eConnectivityType.wifi;
                }
            }
            return result;
        }

        /// <summary>
        /// Converts seconds to milliseconds and waits in 50 ms steps: 0.05 s is 50 ms, one delay,
        /// then 0 ends the loop; 0.12 s takes three delays (120, 70, 20, then -30).
        /// </summary>
        private static async Task<bool> wait_result(double timeout_Seconds)
        {
            timeout_Seconds *= 1000;
            while (timeout_Seconds > 0)
            {
                await Task.Delay(50);
                timeout_Seconds -= 50;
            }
            // The loop exits only at zero or below, so this is always false; callers use only the
            // delay.
            return timeout_Seconds > 0;
        }

    }
}
