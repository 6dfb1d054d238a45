/*
 * Pager adapter with a single page, which holds a new frgAnalytics fragment and has an empty
 * title.
 */
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using System;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace draleBex
{
    public class viewMainBodyAdapter : FragmentPagerAdapter
    {
        public override int Count
        {
            get { return 1; }
        }

        public viewMainBodyAdapter(FragmentManager fragmentManager) : base(fragmentManager)
        {

        }

        public override int GetItemPosition(Java.Lang.Object @object)
        {
            return PositionNone; // ignores cached data.
        }

        public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
            return new Java.Lang.String("");
        }

        public override Fragment GetItem(int position)
        {
            // FragmentPagerAdapter calls this only when it holds no fragment for the position, so
            // each call makes a new instance.
            return new frgAnalytics();
        }
    }

}
