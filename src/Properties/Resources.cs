namespace fenrevan.Winforms.Base.Properties
{
    /// <summary>
    /// The library's images, read from the PNGs embedded from src/Resources. Each read gives a new
    /// image, so callers may keep or dispose it.
    /// </summary>
    internal static class Resources
    {
        internal static Image cross => Load(nameof(cross));

        internal static Image exclamation_red => Load(nameof(exclamation_red));

        internal static Image folder_horizontal => Load(nameof(folder_horizontal));

        internal static Image information_frame => Load(nameof(information_frame));

        internal static Image tick => Load(nameof(tick));

        internal static Image ui_button => Load(nameof(ui_button));

        private static Image Load(string name)
        {
            // The stream stays open, as GDI+ reads from it for the whole life of the image.
            return Image.FromStream(typeof(Resources).Assembly.GetManifestResourceStream(
                "fenrevan.Winforms.Base.Resources." + name + ".png"));
        }
    }
}
