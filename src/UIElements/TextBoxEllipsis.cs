using System.ComponentModel;
using fenrevan.Winforms.Base.Enums;
using fenrevan.Winforms.Base.Interfaces;

namespace fenrevan.Winforms.Base.UIElements
{
    /// <summary>
    /// A text box whose Text holds the whole text while what shows is cut with "..." to fit its
    /// width, and that shows a cue while it is empty.
    /// </summary>
    [DesignerCategory("Code")]
    public class TextBoxEllipsis : System.Windows.Forms.TextBox, BaseUiElement
    {
        private const int WmPaint = 0x000F;
        private const string Ellipsis = "...";

        private string text = "";
        private EllipsisFormat autoEllipsis;
        private string cue;
        private int scaleFont = 100;

        /// <summary>
        /// True while the cut text is handed to the base, which then reads back what it shows.
        /// </summary>
        private bool cutting;

        [Category("Appearance")]
        [DisplayName("Override Theme")]
        [Description("Overrides the Light/Dark theme rendering")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool OverrideTheme { get; set; }

        /// <summary>
        /// Where the text is cut: Start, End or both (Middle); with Path the last segment of a
        /// path stays whole. Neither Start nor End cuts nothing.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public EllipsisFormat AutoEllipsis
        {
            get => autoEllipsis;
            set
            {
                autoEllipsis = value;
                FitText();
            }
        }

        /// <summary>
        /// Shown in GrayText while the text is empty and the box has no focus.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string Cue
        {
            get => cue;
            set
            {
                cue = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The style of Font; its family and size stay.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public FontStyle FontStyle
        {
            get => Font.Style;
            set => Font = new Font(Font, value);
        }

        /// <summary>
        /// The size of Font as a percentage of the size it had at 100.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int ScaleFont
        {
            get => scaleFont;
            set
            {
                Font = new Font(Font.FontFamily, Font.Size * value / scaleFont, Font.Style, Font.Unit);
                scaleFont = value;
            }
        }

        /// <summary>
        /// The whole text, whatever part of it shows.
        /// </summary>
        public override string Text
        {
            get => cutting ? base.Text : text;
            set
            {
                text = value ?? "";
                FitText();
            }
        }

        /// <summary>
        /// What the box shows of the text.
        /// </summary>
        internal string Shown => base.Text;

        protected override void OnTextChanged(EventArgs e)
        {
            // What the user types is the whole text.
            if (!cutting) text = base.Text;
            base.OnTextChanged(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FitText();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            FitText();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // A text box raises no Paint, so the cue is drawn over what the base painted.
            if (m.Msg != WmPaint || Focused || text.Length > 0 || string.IsNullOrEmpty(cue)) return;
            using var g = CreateGraphics();
            TextRenderer.DrawText(g, cue, Font, ClientRectangle, SystemColors.GrayText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }

        private void FitText()
        {
            cutting = true;
            base.Text = Shorten(text);
            cutting = false;
        }

        /// <summary>
        /// The text with as few characters left out for "..." as makes it fit the client width.
        /// </summary>
        internal string Shorten(string whole)
        {
            var start = (autoEllipsis & EllipsisFormat.Start) != 0;
            var end = (autoEllipsis & EllipsisFormat.End) != 0;
            if ((!start && !end) || Fits(whole)) return whole;

            // With Path, only the folder part is cut; the last segment and its separator stay.
            var body = whole;
            var tail = "";
            var lastSeparator = (autoEllipsis & EllipsisFormat.Path) != 0 ? whole.LastIndexOfAny(new[] { '\\', '/' }) : -1;
            if (lastSeparator >= 0)
            {
                body = whole.Substring(0, lastSeparator);
                tail = whole.Substring(lastSeparator);
            }

            for (var keep = body.Length - 1; keep > 0; keep--)
            {
                var left = start && end ? (keep + 1) / 2 : end ? keep : 0;
                var shown = body.Substring(0, left) + Ellipsis + body.Substring(body.Length - (keep - left)) + tail;
                if (Fits(shown)) return shown;
            }
            return Ellipsis + tail;
        }

        private bool Fits(string shown)
        {
            return TextRenderer.MeasureText(shown, Font).Width <= ClientSize.Width;
        }
    }
}
