using Android.Graphics.Drawables;

namespace draleBex
{
    /// <summary>
    /// Drawables built once from the bitmaps of sBitmap: the two backgrounds of the live map's
    /// type toggle, each offering the view it switches to.
    /// </summary>
    public static class sBitmapDrawables
    {
        static BitmapDrawable _frgLiveMap_showOnMap;
        public static BitmapDrawable frgLiveMap_showOnMap
        {
            get
            {
                InitFrgLiveMap();
                return _frgLiveMap_showOnMap;
            }
        }

        static BitmapDrawable _frgLiveMap_showOnSat;
        public static BitmapDrawable frgLiveMap_showOnSat
        {
            get
            {
                InitFrgLiveMap();
                return _frgLiveMap_showOnSat;
            }
        }

        /// <summary>
        /// Builds the live map's drawables that are not built yet; needs clsApplication.AppContext.
        /// </summary>
        public static void InitFrgLiveMap()
        {
            if (_frgLiveMap_showOnMap == null)
            {
                _frgLiveMap_showOnMap = new BitmapDrawable(clsApplication.AppContext.Resources, sBitmap.img_show_on_map);
            }
            if (_frgLiveMap_showOnSat == null)
            {
                _frgLiveMap_showOnSat = new BitmapDrawable(clsApplication.AppContext.Resources, sBitmap.img_show_on_sat);
            }
        }
    }
}
