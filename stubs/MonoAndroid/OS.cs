// Stand-in for Mono.Android's Android.OS: bundles and the running system's version.
using System.Collections.Generic;

namespace Android.OS
{
    public class Bundle
    {
        readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public void PutString(string key, string value) => values[key] = value;
        public string GetString(string key) => values.TryGetValue(key, out var value) ? value : null;
        public bool ContainsKey(string key) => values.ContainsKey(key);
        public ICollection<string> KeySet() => values.Keys;
    }

    public enum BuildVersionCodes
    {
        O = 26
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>Host state: the phone's API level (an Android 8.0 phone unless the host sets it).</summary>
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.O;
        }
    }
}
