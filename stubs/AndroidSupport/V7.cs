// Stand-in for the Android Support library v7 AppCompat (Android.Support.V7.App.AppCompatActivity,
// Android.Support.V7.Widget.AppCompatToggleButton).
using Android.Content;
using Android.Util;

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        public AppCompatActivity() { }
    }
}

namespace Android.Support.V7.Widget
{
    public class AppCompatToggleButton : Android.Widget.ToggleButton
    {
        public AppCompatToggleButton(Context context) : base(context) { }
        public AppCompatToggleButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
