/*
 * Compile-time constants for the plugin: a license module id, a user PIN, logging endpoints, and
 * release and naming labels.
 */
namespace Plugin.Extension
{
    public static class Consts
    {
        /// <summary>
        /// Being const, these values are copied into callers at compile time, so changing one
        /// requires rebuilding the code that uses it.
        /// </summary>
        public const int PluginLicenseModuleId = 21016318;
        public const string IikoUserPin = "<IIKO_USER_PIN>";
        public const string SentryDsn = "https://<SENTRY_PUBLIC_KEY>@sentry.logging.example/27";
        public const string ElkUrl = "https://elk.logging.example";
        public const string ReleaseVersion = "0.6.4.3";
        public const string ReleaseType = "dev";
        public const string ProjectName = "iiko-ixtano";
        public const string SourceName = "plugin";
        public const string PluginName = "IxtanoPlugin";
    }
}
