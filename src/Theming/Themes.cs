namespace fenrevan.Winforms.Base.Theming
{
    /// <summary>
    /// The colour palettes that ThemeApplier paints with.
    /// </summary>
    public static class Themes
    {
        /// <summary>
        /// Light text on dark greys, with a blue highlight.
        /// </summary>
        public static class DefaultDark
        {
            public static readonly Color Border = Color.FromArgb(63, 63, 70);
            public static readonly Color BrightText = Color.FromArgb(241, 241, 241);
            public static readonly Color ButtonAdourner = Color.FromArgb(200, 200, 200);
            public static readonly Color ButtonBackground = Color.FromArgb(62, 62, 66);
            public static readonly Color ControlBorder = Color.FromArgb(85, 85, 85);
            public static readonly Color ControlButtonBackground = Color.FromArgb(51, 51, 55);
            public static readonly Color DarkBackground = Color.FromArgb(37, 37, 38);
            public static readonly Color DarkerBackground = Color.FromArgb(30, 30, 30);
            public static readonly Color DarkestDarkBackground = Color.FromArgb(20, 20, 20);
            public static readonly Color DimmedText = Color.FromArgb(153, 153, 153);
            public static readonly Color Highlight = Color.FromArgb(0, 122, 204);
            public static readonly Color LighterBackground = Color.FromArgb(70, 70, 74);
            public static readonly Color MainText = Color.FromArgb(220, 220, 220);
            public static readonly Color MidBackground = Color.FromArgb(45, 45, 48);
            public static readonly Color MidGray = Color.FromArgb(128, 128, 128);
            public static readonly Color MidGrayDark = Color.FromArgb(96, 96, 96);
            public static readonly Color ToolstripBackground1 = Color.FromArgb(40, 40, 43);
        }
    }
}
