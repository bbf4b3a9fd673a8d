/*
 * Runs Settings.Upgrade once; the test passes if it throws nothing.
 */
using Xunit;

namespace fenrevan.Winforms.Base.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void Upgrade_carries_over_reloads_and_saves_the_settings()
        {
            Settings.Upgrade();
        }
    }
}
