using System.Reflection;

namespace ViewModels.Utils
{
    public static class AppVersionUtils
    {
        public static string VersionString
        {
            get
            {
                var version = Assembly.GetExecutingAssembly()?.GetName().Version;
                if (version != null)
                {
                    return $"{version.Major}.{version.Minor}.{version.Build}";
                }

                // Returned when the executing assembly carries no version.
                return "unknown";
            }
        }
    }
}
