using System.ComponentModel;
using fenrevan.Winforms.Base.Interfaces;
using fenrevan.Winforms.Base.Theming;

namespace fenrevan.Winforms.Base.UIElements
{
    /// <summary>
    /// A numeric up-down box that draws its own frame and up and down buttons in its colours.
    /// </summary>
    [DesignerCategory("Code")]
    public class NumericUpDown : System.Windows.Forms.NumericUpDown, BaseUiElement
    {
        /// <summary>
        /// The button under the mouse: 1 up, -1 down, 0 none.
        /// </summary>
        private int hovered;

        public NumericUpDown()
        {
            // The base's spinner does not paint in these colours, so the control draws and
            // presses its buttons itself in the spinner's place.
            Controls[0].Visible = false;
        }

        [Category("Appearance")]
        [DisplayName("Override Theme")]
        [Description("Overrides the Light/Dark theme rendering")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool OverrideTheme { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color BorderColor { get; set; } = SystemColors.ControlDarkDark;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color ButtonColor { get; set; } = SystemColors.ControlLight;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color ArrowColor { get; set; } = SystemColors.ControlDarkDark;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color ButtonHighlightColor { get; set; } = Themes.DefaultDark.Highlight;

        /// <summary>
        /// The spinner's width at the right of the box, top half up, bottom half down.
        /// </summary>
        private Rectangle UpButtonBounds => new(ClientSize.Width - Controls[0].Width, 0, Controls[0].Width, ClientSize.Height / 2);

        private Rectangle DownButtonBounds => new(UpButtonBounds.X, UpButtonBounds.Bottom, Controls[0].Width, ClientSize.Height - UpButtonBounds.Height);

        /// <summary>
        /// The box keeps its size: Mono's up-down box prefers a few pixels, which a tool strip
        /// hosting it would give it.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            return Size;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // The text box stands inside the frame and leaves the spinner's room to the buttons.
            Controls[1].SetBounds(1, 1, ClientSize.Width - Controls[0].Width - 1, 0, BoundsSpecified.Location | BoundsSpecified.Width);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawArrowButton(e.Graphics, UpButtonBounds, hovered == 1 ? ButtonHighlightColor : ButtonColor, ArrowColor, true);
            DrawArrowButton(e.Graphics, DownButtonBounds, hovered == -1 ? ButtonHighlightColor : ButtonColor, ArrowColor, false);
            using var border = new Pen(BorderColor);
            e.Graphics.DrawRectangle(border, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var button = ButtonAt(e.Location);
            if (button == hovered) return;
            hovered = button;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hovered = 0;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (ButtonAt(e.Location) == 1) UpButton();
            else if (ButtonAt(e.Location) == -1) DownButton();
        }

        /// <summary>
        /// A button's face with a triangle pointing up or down in its middle.
        /// </summary>
        internal static void DrawArrowButton(Graphics g, Rectangle bounds, Color face, Color arrow, bool up)
        {
            using (var brush = new SolidBrush(face)) g.FillRectangle(brush, bounds);
            var x = bounds.X + bounds.Width / 2;
            var y = bounds.Y + bounds.Height / 2;
            var tip = up ? -2 : 2;
            using var arrowBrush = new SolidBrush(arrow);
            g.FillPolygon(arrowBrush, new[] { new Point(x - 4, y - tip), new Point(x + 4, y - tip), new Point(x, y + tip) });
        }

        private int ButtonAt(Point location)
        {
            return UpButtonBounds.Contains(location) ? 1 : DownButtonBounds.Contains(location) ? -1 : 0;
        }
    }
}
