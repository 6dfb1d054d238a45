/*
 * Launcher activity that gates startup on four runtime permissions, then sends the user to
 * automatic login, the login screen or the upgrade screen. OnCreate sets up the location client,
 * the notification channel, the messaging token, the fonts and the spinner. The main flow runs in
 * OnResume, so it restarts every time this screen comes back. Missing permissions first send the
 * user to viewPermissions, whose button sets the static UserGotTheAlert, and on the next pass the
 * system request is made instead; a denial clears the flag again. Once the permissions are
 * granted, a delayed callback checks connectivity, builds the layout grid on first run, and routes
 * the user by the stored state.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Locations;
using Android.OS;
using Android.Views;
using Android.Widget;
using Firebase.Iid;
using draleBex.Data;
using Java.Util;
using SQLite;
using System;
using x_Android;
using x_AndroidViews;
using x_commonDatabaseLayerAndroidSQLite;
using x_commonOTOTOiOS;
using static draleBex.clsSystem;

namespace draleBex
{
    [Activity(Icon = "@mipmap/icon", MainLauncher = true, ScreenOrientation = ScreenOrientation.Portrait)]
    public class viewSplash : Activity
    {
        private TextView _txtConnecting;
        private ImageView _progressBar;
        private Android.Views.Animations.Animation _progressBarAnim;
        /// <summary>
        /// Static, so it outlives this activity: viewPermissions sets it, and a denial in
        /// OnRequestPermissionsResult clears it so the explanation screen shows again.
        /// </summary>
        public static bool UserGotTheAlert = false;

        /// <summary>
        /// Every entry must be granted for the flow to continue; the same array is checked,
        /// requested and matched against the results.
        /// </summary>
        public string[] _permissions =
        {
                        Android.Manifest.Permission.AccessCoarseLocation,
                        Android.Manifest.Permission.AccessFineLocation,
                        Android.Manifest.Permission.WriteExternalStorage,
                        Android.Manifest.Permission.ReadExternalStorage
                    };

        private static readonly string TAG = "MainActivity";
        /// <summary>
        /// Notifications must name this ID to appear in the channel created by
        /// CreateNotificationChannel.
        /// </summary>
        internal static readonly string CHANNEL_ID = "my_notification_channel";
        internal static readonly int NOTIFICATION_ID = 100;

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Window.RequestFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.trx_splash);

            clsSystem.LocationProvider = Android.Gms.Location.LocationServices.GetFusedLocationProviderClient(this);

            IsPlayServicesAvailable();

            CreateNotificationChannel();

            DeviceToken = FirebaseInstanceId.Instance.Token;

            // Setup Font
            TextView talnotecLabel = FindViewById<TextView>(Resource.Id.txtBanner);

            // Both labels share one typeface loaded from the app's assets.
            Typeface typeface = Typeface.CreateFromAsset(Android.App.Application.Context.Resources.Assets, "font_light.ttf");
            talnotecLabel.SetTypeface(typeface, TypefaceStyle.Normal);

            _txtConnecting = FindViewById<TextView>(Resource.Id.txtConnecting);
            _txtConnecting.SetTypeface(typeface, TypefaceStyle.Normal);

            _progressBar = FindViewById<ImageView>(Resource.Id.progress_bar);
            // Loaded here but started only in validateControls, and only when the stored state is
            // valid.
            _progressBarAnim = Android.Views.Animations.AnimationUtils.LoadAnimation(this, Resource.Animation.counter_clockwise_spin);
        }


        /// <summary>
        /// True when any single permission is denied; |= goes on checking the rest rather than
        /// stopping at the first denial.
        /// </summary>
        private bool checkIfPermissionsAreDenied()
        {
            bool denied = false;

            foreach (string permission in _permissions)
            {
                denied |= CheckSelfPermission(permission) == Android.Content.PM.Permission.Denied;
            }

            return denied;
        }

        /// <summary>
        /// Returns true only when nothing is denied. The first time, it opens viewPermissions; once
        /// the user has seen that screen, it shows the system request with code 111, which
        /// OnRequestPermissionsResult matches. In both cases the caller stops.
        /// </summary>
        private bool getPermissionIfRequired(Activity activity)
        {
            if (checkIfPermissionsAreDenied())
            {
                if (!UserGotTheAlert)
                {
                    TransitionManager.StartTransition(this, typeof(viewPermissions), TransitionManager.eAnimation.SlideFromLeft);
                    return false;
                }
                else
                    activity.RequestPermissions(_permissions, 111);
                return false;
            }

            return true;
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            // The flow continues only when every permission in the list is granted.
            if (requestCode == 111 && grantResults.Length > 0 && Array.TrueForAll(grantResults, r => r == Android.Content.PM.Permission.Granted))
            {
                // The activity resumes when the system dialog closes, so OnResume repeats its
                // permission check and this time goes on.
                clsApplication.AppContext.setupData();
            }
            else
                UserGotTheAlert = false;

        }

        protected override async void OnResume()
        {
            base.OnResume();

            // Returning from viewPermissions, the permission dialog or the network settings
            // restarts the whole flow from here.
            if (!getPermissionIfRequired(this))
                return;

            // The state is saved before validateControls and the delayed step read it through
            // State and GetState.
            await DBManager.updateState(State);

            CurrentMainPage = clsEnums.eCurrentMainPage.Analytics;
            CurrentObjectMobilizedState = eImmobilizerState.Not_Configured;
            validateControls();

            Handler handler = new Handler();

            clsUserState currentState = GetState();

            // The first run waits 3000 ms; InitGridManager reads mainLayout's Width and Height,
            // which stay 0 until a layout pass has run.
            int delayTimeInMilliseconds = (currentState.IsInitialized) ? 0 : 3000;

            IsPlayServicesAvailable();

            // Runs on this thread's looper after the delay. The lambda is async, so the handler
            // does not wait for the dialog or the login to finish.
            handler.PostDelayed(async () =>
            {

                if (GetConnectivityStatic(this) == clsEnums.eConnectivityType.none)
                {
                    bool userHasSeenMessage = await showDialogWithMessageAsync(this, "We have encounterd a problem while attempting to connect to the cloud, please make sure you are connected to the internet and try again later.", "Quit", "Network Settings");

                    // A false result exits the process; a true result opens network settings, and
                    // the next resume starts the flow again.
                    if (!userHasSeenMessage)
                    {
                        RunOnUiThread(() => System.Environment.Exit(0));
                        return;
                    }
                    else
                    {
                        clsSystem.goToConnectionSettings(this);
                        return;
                    }
                }

                var packetStateReadyToLogin = clsSystem.GetState();

                if (!clsSystem.GetState().IsInitialized)
                {
                    InitGridManager();
                }

                // A valid stored state tries automatic login; otherwise the login screen opens and
                // this task's activities are finished.
                if (packetStateReadyToLogin.ValidateState())
                {
                    // Set true when the stored username starts with either of two fixed prefixes.
                    clsSystem.IsUserOnPremises = packetStateReadyToLogin.Username.StartsWith("elsania:") || packetStateReadyToLogin.Username.StartsWith("priletia:");

                    var ifLogedIn = await viewLogin.Login(this, true);

                    if (ifLogedIn)
                        TransitionManager.StartTransition(this, typeof(viewMainFrame), TransitionManager.eAnimation.SlideFromRight);
                    else
                    {
                        // A failed login goes to the upgrade screen when the version is
                        // unsupported, and otherwise to the login screen with the Login_failed
                        // extra set.
                        if (!clsSystem.IsVersionSupported)
                            TransitionManager.StartTransition(this, typeof(viewForceUpgrade), TransitionManager.eAnimation.SlideFromRight);
                        else
                            TransitionManager.StartTransition(this, typeof(viewLogin), TransitionManager.eAnimation.SlideFromRight, "Login_failed", "true");
                    }

                }
                else
                {
                    try
                    {
                        Intent login = new Intent(this, typeof(viewLogin));
                        this.StartActivity(login);
                        // FinishAffinity closes this activity and those below it in the task, so
                        // Back cannot return to the splash screen.
                        this.FinishAffinity();

                    }
                    catch
                    {
                    }
                }
            }, delayTimeInMilliseconds);
        }

        protected override void OnPause()
        {
            base.OnPause();
        }

        private void CreateNotificationChannel()
        {
            if (Build.VERSION.SdkInt < BuildVersionCodes.O)
            {
                // Notification channels are new in API 26 (and not a part of the
                // support library). There is no need to create a notification
                // channel on older versions of Android.
                return;
            }

            // Uses CHANNEL_ID with default importance; the name and description are what the user
            // sees in the system notification settings.
            var channel = new NotificationChannel(CHANNEL_ID,
                                                  "FCM Notifications",
                                                  NotificationImportance.Default)
            {
                Description = "Firebase Cloud Messages appear in this channel"
            };

            var notificationManager = (NotificationManager)GetSystemService(Android.Content.Context.NotificationService);
            notificationManager.CreateNotificationChannel(channel);
        }

        /// <summary>
        /// True only for ConnectionResult.Success; any other result code gives false.
        /// </summary>
        private bool IsPlayServicesAvailable()
        {
            int resultCode = Android.Gms.Common.GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this);
            if (resultCode != Android.Gms.Common.ConnectionResult.Success)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Splits the main layout's pixel size into a 12 × 12 grid, stores the width and height
        /// under the screen keys, then marks State as initialized and saves it.
        /// </summary>
        private void InitGridManager()
        {
            var mainLayout = (RelativeLayout)FindViewById(Resource.Id.mainLayout);
            LayoutGrid = new GridManager(12, 12, mainLayout.Width, mainLayout.Height);

            DBManager.setKVPair(KEY_SCREEN_WIDTH, mainLayout.Width.ToString());
            DBManager.setKVPair(KEY_SCREEN_HEIGHT, mainLayout.Height.ToString());
            State.IsInitialized = true;
            DBManager.updateState(State);
        }

        /// <summary>
        /// A valid state starts the spinning progress image; otherwise the connecting text and the
        /// progress image are hidden, because the flow goes to the login screen instead.
        /// </summary>
        private void validateControls()
        {
            if (State.ValidateState())
            {
                _progressBarAnim.RepeatMode = Android.Views.Animations.RepeatMode.Restart;
                RunOnUiThread(() => _progressBar.StartAnimation(_progressBarAnim));
            }
            else
            {
                _txtConnecting.Visibility = ViewStates.Invisible;
                _progressBar.Visibility = ViewStates.Invisible;
            }
        }

        public static void Logout()
        {
        }
    }
}
