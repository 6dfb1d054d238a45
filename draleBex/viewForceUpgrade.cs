/*
 * Shows the service's refusal of this app version and offers two ways out. OnCreate sets up the
 * layout, fills the message label from the static UnsupportedMsg and wires both buttons to their
 * handlers. UnsupportedMsg is read only in OnCreate, so it has to be set before the activity
 * starts. Update opens this app's store page, and Dismiss closes the app's activities.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using x_Android;

namespace draleBex
{
    /// <summary>
    /// Shown when the service refuses this version of the app: the service's message, Update to
    /// open the app's store page and Dismiss to close the app.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class viewForceUpgrade : Activity
    {
        /// <summary>
        /// The message of the refusing sign-in answer (transferLogin.UnsupportedMsg), set by
        /// viewLogin.Login.
        /// </summary>
        public static string UnsupportedMsg { get; set; } = string.Empty;

        /// <summary>
        /// Holds the screen's views placed on clsSystem.LayoutGrid; it is created in addControls,
        /// so it is null until OnCreate calls that method.
        /// </summary>
        private ControlsManager _controlManager;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // RequestFeature has to come before SetContentView, because Android refuses window
            // features once content is set.
            Window.RequestFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.viewForceUpgrade);

            addControls();

            // Read once here, so a message set after the activity is created only shows if the
            // activity is created again.
            _controlManager.TextView(Resource.Id.viewForceLogin_labelTxtMsg).Text = UnsupportedMsg;

            _controlManager.Button(Resource.Id.viewForceLogin_BtnUpdate).Click += Clicked_Update;
            _controlManager.Button(Resource.Id.viewForceLogin_BtnDismiss).Click += Clicked_Dismiss;
        }

        private void addControls()
        {
            _controlManager = new ControlsManager(clsSystem.LayoutGrid);

            _controlManager.Add(7, 3.5, 3, ControlsManager.eLayoutOptions.HEIGHT_BASED_ON_AXIS_X, FindViewById<ImageView>(Resource.Id.viewForceLogin_ImgPerson));
            _controlManager.Add(2, 5.5, 10, 2.5, ControlsManager.eLayoutOptions.FILL, FindViewById<TextView>(Resource.Id.viewForceLogin_labelTxtMsg), "regular");
            _controlManager.Add(2, 8.7, 10, 0.9, ControlsManager.eLayoutOptions.FILL, FindViewById<Button>(Resource.Id.viewForceLogin_BtnUpdate), "bold");
            _controlManager.Add(2, 10, 10, 0.9, ControlsManager.eLayoutOptions.FILL, FindViewById<Button>(Resource.Id.viewForceLogin_BtnDismiss), "bold");

            _controlManager.ImageView(Resource.Id.viewForceLogin_ImgPerson).SetImageBitmap(sBitmap.img_person);
            _controlManager.TextView(Resource.Id.viewForceLogin_labelTxtMsg).Gravity = GravityFlags.Center;
            _controlManager.TextView(Resource.Id.viewForceLogin_labelTxtMsg).SetTextColor(sColor.talnotec_melowBlack);
            _controlManager.Button(Resource.Id.viewForceLogin_BtnUpdate).SetBackgroundColor(sColor.talnotec_green);
            _controlManager.Button(Resource.Id.viewForceLogin_BtnUpdate).SetTextColor(sColor.my_white);
            _controlManager.Button(Resource.Id.viewForceLogin_BtnDismiss).SetBackgroundColor(sColor.my_backgroundGrey);

            // SetFont applies a typeface by the tag each control got in Add, so the message gets
            // the regular font and both buttons the bold one.
            _controlManager.SetFont("regular", sTypeface.FontRegular);
            _controlManager.SetFont("bold", sTypeface.FontBold);
            // Px is used because the SizeHeight values are already pixels taken from the grid.
            _controlManager.TextView(Resource.Id.viewForceLogin_labelTxtMsg).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight030);
            _controlManager.Button(Resource.Id.viewForceLogin_BtnUpdate).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight030);
            _controlManager.Button(Resource.Id.viewForceLogin_BtnDismiss).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight030);
        }

        private void Clicked_Update(object sender, EventArgs e)
        {
            // The market scheme opens this package's store page in a store app, while this screen
            // stays open behind it.
            var storeIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=" + PackageName));
            StartActivity(storeIntent);
        }

        /// <summary>
        /// The version stays refused, so there is nothing to go back to: the app closes.
        /// </summary>
        private void Clicked_Dismiss(object sender, EventArgs e)
        {
            // Finishes this activity and the ones below it in the task that share its affinity.
            FinishAffinity();
        }
    }
}
