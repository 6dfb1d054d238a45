using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using x_Android;
using x_commonOTOTOiOS;
using x_coreCustomerSuccess;

namespace draleBex
{
    /// <summary>
    /// Sign-in screen: user name and password, a mark beside each empty field, the sign-in button
    /// and the app version. Login is also called by the splash screen for the automatic sign-in
    /// with the saved user.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class viewLogin : Activity
    {
        private ControlsManager _controlManager;
        private Android.Views.Animations.Animation _loaderAnim;

        private const string LOGIN_FAILED_MESSAGE = "The user name or password is incorrect, or the service could not be reached. Please try again.";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Window.RequestFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.viewLogin);

            addControls();
            setFontsAndSizes();
            registerControlsToEvents();

            // The saved user name is offered again, so a refused automatic sign-in only needs the
            // password.
            _controlManager.EditText(Resource.Id.viewLogin_editTextUsername).Text = clsSystem.GetState().Username;
            _controlManager.TextView(Resource.Id.viewLogin_labelVersion).Text = "Version " + clsSystem.APP_BuildVersion;

            // The splash screen opens this screen with the extra when the automatic sign-in with
            // the saved user was refused.
            if (Intent.GetStringExtra("Login_failed") == "true")
            {
                _controlManager.ShowHideControls(true, new int[] { Resource.Id.viewLogin_editTextPasswordInvalid });
                clsSystem.showBreifMessage(this, LOGIN_FAILED_MESSAGE);
            }
        }

        private void addControls()
        {
            _controlManager = new ControlsManager(clsSystem.LayoutGrid);

            _controlManager.Add(7, 2.8, 3, ControlsManager.eLayoutOptions.HEIGHT_BASED_ON_AXIS_X, FindViewById<ImageView>(Resource.Id.viewLogin_imgLogo));

            _controlManager.Add(2, 5, 10, 0.5, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.viewLogin_labelUsername), "regular");
            _controlManager.Add(2, 5.5, 9, 0.8, ControlsManager.eLayoutOptions.FILL, FindViewById<EditText>(Resource.Id.viewLogin_editTextUsername), "regular");
            _controlManager.Add(11.5, 5.9, 0.5, ControlsManager.eLayoutOptions.HEIGHT_BASED_ON_AXIS_X, FindViewById<ImageView>(Resource.Id.viewLogin_editTextUsernameInvalid), "invalid");

            _controlManager.Add(2, 6.7, 10, 0.5, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.viewLogin_labelPassword), "regular");
            _controlManager.Add(2, 7.2, 9, 0.8, ControlsManager.eLayoutOptions.FILL, FindViewById<EditText>(Resource.Id.viewLogin_editTextPassword), "regular");
            _controlManager.Add(11.5, 7.6, 0.5, ControlsManager.eLayoutOptions.HEIGHT_BASED_ON_AXIS_X, FindViewById<ImageView>(Resource.Id.viewLogin_editTextPasswordInvalid), "invalid");

            _controlManager.Add(2, 8.7, 10, 0.9, ControlsManager.eLayoutOptions.FILL, FindViewById<Button>(Resource.Id.viewLogin_btnLogin), "bold");
            _controlManager.Add(7, 10.4, 0.8, ControlsManager.eLayoutOptions.HEIGHT_BASED_ON_AXIS_X, FindViewById<ImageView>(Resource.Id.viewLogin_imgLoader));

            _controlManager.Add(1, 12.3, 12, 0.5, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.viewLogin_labelVersion), "regular");

            _controlManager.ImageView(Resource.Id.viewLogin_imgLogo).SetImageBitmap(sBitmap.img_priralia_logo_splash);
            _controlManager.ImageView(Resource.Id.viewLogin_editTextUsernameInvalid).SetImageBitmap(sBitmap.img_alert_red);
            _controlManager.ImageView(Resource.Id.viewLogin_editTextPasswordInvalid).SetImageBitmap(sBitmap.img_alert_red);
            _controlManager.ImageView(Resource.Id.viewLogin_imgLoader).SetImageBitmap(sBitmap.img_load);

            _controlManager.Button(Resource.Id.viewLogin_btnLogin).SetBackgroundColor(sColor.talnotec_green);
            _controlManager.Button(Resource.Id.viewLogin_btnLogin).SetTextColor(sColor.my_white);
            _controlManager.TextView(Resource.Id.viewLogin_labelVersion).Gravity = GravityFlags.Center;

            // The marks and the loader show only while they mean something.
            _controlManager.ShowHideControls(false, "invalid");
            _controlManager[Resource.Id.viewLogin_imgLoader].Visibility = ViewStates.Invisible;

            _loaderAnim = Android.Views.Animations.AnimationUtils.LoadAnimation(this, Resource.Animation.counter_clockwise_spin);
        }

        private void setFontsAndSizes()
        {
            _controlManager.SetFont("regular", sTypeface.FontRegular);
            _controlManager.SetFont("bold", sTypeface.FontBold);
            _controlManager.TextView(Resource.Id.viewLogin_labelUsername).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight030);
            _controlManager.TextView(Resource.Id.viewLogin_labelPassword).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight030);
            _controlManager.EditText(Resource.Id.viewLogin_editTextUsername).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight030);
            _controlManager.EditText(Resource.Id.viewLogin_editTextPassword).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight030);
            _controlManager.Button(Resource.Id.viewLogin_btnLogin).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight030);
            _controlManager.TextView(Resource.Id.viewLogin_labelVersion).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight025);
        }

        private void registerControlsToEvents()
        {
            _controlManager.Button(Resource.Id.viewLogin_btnLogin).Click += Clicked_Login;
        }

        /// <summary>
        /// An empty field gets its mark and nothing is sent. Otherwise the user name is saved in
        /// the state and the password kept in memory, where AttemptLogin reads it before the
        /// secure storage.
        /// </summary>
        private async void Clicked_Login(object sender, EventArgs e)
        {
            string username = _controlManager.EditText(Resource.Id.viewLogin_editTextUsername).Text;
            string password = _controlManager.EditText(Resource.Id.viewLogin_editTextPassword).Text;
            username = username == null ? string.Empty : username.Trim();

            _controlManager.ShowHideControls(string.IsNullOrEmpty(username), new int[] { Resource.Id.viewLogin_editTextUsernameInvalid });
            _controlManager.ShowHideControls(string.IsNullOrEmpty(password), new int[] { Resource.Id.viewLogin_editTextPasswordInvalid });

            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
                return;

            showLoader(true);

            clsSystem.State.Username = username;
            clsSystem.Password = password;
            await clsSystem.DBManager.updateState(clsSystem.State);

            // The two clients with their own service are told apart by the user name's prefix.
            clsSystem.IsUserOnPremises = username.StartsWith("elsania:") || username.StartsWith("priletia:");

            bool isLoggedIn = await Login(this, false);

            if (isLoggedIn)
            {
                TransitionManager.StartTransition(this, typeof(viewMainFrame), TransitionManager.eAnimation.SlideFromRight);
                return;
            }

            showLoader(false);

            if (!clsSystem.IsVersionSupported)
            {
                TransitionManager.StartTransition(this, typeof(viewForceUpgrade), TransitionManager.eAnimation.SlideFromRight);
                return;
            }

            // A refused password is not kept for the next attempt.
            clsSystem.Password = string.Empty;
            _controlManager.ShowHideControls(true, new int[] { Resource.Id.viewLogin_editTextPasswordInvalid });
            clsSystem.showBreifMessage(this, LOGIN_FAILED_MESSAGE);
        }

        private void showLoader(bool show)
        {
            _controlManager.Button(Resource.Id.viewLogin_btnLogin).Enabled = !show;
            _controlManager[Resource.Id.viewLogin_imgLoader].Visibility = show ? ViewStates.Visible : ViewStates.Invisible;
            if (show)
                _controlManager[Resource.Id.viewLogin_imgLoader].StartAnimation(_loaderAnim);
            else
                _controlManager[Resource.Id.viewLogin_imgLoader].ClearAnimation();
        }

        /// <summary>
        /// Signs in with the user name in the state and the password AttemptLogin finds, then
        /// loads what the main frame shows: the fleet structure, the selected unit's live data,
        /// its summary and analytics. The previous session's usage is posted first and the
        /// login recorded in the new one. Returns false when the service refused the user or the
        /// app version (clsSystem.IsVersionSupported tells which) or could not be reached.
        /// </summary>
        public static async Task<bool> Login(Activity activity, bool isAutoLogin)
        {
            // The automatic sign-in asks for the saved selection on its first live request; a
            // sign-in by hand lets the service choose the unit.
            clsSystem.isFromAuto = isAutoLogin;

            transferLogin login = await webAPIManager.AttemptLogin();

            if (login == null)
                return false;

            if (!login.IsVersionSupported)
            {
                viewForceUpgrade.UnsupportedMsg = login.UnsupportedMsg;
                return false;
            }

            if (login.ResultCode != eResultCode.Valid)
                return false;

            // A state with both the user name and the host is what the next start signs in with
            // automatically.
            clsSystem.State.Host = new Uri(webAPIManager.BASE_URI_PRODUCTION).Host;
            clsSystem.State.Organization = login.OrganizationName;
            await clsSystem.DBManager.updateState(clsSystem.State);

            // Posting starts a new usage session, so it goes before the structure gives that
            // session its server data.
            await webAPIManager.PostCustomerSuccess();

            if (!await webAPIManager.GetStructure(activity))
                return false;

            await webAPIManager.GetLive();

            try
            {
                await webAPIManager.UpdateSummary();
                await webAPIManager.GetSummary();
            }
            catch { }

            clsSystem.CustomerSucess.AddLoginEvent(CustomerSucess.eLoginEvent.Login);

            return true;
        }
    }
}
