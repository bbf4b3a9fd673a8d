using System.ComponentModel;
using fenrevan.Winforms.Base.Interfaces;
using fenrevan.Winforms.Base.Theming;

namespace fenrevan.Winforms.Base.UIElements
{
    /// <summary>
    /// A button with its own colours while disabled, a rich tooltip, and the choice to give up the
    /// focus after a click.
    /// </summary>
    [DesignerCategory("Code")]
    public class Button : System.Windows.Forms.Button, BaseUiElement
    {
        [Category("Appearance")]
        [DisplayName("Override Theme")]
        [Description("Overrides the Light/Dark theme rendering")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool OverrideTheme { get; set; }

        [Description("Whether the button gives up the focus after a click, so no focus frame stays on it")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool DefocusOnClick { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color DisabledBackColor { get; set; } = Themes.DefaultDark.DimmedText;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color DisabledForeColor { get; set; } = Themes.DefaultDark.MidGrayDark;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color DisabledBorderColor { get; set; } = Themes.DefaultDark.Border;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ToolTip ToolTip { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string ToolTipTitle { get; set; }

        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a",
            typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string ToolTipText { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Image ToolTipImage { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Handed on to the next control: under Mono a form keeps the focus where it is when
            // its ActiveControl is cleared.
            if (DefocusOnClick) Parent?.SelectNextControl(this, true, true, true, true);
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            // Anchored at the button's bottom-right corner, as the strip buttons anchor theirs.
            ToolTip?.ControlHovered(this, ToolTipTitle, ToolTipText, ToolTipImage ?? Image, Width);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            ToolTip?.EndComponentShow();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            ToolTip?.EndComponentShow();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Enabled)
            {
                base.OnPaint(e);
                return;
            }

            var g = e.Graphics;
            g.Clear(DisabledBackColor);
            using (var border = new Pen(DisabledBorderColor)) g.DrawRectangle(border, 0, 0, Width - 1, Height - 1);
            if (Image != null)
            {
                const ContentAlignment right = ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight;
                var x = (ImageAlign & right) != 0 ? Width - Image.Width - 4 : 4;
                ControlPaint.DrawImageDisabled(g, Image, x, (Height - Image.Height) / 2, DisabledBackColor);
            }
            TextRenderer.DrawText(g, Text, Font, ClientRectangle, DisabledForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
