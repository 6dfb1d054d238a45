/*
 * Lets the user switch the selected unit between mobilized and immobilized. The current state
 * lives in clsSystem.CurrentObjectMobilizedState: setImage draws its icon, and
 * updateImmobilizerState enables the two buttons only in a settled Mobilized or Immobilized state.
 * That check runs first after the view is posted and again on each live update that brings new
 * data. A button press asks for confirmation, sends the request through
 * webAPIManager.SetImmobilizer and reports approval or refusal, with the buttons held disabled for
 * 30 seconds after a confirmed request.
 */
using System;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using x_commonOTOTOiOS;

namespace draleBex
{
    public class frgImmobilize : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Fragments need a public parameterless constructor so Android can recreate them, for
        /// example after a configuration change.
        /// </summary>
        public frgImmobilize()
        {
        }

        private x_Android.ControlsManager _controlManager;
        private View _view;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnDestroyView()
        {
            clsSystem.LiveTimerElapsed -= refresh;
            base.OnDestroyView();
        }

        protected override void Dispose(bool disposing)
        {
            clsSystem.LiveTimerElapsed -= refresh;
            base.Dispose(disposing);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _view = inflater.Inflate(Resource.Layout.frg_Immobilize, container, false);
            addControls();
            setFontsAndSizes();
            registerControlsToEvents();
            // Buttons start disabled and stay that way until updateImmobilizerState has checked
            // the state.
            enableDiableButtons(false);

            _controlManager.TextView(Resource.Id.frgImmobilize_unitName).Text = clsSystem.SelectedItemName;
            _controlManager.ImageView(Resource.Id.frgImmobilize_unitIcon).SetImageBitmap(sBitmap.img_unit_filter_selected_Oto);
           
            // Post queues the first state check on the view's message queue, so it runs after
            // OnCreateView has returned the view.
            _view.Post(() => { updateImmobilizerState(); });
            // Subscribed last so that refresh only sees a fully built view. It is removed again in
            // OnDestroyView and Dispose.
            clsSystem.LiveTimerElapsed += refresh;
            return _view;
        }

        private void addControls()
        {
            _controlManager = new x_Android.ControlsManager(clsSystem.LayoutGrid);

            #region default

            _controlManager.Add(_view.FindViewById(Resource.Id.frgImmobilize_unitIcon),
                sLayout.frgImmobilize_unitIcon);
            // The unit name and both buttons carry the "bold" tag that setFontsAndSizes binds.
            _controlManager.Add(_view.FindViewById(Resource.Id.frgImmobilize_unitName),
                sLayout.frgImmobilize_unitName, "bold");
            _controlManager.Add(_view.FindViewById(Resource.Id.frgImmobilize_mobilizedStatusIcon),
                sLayout.frgImmobilize_mobilizedStatusIcon);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgImmobilize_btnImmobilized),
                sLayout.frgImmobilize_btnImmobilized, "bold");
            _controlManager.Add(_view.FindViewById(Resource.Id.frgImmobilize_btnMobilized),
                sLayout.frgImmobilize_btnMobilized, "bold");

            #endregion
        }

        private void setFontsAndSizes()
        {
            _controlManager.SetFont("bold", sTypeface.FontBold);
            _controlManager.TextView(Resource.Id.frgImmobilize_unitName).SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight030);
            _controlManager.Button(Resource.Id.frgImmobilize_btnImmobilized)
                .SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight030);
            _controlManager.Button(Resource.Id.frgImmobilize_btnMobilized).SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight030);
        }

        private void setImage()
        {
            // An invalid unit status or no internet connection overwrites the shared state with
            // Not_Configured. Stale state therefore never lets the buttons be enabled.
            if (clsSystem.TransfterLive.LiveUnit.Status == eUnitStatus.disconnected || !clsSystem.HasActiveInternetConnection)
                clsSystem.CurrentObjectMobilizedState = eImmobilizerState.Not_Configured;
            switch (clsSystem.CurrentObjectMobilizedState)
            {
                case eImmobilizerState.Not_Configured:
                    _controlManager.ImageView(Resource.Id.frgImmobilize_mobilizedStatusIcon).SetImageBitmap(sBitmap.img_imobilzed_gray);
                    break;
                case eImmobilizerState.Mobilized:
                case eImmobilizerState.HasActionMobilized:
                    _controlManager.ImageView(Resource.Id.frgImmobilize_mobilizedStatusIcon).SetImageBitmap(sBitmap.img_mobilized);
                    break;
                case eImmobilizerState.Immobilized:
                case eImmobilizerState.HasActionImmobilized:
                    _controlManager.ImageView(Resource.Id.frgImmobilize_mobilizedStatusIcon).SetImageBitmap(sBitmap.img_immobilized);
                    break;
            }
        }

        /// <summary>
        /// HasActionMobilized and HasActionImmobilized show the same icons as the settled states
        /// but keep the buttons disabled. setImage may first reset the state to Not_Configured,
        /// which also disables them.
        /// </summary>
        private void updateImmobilizerState()
        {
            setImage();
            if (clsSystem.CurrentObjectMobilizedState == eImmobilizerState.Immobilized ||
                clsSystem.CurrentObjectMobilizedState == eImmobilizerState.Mobilized)
            {
                enableDiableButtons(true);
            }
            else
            {
                enableDiableButtons(false);
                if (clsSystem.CurrentObjectMobilizedState == eImmobilizerState.Not_Configured)
                    Console.WriteLine("");
            }
        }

        private void registerControlsToEvents()
        {
            _controlManager.Button(Resource.Id.frgImmobilize_btnMobilized).Click += Clicked_Mobilize;
            _controlManager.Button(Resource.Id.frgImmobilize_btnImmobilized).Click +=
                Clicked_Immobilize;
        }

        /// <summary>
        /// Proceeds only when the dialog returns true. Example: a confirmed immobilize greys both
        /// buttons and awaits the web call. A refusal re-enables them at once, while an approval
        /// leaves them grey until the 30-second delay ends or a refresh enables them.
        /// </summary>
        private async void setImobilizerState(bool shouldMobilize)
        {
            if (await clsSystem.showDialogWithMessageAsync(Activity,
                shouldMobilize ? GetString(Resource.String.frgImmobilize_mobilizedAlertMessage) : GetString(Resource.String.frgImmobilize_immobilizedAlertMessage),
                GetString(Resource.String.general_No), GetString(Resource.String.general_Yes)))
            {
                freezeButtonsTemporarily();
                // SelectedObjectId is read from the shared clsSystem state when the request
                // starts.
                bool approved = await webAPIManager.SetImmobilizer(clsSystem.SelectedObjectId, shouldMobilize);
                // A user who left the screen meanwhile gets no message: the fragment has no
                // activity any more.
                if (Activity == null)
                    return;
                if (approved)
                {
                    clsSystem.showBreifMessage(Activity, GetString(Resource.String.frgImmobilize_immobilizedApproved));
                }
                else
                {
                    clsSystem.showBreifMessage(Activity, GetString(Resource.String.frgImmobilize_immobilizedRefused));
                    enableDiableButtons(true);
                }
            }
        }

        /// <summary>
        /// After 30000 ms the buttons are enabled whatever the state is then, and a later refresh
        /// can disable them again.
        /// </summary>
        private void freezeButtonsTemporarily()
        {
            enableDiableButtons(false);
            _view.PostDelayed(() => { enableDiableButtons(true); }, 30000);
        }

        /// <summary>
        /// Enabled buttons show red for immobilize and green for mobilize, and disabled ones turn
        /// grey, so color and clickability always change together.
        /// </summary>
        private void enableDiableButtons(bool shouldEnable)
        {
            _controlManager.Button(Resource.Id.frgImmobilize_btnMobilized).Enabled = shouldEnable;
            _controlManager.Button(Resource.Id.frgImmobilize_btnImmobilized).Enabled = shouldEnable;
            if (shouldEnable)
            {
                _controlManager[Resource.Id.frgImmobilize_btnImmobilized].SetBackgroundColor(x_Android.sColor.talnotec_red);
                _controlManager[Resource.Id.frgImmobilize_btnMobilized].SetBackgroundColor(x_Android.sColor.talnotec_green);
            }
            else
            {
                _controlManager[Resource.Id.frgImmobilize_btnImmobilized]
                    .SetBackgroundColor(x_Android.sColor.my_backgroundGrey);
                _controlManager[Resource.Id.frgImmobilize_btnMobilized]
                    .SetBackgroundColor(x_Android.sColor.my_backgroundGrey);
            }
        }

        private void Clicked_Mobilize(object sender, EventArgs e)
        {
            setImobilizerState(true);
        }

        private void Clicked_Immobilize(object sender, EventArgs e)
        {
            setImobilizerState(false);
        }

        private void refresh(object sender, UpdateLiveEventsArgs e)
        {
            // Updates reporting noUpdate are skipped, as are events that arrive after the fragment
            // is detached. RunOnUiThread moves the view changes onto the UI thread.
            if (e.LiveResult != clsEnums.eGetLiveResult.noUpdate && Activity != null)
                 Activity.RunOnUiThread(() => { updateImmobilizerState(); });
        }
    }
}
