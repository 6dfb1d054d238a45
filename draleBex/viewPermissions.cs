/*
 * Explains the permissions before the system request is made. Links in the agreement text become
 * clickable, and the button marks the explanation as seen and returns to viewSplash, which then
 * asks for the permissions.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using x_Android;
using Android.Text.Method;

namespace draleBex
{
    [Activity]

    public class viewPermissions : Activity
    {
        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Window.RequestFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.trx_permissions);

            var btnGotIt = FindViewById<Button>(Resource.Id.btnGotIt);
            btnGotIt.Click += BtnGotIt_Click;

            var txtPrivasy = FindViewById<TextView>(Resource.Id.txtAgreementText);
            txtPrivasy.MovementMethod = LinkMovementMethod.Instance;
        }

        private void BtnGotIt_Click(object sender, EventArgs e)
        {
            viewSplash.UserGotTheAlert = true;
            TransitionManager.StartTransition(this, typeof(viewSplash), TransitionManager.eAnimation.SlideFromRight);
            // FinishAffinity closes this screen and those below it in the task, leaving only the
            // new viewSplash.
            this.FinishAffinity();
        }
    }
}
