// Stand-in for Xamarin.Essentials.SecureStorage (the platform half, which the served package leaves unimplemented
// off a phone): values are kept per key in the device data folder (shared_prefs/xamarinessentials.json).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class SecureStorage
    {
        static readonly object _lock = new object();

        static string File { get { return Path.Combine(AndroidStandIn.Device.DataFolder, "shared_prefs", "xamarinessentials.json"); } }

        public static Task<string> GetAsync(string key)
        {
            if (string.IsNullOrWhiteSpace(key)) throw new ArgumentNullException(nameof(key));
            return Task.Run(() =>
            {
                lock (_lock) return Read().TryGetValue(key, out var value) ? value : null;
            });
        }

        public static Task SetAsync(string key, string value)
        {
            if (string.IsNullOrWhiteSpace(key)) throw new ArgumentNullException(nameof(key));
            if (value == null) throw new ArgumentNullException(nameof(value));
            return Task.Run(() =>
            {
                lock (_lock)
                {
                    var values = Read();
                    values[key] = value;
                    Directory.CreateDirectory(Path.GetDirectoryName(File));
                    // Values are written as plain JSON text, whereas Xamarin.Essentials on Android
                    // encrypts each value with a key held in the Android Keystore before storing
                    // it.
                    System.IO.File.WriteAllText(File, JsonSerializer.Serialize(values));
                }
            });
        }

        static Dictionary<string, string> Read()
        {
            var file = File;
            return System.IO.File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(System.IO.File.ReadAllText(file)) : new Dictionary<string, string>();
        }
    }
}
