/*
 * Connectivity kinds; default value is wifi, as it comes first.
 */
namespace x_Android
{
    public static class Enums
    {
        public enum eConnectivityType
        {
            wifi,
            mobile,
            none
        }
    }
}
