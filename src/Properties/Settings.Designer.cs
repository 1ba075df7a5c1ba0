namespace ZENRATEC_Testing_Assistant.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CGIMissionHistory
        {
            get { return ((string)(this["CGIMissionHistory"])); }
            set { this["CGIMissionHistory"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SelectedCGIMission
        {
            get { return ((string)(this["SelectedCGIMission"])); }
            set { this["SelectedCGIMission"] = value; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\\\172.17.21.5\\pub\\daily_build")]
        public string DailyBuildFolder
        {
            get { return ((string)(this["DailyBuildFolder"])); }
        }
    }
}
