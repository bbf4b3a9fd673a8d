using System.ComponentModel;
using fenrevan.Winforms.Base.Interfaces;

namespace fenrevan.Winforms.Base.UIElements
{
    /// <summary>
    /// A combo box that draws its frame, its drop-down button and its items in its own colours.
    /// </summary>
    [DesignerCategory("Code")]
    public class ComboBox : System.Windows.Forms.ComboBox, BaseUiElement
    {
        private const int WmPaint = 0x000F;

        public ComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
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

        /// <summary>
        /// The back colour of the highlighted item of the open list.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color HighlightedColor { get; set; } = Color.Yellow;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color HighlightedForeColor { get; set; } = Color.Black;

        /// <summary>
        /// The colour of the selected item's text in the closed box.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color TextEmphasisColor { get; set; } = Color.Black;

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            var closed = (e.State & DrawItemState.ComboBoxEdit) != 0;
            var highlighted = !closed && (e.State & DrawItemState.Selected) != 0;
            using (var back = new SolidBrush(highlighted ? HighlightedColor : BackColor)) e.Graphics.FillRectangle(back, e.Bounds);
            TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds,
                highlighted ? HighlightedForeColor : closed ? TextEmphasisColor : ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            base.OnDrawItem(e);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // A combo box raises no Paint, so the frame and button are drawn over what the base
            // painted.
            if (m.Msg != WmPaint) return;
            using var g = CreateGraphics();
            var width = SystemInformation.VerticalScrollBarWidth;
            NumericUpDown.DrawArrowButton(g, new Rectangle(Width - width - 1, 1, width, Height - 2), ButtonColor, ArrowColor, false);
            using var border = new Pen(BorderColor);
            g.DrawRectangle(border, 0, 0, Width - 1, Height - 1);
        }
    }
}
