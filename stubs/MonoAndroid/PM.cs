// Stand-in for Mono.Android's Android.Content.PM: the package manager and the manifest's enums.
using System;
using Android.Host;

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenLayout = 0x100,
        ScreenSize = 0x400
    }

    public enum ScreenOrientation
    {
        Portrait = 1
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0
    }

    public class PackageInfo
    {
        public string PackageName { get; set; }
        public string VersionName { get; set; }
    }

    public class PackageManager
    {
        public class NameNotFoundException : Exception
        {
            public NameNotFoundException(string name) : base(name) { }
        }

        /// <summary>Only this phone's one installed app (Phone.PackageName) is known.</summary>
        public PackageInfo GetPackageInfo(string packageName, int flags)
        {
            // Any package but the phone's own app throws, even one Android would find installed,
            // and the flags are ignored.
            if (packageName != Phone.PackageName)
            {
                throw new NameNotFoundException(packageName);
            }
            return new PackageInfo { PackageName = packageName, VersionName = Phone.VersionName };
        }
    }
}
