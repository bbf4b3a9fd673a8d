using System.Configuration;

namespace fenrevan.Winforms.Base.Properties
{
    /// <summary>
    /// The library's application settings. It holds no setting yet; Upgrade, Reload and Save
    /// come from ApplicationSettingsBase.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());
    }
}
