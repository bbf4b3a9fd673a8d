using System.ComponentModel;
using fenrevan.Winforms.Base.Interfaces;

namespace fenrevan.Winforms.Base.UIElements
{
    /// <summary>
    /// A tab control that draws its own tabs: the selected one in SelectedTabColor, the others in
    /// UnselectedTabBackColor, each outlined in TabOutlineColor.
    /// </summary>
    [DesignerCategory("Code")]
    public class TabControl : System.Windows.Forms.TabControl, BaseUiElement
    {
        public TabControl()
        {
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        [Category("Appearance")]
        [DisplayName("Override Theme")]
        [Description("Overrides the Light/Dark theme rendering")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool OverrideTheme { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color SelectedTabColor { get; set; } = Color.FromArgb(34, 120, 187);

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color TabOutlineColor { get; set; } = SystemColors.ControlDark;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color UnselectedTabBackColor { get; set; } =
            Color.FromArgb(Math.Max(SystemColors.Control.R - 10, 0), Math.Max(SystemColors.Control.R - 10, 0), Math.Max(SystemColors.Control.R - 10, 0));

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            var bounds = GetTabRect(e.Index);
            using (var fill = new SolidBrush(e.Index == SelectedIndex ? SelectedTabColor : UnselectedTabBackColor))
                e.Graphics.FillRectangle(fill, bounds);
            using (var outline = new Pen(TabOutlineColor))
                e.Graphics.DrawRectangle(outline, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, bounds, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            base.OnDrawItem(e);
        }
    }
}
