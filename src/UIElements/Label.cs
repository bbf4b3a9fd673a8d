using System.ComponentModel;
using fenrevan.Winforms.Base.Interfaces;

namespace fenrevan.Winforms.Base.UIElements
{
    /// <summary>
    /// A label whose font style and scale can be set on their own, with a rich tooltip.
    /// </summary>
    [DesignerCategory("Code")]
    public class Label : System.Windows.Forms.Label, BaseUiElement
    {
        private int scaleFont = 100;

        [Category("Appearance")]
        [DisplayName("Override Theme")]
        [Description("Overrides the Light/Dark theme rendering")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool OverrideTheme { get; set; }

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

        /// <summary>
        /// Where below the label the tooltip starts: at its left edge, its middle or its right edge.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public HorizontalAlignment ToolTipHorizontalAlignment { get; set; }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            ToolTip?.ControlHovered(this, ToolTipTitle, ToolTipText, ToolTipImage ?? Image, ToolTipHorizontalAlignment switch
            {
                HorizontalAlignment.Center => Width / 2,
                HorizontalAlignment.Right => Width,
                _ => 0
            });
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
    }
}
