/*
 * Migrates saved user settings from an earlier application version, reloads them, then saves the
 * merged values.
 */
namespace fenrevan.Winforms.Base
{
    public class Settings
    {
        public static void Upgrade()
        {
            fenrevan.Winforms.Base.Properties.Settings.Default.Upgrade();
            fenrevan.Winforms.Base.Properties.Settings.Default.Reload();
            fenrevan.Winforms.Base.Properties.Settings.Default.Save();
        }
    }
}
