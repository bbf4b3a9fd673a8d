using System.ComponentModel;
using fenrevan.Winforms.Base.Interfaces;

namespace fenrevan.Winforms.Base.UIElements
{
    /// <summary>
    /// A panel whose background is its BackColor shaded lighter or darker by a factor.
    /// </summary>
    [DesignerCategory("Code")]
    public class Panel : System.Windows.Forms.Panel, BaseUiElement
    {
        private double backgroundShadeFactor = 1;

        [Category("Appearance")]
        [DisplayName("Override Theme")]
        [Description("Overrides the Light/Dark theme rendering")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool OverrideTheme { get; set; }

        /// <summary>
        /// Each channel of BackColor is multiplied by this and held within 0-255; 1 paints BackColor.
        /// </summary>
        [DefaultValue(1D)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public double BackgroundShadeFactor
        {
            get => backgroundShadeFactor;
            set
            {
                backgroundShadeFactor = value;
                Invalidate();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (backgroundShadeFactor == 1)
            {
                base.OnPaintBackground(e);
                return;
            }

            int Shade(byte channel) => (int)Math.Max(0, Math.Min(255, channel * backgroundShadeFactor));
            using var brush = new SolidBrush(Color.FromArgb(BackColor.A, Shade(BackColor.R), Shade(BackColor.G), Shade(BackColor.B)));
            e.Graphics.FillRectangle(brush, ClientRectangle);
        }
    }
}
