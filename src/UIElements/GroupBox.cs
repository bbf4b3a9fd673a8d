using System.ComponentModel;
using fenrevan.Winforms.Base.Interfaces;

namespace fenrevan.Winforms.Base.UIElements
{
    /// <summary>
    /// A group box that draws its caption in TitleColor and its frame in BorderColor.
    /// </summary>
    [DesignerCategory("Code")]
    public class GroupBox : System.Windows.Forms.GroupBox, BaseUiElement
    {
        [Category("Appearance")]
        [DisplayName("Override Theme")]
        [Description("Overrides the Light/Dark theme rendering")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool OverrideTheme { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color TitleColor { get; set; } = SystemColors.ControlText;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color BorderColor { get; set; } = SystemColors.ActiveBorder;

        protected override void OnPaint(PaintEventArgs e)
        {
            var caption = TextRenderer.MeasureText(e.Graphics, Text, Font);
            var top = caption.Height / 2;
            using (var frame = new Pen(BorderColor)) e.Graphics.DrawRectangle(frame, 0, top, Width - 1, Height - top - 1);
            if (Text.Length == 0) return;
            var bounds = new Rectangle(6, 0, caption.Width, caption.Height);
            using (var back = new SolidBrush(BackColor)) e.Graphics.FillRectangle(back, bounds);
            TextRenderer.DrawText(e.Graphics, Text, Font, bounds, TitleColor);
        }
    }
}
