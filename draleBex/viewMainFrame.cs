/*
 * Builds and runs the app's main screen. OnCreate places every view through one ControlsManager,
 * then sets fonts, the analytics pager, the nav state and the click handlers, in that order,
 * because each later step looks views up in that manager. Four nav entries swap fragments into two
 * shared containers, and the current page is kept in the static clsSystem.CurrentMainPage.
 * OnResume replays the matching nav handler from that value and subscribes to the shared live
 * timer, which animates the sand-watch icon; OnPause unsubscribes. Overlay menus are shown and
 * hidden by named control groups, and page switches are logged as close/load screen events.
 */
using Android.App;
using Android.Content.PM;
using x_Android;
using x_coreOTOTOiOS;
using x_Android.ExtentionMethods;
using Android.Graphics.Drawables;
using Android.Widget;
using Android.Support.V7.App;
using Android.Support.V4.View;
using Android.Support.V4.App;
using Android.Graphics;
using Android.Support.V4.Widget;
using Android.Support.Percent;
using Android.Views;
using Android.Views.Animations;
using Android.OS;
using x_commonOTOTOiOS;
using x_coreCustomerSuccess;
using Java.Lang;
using Android.Content;
using FragmentTransaction = Android.Support.V4.App.FragmentTransaction;

namespace draleBex
{
    [Activity(Label = "viewMainFrame", Theme = "@style/Hamburger", ScreenOrientation = ScreenOrientation.Portrait)]
    public class viewMainFrame : AppCompatActivity
    {
        /// <summary>
        /// Set true in OnResume once the data check passes and false in OnPause, so readers of Val
        /// see whether this screen is in the foreground.
        /// </summary>
        public static BoolWraper isVisible = new BoolWraper();
        /// <summary>
        /// Written by liveTimerElapsed on tick 9 only, whatever page is showing.
        /// </summary>
        public static string LastVisibleTimeStamp;
        /// <summary>
        /// Static, so it outlives the activity: loadData opens pager page 0 when true and page 1
        /// when false, and BodyPager_PageSelected keeps it in step with the user's last page.
        /// </summary>
        public static bool _isWelcomeAnalytics = true;
        /// <summary>
        /// Points at the most recently created instance, because OnCreate overwrites it on each
        /// creation.
        /// </summary>
        public static viewMainFrame viewMainFrameRef;
        public enum eTimeSpan { seven, thirty };
        /// <summary>
        /// The first two are set by click_ThreeDots and read by hideOnScreenButtons to pick which
        /// buttons get the fade-out; _showGrid is flipped by Click_settings to alternate showGrid
        /// and hideGrid.
        /// </summary>
        private bool _showLogoutButton, _showTimeSpanButton, _showGrid;
        private ControlsManager _controlManager;
        /// <summary>
        /// Created on the first trips click and then reused, so returning to the live page puts the
        /// same fragment instance back into its container.
        /// </summary>
        private frgLiveMap _liveMap;
        /// <summary>
        /// Static: OnCreate resets it to thirty, and the two time span handlers change it before
        /// raising OnTimeSpanChange, so subscribers that read it see the new value.
        /// </summary>
        public static eTimeSpan TimeSpan
        {
            get;
            set;
        }

        /// <summary>
        /// Raised with true after thirty is picked and with false after seven is picked.
        /// </summary>
        public event System.EventHandler<viewMainFrameTimeSpanChange> OnTimeSpanChange;
        /// <summary>
        /// True from the end of OnCreate until OnResume has replayed the saved page, so that replay
        /// skips reportSwitchingFragment. On later resumes it is false, and the replay logs a
        /// CloseScreen and LoadScreen for the same page, because CurrentMainPage is unchanged.
        /// </summary>
        private bool _onCreateWasCalled;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // SetStatusBarColor exists only from API 21. The DrawsSystemBarBackgrounds flag must
            // be set for the window to paint the status bar in that color.
            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(Android.Views.WindowManagerFlags.DrawsSystemBarBackgrounds);
                Window.SetStatusBarColor(sColor.talnotec_darkGreen);
            }

            // The layout must be inflated before addControls, because every FindViewById there
            // reads from it.
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.viewMainFrame);
            viewMainFrameRef = this;
            // Time span and current page are reset on each creation; being on premises moves the
            // start page from analytics to live.
            TimeSpan = eTimeSpan.thirty;
            clsSystem.CurrentPage = clsEnums.eCurrentFragmentInViewPager.analytics;
            if (clsSystem.IsUserOnPremises) clsSystem.CurrentPage = clsEnums.eCurrentFragmentInViewPager.live;
            // addControls has to run first: setFonts, loadData, setNavChecked and
            // registerControlsToEvents all look controls up by resource id in _controlManager and
            // would find nothing before it.
            addControls();
            setFonts();
            loadData();
            // Only marks the home toggle. setNavChecked reads CurrentMainPage, which may still
            // hold the page from an earlier visit, to choose between the time span and refresh
            // groups; OnResume then replays the real page.
            setNavChecked(Resource.Id.nav_home);
            registerControlsToEvents();
            // Set last so the page replay in the first OnResume does not log a screen switch.
            _onCreateWasCalled = true;
            // Logs a load for CurrentMainPage, a static value that may come from an earlier
            // session rather than the page about to be shown.
            clsSystem.CustomerSucess.AddScreenEvent(CustomerSucess.eScreenEvent.LoadScreen, clsSystem.CurrentMainPage.ToString());
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Undoes OnResume: the screen is marked hidden and the timer handler is removed, so it
            // does not touch views while paused. Pairing -= here with += in OnResume keeps one
            // subscription per resume.
            isVisible.Val = false;
            clsSystem.LiveTimerElapsed -= liveTimerElapsed;
            clsSystem.CustomerSucess.AddScreenEvent(CustomerSucess.eScreenEvent.CloseScreen, clsSystem.CurrentMainPage.ToString());
            clsSystem.PauseUpdateLiveTimer();
            clsSystem.BackUpCustomerSuccess();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Calls the nav handler for the saved page to rebuild its fragment. For Analytics with
            // the home button disabled, Clicked_navHome returns at once, and the containers keep
            // the visibility addControls gave them. Any other value changes nothing.
            switch (clsSystem.CurrentMainPage)
            {
                case clsEnums.eCurrentMainPage.Analytics:
                    Clicked_navHome(this, new System.EventArgs());
                    break;
                case clsEnums.eCurrentMainPage.Live:
                    Clicked_navTrips(this, new System.EventArgs());
                    break;
                case clsEnums.eCurrentMainPage.Immobilizer:
                    Clicked_navImmobilize(this, new System.EventArgs());
                    break;
                case clsEnums.eCurrentMainPage.Events:
                    Clicked_navAlets(this, new System.EventArgs());
                    break;
                default:
                    break;
            }

            // Cleared after the replay, so nav clicks from now on are reported.
            _onCreateWasCalled = false;

            // A null or empty DynamicList sends the user back through viewSplash in a new task,
            // and Runtime.Exit(0) then ends the process. When the list has items, the screen is
            // marked visible and starts following the live timer.
            if ((pelrivanTreeManager.DynamicList == null) || pelrivanTreeManager.DynamicList.Count == 0)
            {
                Android.Content.Intent intent = new Android.Content.Intent(ApplicationContext, typeof(viewSplash));
                intent.AddFlags(ActivityFlags.NewTask);
                ApplicationContext.StartActivity(intent);
                if (ApplicationContext is viewMainFrame)
                {
                    ((Activity)ApplicationContext).Finish();
                }
                Java.Lang.Runtime.GetRuntime().Exit(0);
            }
            else
            {
                clsSystem.LiveTimerElapsed += liveTimerElapsed;
                isVisible.Val = true;
                // An empty SelectedItemName keeps the title that loadData took from
                // State.SelectedFleet.
                if (!string.IsNullOrEmpty(clsSystem.SelectedItemName)) _controlManager.TextView(Resource.Id.txt_fleet_title).Text = clsSystem.SelectedItemName;
            }
        }

        /// <summary>
        /// Back never reaches base.OnBackPressed. The dialog is awaited, and only a true result
        /// from showDialogWithMessageAsync closes the app; otherwise the screen stays as it is.
        /// </summary>
        public override async void OnBackPressed()
        {
            bool confirmed = await clsSystem.showDialogWithMessageAsync(
                                                                            this,
                                                                            clsApplication.AppContext.GetString(Resource.String.dialog_exitApplicationMessage),
                                                                            clsApplication.AppContext.GetString(Resource.String.dialog_no),
                                                                            clsApplication.AppContext.GetString(Resource.String.dialog_yes)
                                                                         );
            if (confirmed)  
                CloseApplication();
        }

        private void addControls()
        {
            // Every view used by this class is registered here and then fetched by resource id
            // through the manager's indexer or typed getters, so a view must be added before any
            // lookup.
            _controlManager = new ControlsManager(clsSystem.LayoutGrid);
            //Left panel.
            _controlManager.Add(FindViewById<ImageView>(Resource.Id.img_settings_background));
            // Added with no position, then given an explicit height of one span from heightBySpan.
            _controlManager[Resource.Id.img_settings_background].LayoutParameters.Height = _controlManager.heightBySpan(1);
            _controlManager.Add(1.5, 1, 0.5, 1, ControlsManager.eLayoutOptions.FILL, FindViewById<ToggleButton>(Resource.Id.togBtnFleet));
            _controlManager.Add(2.9, 1.5, 1, ControlsManager.eLayoutOptions.HEIGHT_BASED_ON_AXIS_X, FindViewById<ImageView>(Resource.Id.img_color_options));

            // A single-letter object type picks the filter icon; any other value, null included,
            // falls to the fleet icon.
            switch (clsSystem.SelectedObjectType)
            {
                case "f":
                    _controlManager.ImageView(Resource.Id.img_color_options).SetImageBitmap(sBitmap.img_fleet_filter_selected_Oto);
                    break;
                case "g":
                    _controlManager.ImageView(Resource.Id.img_color_options).SetImageBitmap(sBitmap.img_group_filter_selected_Oto);
                    break;
                case "u":
                    _controlManager.ImageView(Resource.Id.img_color_options).SetImageBitmap(sBitmap.img_unit_filter_selected_Oto);
                    break;
                default:
                    _controlManager.ImageView(Resource.Id.img_color_options).SetImageBitmap(sBitmap.img_fleet_filter_selected_Oto);
                    break;
            }
            _controlManager.Add(3.5, 1, 6.7, 1, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.txt_fleet_title));
            _controlManager.Add(1, 1, 8, 1, ControlsManager.eLayoutOptions.FILL, FindViewById<SearchView>(Resource.Id.searchView));

            //Sandwatch
            _controlManager.Add(11.6, 1.5, 0.3, 20, 36, FindViewById<ImageView>(Resource.Id.imgSandWatch), "refresh");
            _controlManager.Add(10.7, 1, 1.3, 1, ControlsManager.eLayoutOptions.FILL, FindViewById<Button>(Resource.Id.btnSmallSandClock), "refresh");
            _controlManager.ShowHideControls(false, "refresh");

            //On screen buttons
            _controlManager.Add(12.5, 1.5, 0.1, 0.4, ControlsManager.eLayoutOptions.HorizontalCenter, FindViewById<PercentRelativeLayout>(Resource.Id.prlHamburgerButton));
            _controlManager.Add(12, 1, 1, 1, ControlsManager.eLayoutOptions.FILL, FindViewById<Button>(Resource.Id.btnOnScreenHamburger));
            // The two day labels form the "time span" group; setNavChecked shows it only on the
            // Analytics page.
            _controlManager.Add(7.1, 2.6, 1.95, ControlsManager.eLayoutOptions.HEIGHT_BASED_ON_AXIS_X, FindViewById<TextView>(Resource.Id.txt_30_day), "time span");
            _controlManager.Add(9.3, 2.6, 1.95, ControlsManager.eLayoutOptions.HEIGHT_BASED_ON_AXIS_X, FindViewById<TextView>(Resource.Id.txt_7_day), "time span");
            // btnOnScreen sits alone in the "dialog screen" group. Tapping it runs click_OnScreen,
            // which hides the open menus, so it works as a tap-outside layer while a menu shows.
            _controlManager.Add(1, 1, 12, 12, ControlsManager.eLayoutOptions.FILL, FindViewById<Button>(Resource.Id.btnOnScreen), "dialog screen");

            // The "settings" group holds the logout pieces. The label's text size is set in pixels
            // from heightBySpan(0.35), with font padding turned off, so the text size follows the
            // span height.
            _controlManager.Add(7, 2, 5, 0.6, ControlsManager.eLayoutOptions.FILL, FindViewById<Button>(Resource.Id.btn_settings), "settings");
            _controlManager.Add(8.1, 2, 3.5, 0.6, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.txt_logout), "settings");
            _controlManager.Add(7.5, 2.3, 0.5, 0.5, ControlsManager.eLayoutOptions.HorizontalCenter, FindViewById<ImageView>(Resource.Id.img_logout), "settings");
            _controlManager.Add(7, 2, 4, 0.6, ControlsManager.eLayoutOptions.FILL, FindViewById<Button>(Resource.Id.btn_logout), "settings");
            _controlManager.SetFont(_controlManager.TextView(Resource.Id.txt_logout), sTypeface.FontBold);
            var logoutDeltaFontHeight = _controlManager.heightBySpan(0.35);
            _controlManager.TextView(Resource.Id.txt_logout).SetIncludeFontPadding(false);
            _controlManager.TextView(Resource.Id.txt_logout).SetTextSize(Android.Util.ComplexUnitType.Px, logoutDeltaFontHeight);

            // All three overlay groups start hidden; click_ThreeDots and setNavChecked reveal them
            // later.
            _controlManager.ShowHideControls(false, "time span");
            _controlManager.ShowHideControls(false, "dialog screen");
            _controlManager.ShowHideControls(false, "settings");

            //Bot panel.
            _controlManager.Add(1, 1.98, 12, 0.02, ControlsManager.eLayoutOptions.FILL, FindViewById<PercentRelativeLayout>(Resource.Id.layout_seperator_line));
            _controlManager.Add(FindViewById<ViewPager>(Resource.Id.ViewPager_Analytics));
            _controlManager.Add(FindViewById<PercentRelativeLayout>(Resource.Id.layout_fraLiveMap));
            _controlManager.Add(FindViewById<FrameLayout>(Resource.Id.layout_frag_Main));
            _controlManager[Resource.Id.layout_fraLiveMap].LayoutParameters.Height = _controlManager.heightBySpan(10);
            _controlManager[Resource.Id.layout_fraLiveMap].Visibility = ViewStates.Gone;
            _controlManager[Resource.Id.layout_frag_Main].LayoutParameters.Height = _controlManager.heightBySpan(10);
            _controlManager[Resource.Id.layout_frag_Main].Visibility = ViewStates.Gone;

            // Each nav entry is a small toggle icon plus a wider layout behind it.
            // registerControlsToEvents hooks clicks on the layouts, and setNavChecked drives only
            // the toggles.
            _controlManager.Add(1, 12, 12, 1, ControlsManager.eLayoutOptions.FILL, FindViewById<PercentRelativeLayout>(Resource.Id.layout_nav_panel));
            _controlManager.Add(2.5, 12.5, 0.8, ControlsManager.eLayoutOptions.HEIGHT_BASED_ON_AXIS_X, FindViewById<Android.Support.V7.Widget.AppCompatToggleButton>(Resource.Id.nav_home));
            _controlManager.Add(1, 12, 3, 1, ControlsManager.eLayoutOptions.FILL, FindViewById<PercentRelativeLayout>(Resource.Id.layout_nav_home));
            _controlManager.Add(5.5, 12.5, 0.8, ControlsManager.eLayoutOptions.HEIGHT_BASED_ON_AXIS_X, FindViewById<Android.Support.V7.Widget.AppCompatToggleButton>(Resource.Id.nav_trips));
            _controlManager.Add(4, 12, 3, 1, ControlsManager.eLayoutOptions.FILL, FindViewById<PercentRelativeLayout>(Resource.Id.layout_nav_trips));
            _controlManager.Add(8.5, 12.5, 0.8, ControlsManager.eLayoutOptions.HEIGHT_BASED_ON_AXIS_X, FindViewById<Android.Support.V7.Widget.AppCompatToggleButton>(Resource.Id.nav_immobilize));
            _controlManager.Add(7, 12, 3, 1, ControlsManager.eLayoutOptions.FILL, FindViewById<PercentRelativeLayout>(Resource.Id.layout_nav_immobilize));
            _controlManager.Add(11.5, 12.5, 0.8, ControlsManager.eLayoutOptions.HEIGHT_BASED_ON_AXIS_X, FindViewById<Android.Support.V7.Widget.AppCompatToggleButton>(Resource.Id.nav_alets));
            _controlManager.Add(10, 12, 3, 1, ControlsManager.eLayoutOptions.FILL, FindViewById<PercentRelativeLayout>(Resource.Id.layout_nav_alets));

            //Progress Bar
            _controlManager.Add(FindViewById<FrameLayout>(Resource.Id.progressView));
            _controlManager.Add(FindViewById<PercentRelativeLayout>(Resource.Id.spiner));
            _controlManager.Add(7, 7, 7, 1.7, ControlsManager.eLayoutOptions.HorizontalCenter, FindViewById<PercentRelativeLayout>(Resource.Id.prlPleaseWaitOn));
            var drawableBackground = clsSystem.getRectangleBackground(sColor.talnotec_black, sColor.my_white);
            // The corner radius comes from widthBySpan(1.5), so the rounding follows the grid
            // width.
            drawableBackground.SetCornerRadius(_controlManager.widthBySpan(1.5f));
            _controlManager[Resource.Id.prlPleaseWaitOn].Background = drawableBackground;
            _controlManager.Add(7, 6.9, 6, 1, ControlsManager.eLayoutOptions.HorizontalCenter, FindViewById<TextView>(Resource.Id.txtPleaseWait));
            _controlManager.TextView(Resource.Id.txtPleaseWait).Text = "Please wait, gathering info..";
            _controlManager.Add(7, 7.4, 0.5, ControlsManager.eLayoutOptions.HEIGHT_BASED_ON_AXIS_X, FindViewById<ImageView>(Resource.Id.img_RingAnimationcircle));
            var rotate = AnimationManager.Rotation;
            rotate.RepeatMode = RepeatMode.Restart;
            _controlManager[Resource.Id.img_RingAnimationcircle].StartAnimation(rotate);
            _controlManager[Resource.Id.progressView].Visibility = ViewStates.Gone;


            // A disabled home button gets a separate background drawable, and Clicked_navHome also
            // returns early in that case.
            if (!clsSystem.EnableHomeButton)
            {
                _controlManager.ToggleButton(Resource.Id.nav_home).SetBackgroundResource(Resource.Drawable.homeXXX);
            }
        }

        /// <summary>
        /// Adds 24 hairline views: txtGrid1–12 at positions 1 to 12 on one axis, full length, and
        /// txtGrid13–24 at 1 to 12 on the other. showGrid and hideGrid look these ids up, so they
        /// need this to have run first.
        /// </summary>
        private void addGrid()
        {
            _controlManager.Add(1, 1, 12, 0.01, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.txtGrid1));
            _controlManager.Add(1, 2, 12, 0.01, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.txtGrid2));
            _controlManager.Add(1, 3, 12, 0.01, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.txtGrid3));
            _controlManager.Add(1, 4, 12, 0.01, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.txtGrid4));
            _controlManager.Add(1, 5, 12, 0.01, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.txtGrid5));
            _controlManager.Add(1, 6, 12, 0.01, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.txtGrid6));
            _controlManager.Add(1, 7, 12, 0.01, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.txtGrid7));
            _controlManager.Add(1, 8, 12, 0.01, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.txtGrid8));
            _controlManager.Add(1, 9, 12, 0.01, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.txtGrid9));
            _controlManager.Add(1, 10, 12, 0.01, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.txtGrid10));
            _controlManager.Add(1, 11, 12, 0.01, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.txtGrid11));
            _controlManager.Add(1, 12, 12, 0.01, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.txtGrid12));

            _controlManager.Add(1, 1, 0.01, 12, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.txtGrid13));
            _controlManager.Add(2, 1, 0.01, 12, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.txtGrid14));
            _controlManager.Add(3, 1, 0.01, 12, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.txtGrid15));
            _controlManager.Add(4, 1, 0.01, 12, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.txtGrid16));
            _controlManager.Add(5, 1, 0.01, 12, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.txtGrid17));
            _controlManager.Add(6, 1, 0.01, 12, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.txtGrid18));
            _controlManager.Add(7, 1, 0.01, 12, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.txtGrid19));
            _controlManager.Add(8, 1, 0.01, 12, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.txtGrid20));
            _controlManager.Add(9, 1, 0.01, 12, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.txtGrid21));
            _controlManager.Add(10, 1, 0.01, 12, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.txtGrid22));
            _controlManager.Add(11, 1, 0.01, 12, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.txtGrid23));
            _controlManager.Add(12, 1, 0.01, 12, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.txtGrid24));
        }

        /// <summary>
        /// Shows all 24 grid lines registered by addGrid.
        /// </summary>
        private void showGrid()
        {
            _controlManager.TextView(Resource.Id.txtGrid1).Visibility = ViewStates.Visible;
            _controlManager.TextView(Resource.Id.txtGrid2).Visibility = ViewStates.Visible;
            _controlManager.TextView(Resource.Id.txtGrid3).Visibility = ViewStates.Visible;
            _controlManager.TextView(Resource.Id.txtGrid4).Visibility = ViewStates.Visible;
            _controlManager.TextView(Resource.Id.txtGrid5).Visibility = ViewStates.Visible;
            _controlManager.TextView(Resource.Id.txtGrid6).Visibility = ViewStates.Visible;
            _controlManager.TextView(Resource.Id.txtGrid7).Visibility = ViewStates.Visible;
            _controlManager.TextView(Resource.Id.txtGrid8).Visibility = ViewStates.Visible;
            _controlManager.TextView(Resource.Id.txtGrid9).Visibility = ViewStates.Visible;
            _controlManager.TextView(Resource.Id.txtGrid10).Visibility = ViewStates.Visible;
            _controlManager.TextView(Resource.Id.txtGrid11).Visibility = ViewStates.Visible;
            _controlManager.TextView(Resource.Id.txtGrid12).Visibility = ViewStates.Visible;
            _controlManager.TextView(Resource.Id.txtGrid13).Visibility = ViewStates.Visible;
            _controlManager.TextView(Resource.Id.txtGrid14).Visibility = ViewStates.Visible;
            _controlManager.TextView(Resource.Id.txtGrid15).Visibility = ViewStates.Visible;
            _controlManager.TextView(Resource.Id.txtGrid16).Visibility = ViewStates.Visible;
            _controlManager.TextView(Resource.Id.txtGrid17).Visibility = ViewStates.Visible;
            _controlManager.TextView(Resource.Id.txtGrid18).Visibility = ViewStates.Visible;
            _controlManager.TextView(Resource.Id.txtGrid19).Visibility = ViewStates.Visible;
            _controlManager.TextView(Resource.Id.txtGrid20).Visibility = ViewStates.Visible;
            _controlManager.TextView(Resource.Id.txtGrid21).Visibility = ViewStates.Visible;
            _controlManager.TextView(Resource.Id.txtGrid22).Visibility = ViewStates.Visible;
            _controlManager.TextView(Resource.Id.txtGrid23).Visibility = ViewStates.Visible;
            _controlManager.TextView(Resource.Id.txtGrid24).Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Invisible rather than Gone, so the lines keep their layout space while hidden.
        /// </summary>
        private void hideGrid()
        {
            _controlManager.TextView(Resource.Id.txtGrid1).Visibility = ViewStates.Invisible;
            _controlManager.TextView(Resource.Id.txtGrid2).Visibility = ViewStates.Invisible;
            _controlManager.TextView(Resource.Id.txtGrid3).Visibility = ViewStates.Invisible;
            _controlManager.TextView(Resource.Id.txtGrid4).Visibility = ViewStates.Invisible;
            _controlManager.TextView(Resource.Id.txtGrid5).Visibility = ViewStates.Invisible;
            _controlManager.TextView(Resource.Id.txtGrid6).Visibility = ViewStates.Invisible;
            _controlManager.TextView(Resource.Id.txtGrid7).Visibility = ViewStates.Invisible;
            _controlManager.TextView(Resource.Id.txtGrid8).Visibility = ViewStates.Invisible;
            _controlManager.TextView(Resource.Id.txtGrid9).Visibility = ViewStates.Invisible;
            _controlManager.TextView(Resource.Id.txtGrid10).Visibility = ViewStates.Invisible;
            _controlManager.TextView(Resource.Id.txtGrid11).Visibility = ViewStates.Invisible;
            _controlManager.TextView(Resource.Id.txtGrid12).Visibility = ViewStates.Invisible;
            _controlManager.TextView(Resource.Id.txtGrid13).Visibility = ViewStates.Invisible;
            _controlManager.TextView(Resource.Id.txtGrid14).Visibility = ViewStates.Invisible;
            _controlManager.TextView(Resource.Id.txtGrid15).Visibility = ViewStates.Invisible;
            _controlManager.TextView(Resource.Id.txtGrid16).Visibility = ViewStates.Invisible;
            _controlManager.TextView(Resource.Id.txtGrid17).Visibility = ViewStates.Invisible;
            _controlManager.TextView(Resource.Id.txtGrid18).Visibility = ViewStates.Invisible;
            _controlManager.TextView(Resource.Id.txtGrid19).Visibility = ViewStates.Invisible;
            _controlManager.TextView(Resource.Id.txtGrid20).Visibility = ViewStates.Invisible;
            _controlManager.TextView(Resource.Id.txtGrid21).Visibility = ViewStates.Invisible;
            _controlManager.TextView(Resource.Id.txtGrid22).Visibility = ViewStates.Invisible;
            _controlManager.TextView(Resource.Id.txtGrid23).Visibility = ViewStates.Invisible;
            _controlManager.TextView(Resource.Id.txtGrid24).Visibility = ViewStates.Invisible;
        }

        /// <summary>
        /// Applies the Light typeface to every control registered when it runs; anything added
        /// later keeps its own font.
        /// </summary>
        private void setFonts()
        {
            foreach (var control in _controlManager.Controls)
            {
                _controlManager.SetFont(control.Value, sTypeface.Light);
            }
        }

        /// <summary>
        /// The fleet title comes from saved state, and the pager starts on the page remembered in
        /// _isWelcomeAnalytics.
        /// </summary>
        private void loadData()
        {
            _controlManager.TextView(Resource.Id.txt_fleet_title).Text = clsSystem.State.SelectedFleet;
            var pager = (ViewPager)_controlManager[Resource.Id.ViewPager_Analytics];
            pager.Adapter = new viewMainBodyAdapter(this.SupportFragmentManager);
            if (_isWelcomeAnalytics)
            {
                pager.SetCurrentItem(0, false);
            }
            else
            {
                pager.SetCurrentItem(1, false);
            }
            // Attached after SetCurrentItem, so the starting page is not passed through
            // BodyPager_PageSelected.
            pager.PageSelected += BodyPager_PageSelected;
        }

        /// <summary>
        /// Runs once per OnCreate. The nav clicks go to the wide layouts, not the toggles inside
        /// them.
        /// </summary>
        private void registerControlsToEvents()
        {
            _controlManager.Button(Resource.Id.btnSmallSandClock).Click += click_SandwatchRefreshAsync;
            _controlManager.Button(Resource.Id.btnOnScreenHamburger).Click += click_ThreeDots;
            _controlManager[Resource.Id.searchView].Click += click_SearchAsync;
            _controlManager.Button(Resource.Id.btnOnScreen).Click += click_OnScreen;
            _controlManager.Button(Resource.Id.btn_logout).Click += Click_logout;
            _controlManager[Resource.Id.layout_nav_home].Click += Clicked_navHome;
            _controlManager[Resource.Id.layout_nav_trips].Click += Clicked_navTrips;
            _controlManager[Resource.Id.layout_nav_immobilize].Click += Clicked_navImmobilize;
            _controlManager[Resource.Id.layout_nav_alets].Click += Clicked_navAlets;
            _controlManager[Resource.Id.txt_30_day].Click += click_thirtyTimeSpan;
            _controlManager[Resource.Id.txt_7_day].Click += click_sevenTimeSpan;
        }

        private void AnimateSandwatchRotation()
        {
            // A one-off animation from AnimationManager.Rotate, started on the sand-watch image
            // for both manual refresh and tick 9.
            Animation rotate = AnimationManager.Rotate(360, 500, false);
            _controlManager[Resource.Id.imgSandWatch].StartAnimation(rotate);
        }

        private void hideOnScreenButtons()
        {
            // One fade-out instance is shared by whichever buttons the flags select. The
            // AnimationEnd handlers added below hide all three overlay groups once it ends.
            Animation hideMenu = AnimationManager.Scale_And_Fade_Out(this, 100);
            if (_showLogoutButton)
            {
                _controlManager.StartAnimation(hideMenu, new int[] {
                    Resource.Id.btn_logout,
                });
            }

            if (_showTimeSpanButton)
            {
                _controlManager.StartAnimation(hideMenu, new int[] {
                    Resource.Id.txt_30_day,
                    Resource.Id.txt_7_day
                });
            }

            hideMenu.AnimationEnd += (ev, ee) => {
                _controlManager.ShowHideControls(false, "time span");
            };
            hideMenu.AnimationEnd += (ev, ee) => {
                _controlManager.ShowHideControls(false, "settings");
            };
            hideMenu.AnimationEnd += (ev, ee) => {
                _controlManager.ShowHideControls(false, "dialog screen");
            };
        }

        /// <summary>
        /// Clears all four nav toggles, so setNavChecked can then mark exactly one.
        /// </summary>
        private void clearNavCheckedState()
        {
            _controlManager.ToggleButton(Resource.Id.nav_home).Checked = false;
            _controlManager.ToggleButton(Resource.Id.nav_trips).Checked = false;
            _controlManager.ToggleButton(Resource.Id.nav_immobilize).Checked = false;
            _controlManager.ToggleButton(Resource.Id.nav_alets).Checked = false;
        }

        /// <summary>
        /// The visibility of the time span and refresh groups follows CurrentMainPage, not id, so
        /// nav handlers set CurrentMainPage before calling this.
        /// </summary>
        private void setNavChecked(int id)
        {
            clearNavCheckedState();
            _controlManager.ToggleButton(id).Checked = true;
            if (clsSystem.CurrentMainPage == clsEnums.eCurrentMainPage.Analytics)
            {
                _controlManager.ShowHideControls(true, "time span");
                _controlManager.ShowHideControls(false, "refresh");
            }
            else
            {
                _controlManager.ShowHideControls(false, "time span");
                _controlManager.ShowHideControls(true, "refresh");
            }
        }
        private void CloseApplication()
        {
            // FinishAffinity closes this activity and the ones below it in the same task.
            FinishAffinity();
            System.Diagnostics.Process.GetCurrentProcess().CloseMainWindow();
        }

        /// <summary>
        /// Page 1 stores false and any other position stores true, so loadData reopens the last
        /// page seen.
        /// </summary>
        private void BodyPager_PageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            if (e.Position == 1)
            {
                _isWelcomeAnalytics = false;
            }
            else
            {
                _isWelcomeAnalytics = true;
            }

        }

        /// <summary>
        /// Starts the spin at once, then awaits the live update; the spin does not wait for the
        /// update to finish.
        /// </summary>
        private async void click_SandwatchRefreshAsync(object sender, System.EventArgs e)
        {
            AnimateSandwatchRotation();
            await clsSystem.UpdateLive();
        }

        /// <summary>
        /// UI work goes through RunOnUiThread because the timer event may come from another thread.
        /// On any page except Analytics, odd ticks 1, 3, 5, 7 and 9 pick sand-watch frames 1 to 5,
        /// and tick 9 also spins the icon. With no connection, the no-connection image and layout
        /// replace the frames whatever the tick.
        /// </summary>
        private void liveTimerElapsed(object sender, UpdateLiveEventsArgs e)
        {
            RunOnUiThread(() => {
                if (clsSystem.CurrentMainPage != clsEnums.eCurrentMainPage.Analytics)
                {
                    if (clsSystem.HasActiveInternetConnection)
                    {
                        _controlManager.ImageView(Resource.Id.imgSandWatch).LayoutParameters = sLayout.sandwatchRegular;
                        // Even ticks leave the current frame in place.
                        switch (e.Tick)
                        {
                            case 1:
                                _controlManager.ImageView(Resource.Id.imgSandWatch).SetImageBitmap(sBitmap.img_sand_watch1);
                                break;
                            case 3:
                                _controlManager.ImageView(Resource.Id.imgSandWatch).SetImageBitmap(sBitmap.img_sand_watch2);
                                break;
                            case 5:
                                _controlManager.ImageView(Resource.Id.imgSandWatch).SetImageBitmap(sBitmap.img_sand_watch3);
                                break;
                            case 7:
                                _controlManager.ImageView(Resource.Id.imgSandWatch).SetImageBitmap(sBitmap.img_sand_watch4);
                                break;
                            case 9:
                                _controlManager.ImageView(Resource.Id.imgSandWatch).SetImageBitmap(sBitmap.img_sand_watch5);
                                AnimateSandwatchRotation();
                                break;
                            default:
                                break;

                        }
                    }
                    else
                    {
                        _controlManager.ImageView(Resource.Id.imgSandWatch).LayoutParameters = sLayout.sandwatchNoConnection;
                        _controlManager.ImageView(Resource.Id.imgSandWatch).SetImageBitmap(sBitmap.img_sandwatch_no_connection);
                    }
                }
            });
            // Runs outside RunOnUiThread, on the thread that raised the event, and does not depend
            // on page or connection.
            if (e.Tick == 9)
                LastVisibleTimeStamp = CustomerSucess.getStringTimeStamp();
        }

        /// <summary>
        /// Turns off frgAnalytics animation first. With no connection, the progress overlay shows
        /// "Searching network.." and is set Invisible about 3000 ms later by a Handler post. That
        /// text stays in txtPleaseWait afterwards. With a connection, viewSearch opens with a
        /// push-left transition.
        /// </summary>
        private void click_SearchAsync(object sender, System.EventArgs e)
        {
            frgAnalytics.IsAnimateOn = false;
            if (clsSystem.HasActiveInternetConnection == false)
            {
                _controlManager.TextView(Resource.Id.txtPleaseWait).Text = "Searching network..";
                _controlManager[Resource.Id.progressView].Visibility = ViewStates.Visible;
                Handler handler = new Handler();
                handler.PostDelayed(() => RunOnUiThread(() => _controlManager[Resource.Id.progressView].Visibility = ViewStates.Invisible), 3000);
            }
            else
            {
                var showSearchIcon = true;
                if (showSearchIcon == true)
                {
                    Intent intent = new Intent(this, typeof(viewSearch));
                    StartActivity(intent);
                    OverridePendingTransition(Resource.Animation.push_left_in, Resource.Animation.push_left_out);
                }

                _controlManager[Resource.Id.progressView].Visibility = ViewStates.Invisible;

            }
        }

        /// <summary>
        /// Order matters: TimeSpan is set and the overlays are dismissed before the event is
        /// raised, so handlers read the new value. true marks the thirty-day choice.
        /// </summary>
        private void click_thirtyTimeSpan(object sender, System.EventArgs e)
        {
            TimeSpan = eTimeSpan.thirty;
            click_OnScreen(sender, e);
            OnTimeSpanChange?.Invoke(this, new viewMainFrameTimeSpanChange(true));
        }

        /// <summary>
        /// Same steps as the thirty-day handler; false marks the seven-day choice.
        /// </summary>
        private void click_sevenTimeSpan(object sender, System.EventArgs e)
        {
            TimeSpan = eTimeSpan.seven;
            click_OnScreen(sender, e);
            OnTimeSpanChange?.Invoke(this, new viewMainFrameTimeSpanChange(false));
        }

        /// <summary>
        /// Shared by the full-screen dismiss button, both time span labels and, through
        /// hideOnScreenButtons, logout and settings.
        /// </summary>
        private void click_OnScreen(object sender, System.EventArgs e)
        {
            hideOnScreenButtons();
        }

        private void click_TimeSpanSelcection(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Sets the flags so a later hideOnScreenButtons fades the logout button rather than the
        /// time span labels, then shows the settings group, the dismiss layer and a fade-in on the
        /// logout button.
        /// </summary>
        private void click_ThreeDots(object sender, System.EventArgs e)
        {
            _showLogoutButton = true;
            _showTimeSpanButton = false;
            Animation showMenu = AnimationManager.Scale_And_Fade_In(this, 100);
            _controlManager.ShowHideControls(true, "settings");
            _controlManager.ShowHideControls(true, "dialog screen");
            _controlManager.StartAnimation(showMenu, new int[] {
                Resource.Id.btn_logout,
            });
        }

        /// <summary>
        /// Does nothing when the home button is disabled. The switch is reported before
        /// CurrentMainPage changes, because reportSwitchingFragment logs the close of the page
        /// still stored there. A new frgHome replaces whatever is in layout_frag_Main.
        /// </summary>
        private void Clicked_navHome(object sender, System.EventArgs e)
        {
            if (clsSystem.EnableHomeButton == false) return;

            reportSwitchingFragment(clsEnums.eCurrentMainPage.Analytics);
            clsSystem.CurrentMainPage = clsEnums.eCurrentMainPage.Analytics;
            _controlManager.ViewPager(Resource.Id.ViewPager_Analytics).Visibility = ViewStates.Gone;
            _controlManager[Resource.Id.layout_fraLiveMap].Visibility = ViewStates.Gone;
            _controlManager[Resource.Id.layout_frag_Main].Visibility = ViewStates.Visible;
            FragmentTransaction fragmentTransaction = this.SupportFragmentManager.BeginTransaction();
            fragmentTransaction.Replace(Resource.Id.layout_frag_Main, new frgHome());
            fragmentTransaction.Commit();
            setNavChecked(Resource.Id.nav_home);
        }

        /// <summary>
        /// Uses the live map container instead of layout_frag_Main, and reuses the cached _liveMap,
        /// so map state survives leaving and returning to this page.
        /// </summary>
        private void Clicked_navTrips(object sender, System.EventArgs e)
        {
            reportSwitchingFragment(clsEnums.eCurrentMainPage.Live);
            clsSystem.CurrentMainPage = clsEnums.eCurrentMainPage.Live;
            _controlManager.ViewPager(Resource.Id.ViewPager_Analytics).Visibility = ViewStates.Gone;
            _controlManager[Resource.Id.layout_fraLiveMap].Visibility = ViewStates.Visible;
            _controlManager[Resource.Id.layout_frag_Main].Visibility = ViewStates.Gone;
            _controlManager[Resource.Id.layout_fraLiveMap].SetBackgroundColor(sColor.my_white);

            setNavChecked(Resource.Id.nav_trips);
            if (_liveMap == null) _liveMap = new frgLiveMap();
            FragmentTransaction fragmentTransaction = SupportFragmentManager.BeginTransaction();
            fragmentTransaction.Replace(Resource.Id.layout_fraLiveMap, _liveMap);
            fragmentTransaction.Commit();

        }



        /// <summary>
        /// Same pattern as home: report the switch first, then update CurrentMainPage, then put a
        /// new frgImmobilize into layout_frag_Main.
        /// </summary>
        private void Clicked_navImmobilize(object sender, System.EventArgs e)
        {
            reportSwitchingFragment(clsEnums.eCurrentMainPage.Immobilizer);
            clsSystem.CurrentMainPage = clsEnums.eCurrentMainPage.Immobilizer;
            _controlManager.ViewPager(Resource.Id.ViewPager_Analytics).Visibility = ViewStates.Gone;
            _controlManager[Resource.Id.layout_fraLiveMap].Visibility = ViewStates.Gone;
            _controlManager[Resource.Id.layout_frag_Main].Visibility = ViewStates.Visible;

            FragmentTransaction fragmentTransaction = SupportFragmentManager.BeginTransaction();
            fragmentTransaction.Replace(Resource.Id.layout_frag_Main, new frgImmobilize());
            fragmentTransaction.Commit();
            setNavChecked(Resource.Id.nav_immobilize);
        }

        /// <summary>
        /// Same pattern again, with a new frgAssetEvents in the shared main container each time.
        /// </summary>
        private void Clicked_navAlets(object sender, System.EventArgs e)
        {
            reportSwitchingFragment(clsEnums.eCurrentMainPage.Events);
            clsSystem.CurrentMainPage = clsEnums.eCurrentMainPage.Events;
            _controlManager.ViewPager(Resource.Id.ViewPager_Analytics).Visibility = ViewStates.Gone;
            _controlManager[Resource.Id.layout_fraLiveMap].Visibility = ViewStates.Gone;
            _controlManager[Resource.Id.layout_frag_Main].Visibility = ViewStates.Visible;
            FragmentTransaction fragmentTransaction = SupportFragmentManager.BeginTransaction();
            fragmentTransaction.Replace(Resource.Id.layout_frag_Main, new frgAssetEvents());
            fragmentTransaction.Commit();
            setNavChecked(Resource.Id.nav_alets);
        }

        /// <summary>
        /// Dismisses the menu before the dialog. On confirmation, CurrentPage is set to
        /// notInViewMainFrame before Logout runs; on refusal nothing else changes.
        /// </summary>
        private async void Click_logout(object sender, System.EventArgs e)
        {
            hideOnScreenButtons();
            bool confirmed = await clsSystem.showDialogWithMessageAsync(
                                                                            this,
                                                                            clsApplication.AppContext.GetString(Resource.String.dialog_message),
                                                                            clsApplication.AppContext.GetString(Resource.String.dialog_no),
                                                                            clsApplication.AppContext.GetString(Resource.String.dialog_yes)
                                                                         );

            if (confirmed)
            {
                clsSystem.CurrentPage = clsEnums.eCurrentFragmentInViewPager.notInViewMainFrame;
                clsSystem.Logout(this, true);
            }
        }

        /// <summary>
        /// Alternates between showing and hiding the debug grid, flipping _showGrid after the call,
        /// so the first use shows it; the open menus are then hidden.
        /// </summary>
        private void Click_settings(object sender, System.EventArgs e)
        {
            if (_showGrid)
            {
                hideGrid();
            }
            else
            {
                showGrid();
            }
            _showGrid = !_showGrid;
            hideOnScreenButtons();
        }

        /// <summary>
        /// Logs the close of the stored page and the load of gotoPage as a pair. It is skipped
        /// while _onCreateWasCalled is true, which covers the page replay in the first OnResume
        /// after OnCreate.
        /// </summary>
        private void reportSwitchingFragment(clsEnums.eCurrentMainPage gotoPage)
        {
            if (_onCreateWasCalled == true) return;

            clsSystem.CustomerSucess.AddScreenEvent(CustomerSucess.eScreenEvent.CloseScreen, clsSystem.CurrentMainPage.ToString());
            clsSystem.CustomerSucess.AddScreenEvent(CustomerSucess.eScreenEvent.LoadScreen, gotoPage.ToString());
        }
    }
}
