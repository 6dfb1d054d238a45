using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using System;
using System.Threading.Tasks;


namespace draleBex
{ 
    /// <summary>
    /// Android creates this instance before any activity, so AppContext and the startup data are
    /// ready early.
    /// </summary>
    [Application]
    public class clsApplication : Application
    {
        #region folders
        private static string TALNOTEC_FOLDER = System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory.Path, "Talnotec");
        internal static string DB_FOLDER = System.IO.Path.Combine(TALNOTEC_FOLDER, "PRIRALIA");
        #endregion

        #region Singletone and Get
        public static clsApplication AppContext
        {
            get
            {
                return _appContext;
            }
        }
        #endregion

        #region constants / variables

        //application context
        private static clsApplication _appContext;
        #endregion

        #region methods
        #region C# KVProperties MemCache
        /// <summary>
        /// Filled once from the database and then kept for the life of the process; null means it
        /// has not been loaded yet.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, string> _dict = null;

        /// <summary>
        /// check if there is a dictionary in memory
        /// if not get the dictionary from the sqlite cache and store
        /// locally in memory for easy use.
        /// </summary>
        /// <returns>the dictionary</returns>
        private static async Task<System.Collections.Generic.Dictionary<string,string>> getDict()
        {
            // Loads only once. Later calls return the same instance without going back to the
            // database.
            if ( _dict == null)
            {
                _dict = clsSystem.DBManager.getKVPropertyDictionary();
            }

            return _dict;
        }
        private static async Task<bool> InitDict() // must be called from a background thread or it will crash
        {
            var dict = await getDict();
            if ( dict != null)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// get the value from the dictionary.
        /// </summary>
        /// <param name="key">key to inspect in the kv pairs</param>
        /// <returns>the value, or empty string when the key is missing</returns>
        public async static Task<string> getValueForKey(string key)
        {
            // Loads on first use. Afterwards _dict is used directly, so the database must have
            // returned a non-null dictionary.
            if ( _dict == null)
            {
                await InitDict();
            }

            string str;
            _dict.TryGetValue(key, out str);
            // A missing key gives an empty string, never null.
            if (str == null)
                str = string.Empty;
            return str;
        }

        #endregion
        #region API
        //ctor
        public clsApplication(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            // Set in both the constructor and OnCreate, so AppContext is available as early as
            // possible.
            _appContext = this;
            InitStaticLibraries();
        }

        public override void OnCreate()
        {
            base.OnCreate();
            _appContext = this;
            InitStaticLibraries();

            // Blocks startup until setupData finishes, so State and the settings cache are ready
            // before the first activity runs.
            Task.Run(() => setupData()).Wait();
        }

        public override void OnTerminate()
        {
            Console.WriteLine("Terminate");
            base.OnTerminate();
        }

        public void setupData()
        {
            Task.Run(async () =>
            {
                // Without storage permission the whole setup is skipped, so the database, State,
                // the settings cache and the crash logger are not set up.
                if (AppContext.CheckSelfPermission(Android.Manifest.Permission.WriteExternalStorage) == Android.Content.PM.Permission.Denied)
                {
                    return;
                }

                // The database manager must be assigned before updateStateFromDb and InitDict,
                // because both use it.
                clsSystem.DBManager = new DbManager(); // <- This one is here instead of in main activity because must be called from a background thread or it will crash
                updateStateFromDb();
                await InitDict();
                
                // Init AppCrashLogger
                clsAppCrashLogger.InitAppCrashLogger(DB_FOLDER);
            }).Wait();
        }
        /// <summary>
        /// get the application data folder path
        /// </summary>
        /// <returns>the folder path</returns>
        public string GetFolderPath()
        {
            return DB_FOLDER;
        }

        /// <summary>
        /// make sure that sBitmapDrawables statis is initailzed in the momory
        /// </summary>
        public static void InitStaticLibraries()
        {
            sBitmapDrawables.InitFrgLiveMap();
        }
        #endregion

        #region methods
        /// <summary>
        /// init all states and variables according to sqlite status
        /// </summary>
        private void updateStateFromDb()
        {
            clsSystem.State = clsSystem.DBManager.getState();
        }

        public override void OnTrimMemory([GeneratedEnum] TrimMemory level)
        {
            base.OnTrimMemory(level);

        }

        public override void OnLowMemory()
        {

        } 
        #endregion


        #endregion
    }
}
