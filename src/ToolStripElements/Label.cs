using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using fenrevan.Winforms.Base.Properties;
using fenrevan.Winforms.Base.UIElements;
using Image = System.Drawing.Image;
using ToolTip = System.Windows.Forms.ToolTip;
using ToolTipIcon = System.Windows.Forms.ToolTipIcon;

namespace fenrevan.Winforms.Base.ToolStripElements;

    /// <summary>
    /// Tooltip behaviour only runs when Parent is one of the four UIElements strips; on any other
    /// host every handler returns early, so the label then behaves as a plain ToolStripLabel.
    /// </summary>
    [DesignerCategory("Code")]
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.MenuStrip | ToolStripItemDesignerAvailability.StatusStrip | ToolStripItemDesignerAvailability.ContextMenuStrip)]
    [DisplayName("Toolstrip Label")]
    public class Label : ToolStripLabel
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string ToolTipTitle { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        public string ToolTipText { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Image ToolTipImage { get; set; }

        public Label()
        {
            // Add mouse events (allows to show and hide tooltips and forms) - allows 
            // for the presentation of mouse-related events
            MouseHover += ToolStripItem_MouseHover;
            // The tooltip is anchored at the item's bottom-right corner, its Bounds X and Y plus
            // its Width and Height.
            MouseLeave += ToolStripItem_MouseLeave;
            MouseDown += ToolStripItem_MouseDown;
        }

        /// <summary>
        /// MenuStrip and ToolStrip are matched by exact type, so their subclasses count as foreign
        /// hosts, while StatusStrip and ContextMenuStrip also accept subclasses. Parent must not be
        /// null here.
        /// </summary>
        private bool NotUiElementStrip()=> !(Parent.GetType() == typeof(UIElements.MenuStrip)) &&
                                           !(Parent is UIElements.StatusStrip) &&
                                           !(Parent is UIElements.ContextMenuStrip) &&
                                           !(Parent.GetType() == typeof(UIElements.ToolStrip));

        private void ToolStripItem_MouseDown(object sender,
                                             MouseEventArgs e)
        {
            // only handle items hosted in a menu/status/toolstrip
            if (NotUiElementStrip()) return;

            // end component show, if active
            EndComponentShow();                
        }

        /// <summary>
        /// The strip's ToolTip and ShowItemToolTips are reached through dynamic, so a host lacking
        /// either member fails at run time rather than at compile time.
        /// </summary>
        private void ToolStripItem_MouseHover(object? sender,
                                              EventArgs e)
        {
            // only handle items hosted in a menu/status/toolstrip that has a tooltip
            if (NotUiElementStrip() || ((dynamic)Parent).ToolTip == null) return;

            // One of title or text is enough to show a tooltip; an empty string still counts as
            // present.
            if (ToolTipText is null &&
                ToolTipTitle is null) return;

            // Image precedence is ToolTipImage, then the item's own Image, then the
            // information_frame resource.
            if (((dynamic)Parent).ShowItemToolTips == false) return;

            // default Tooltip image - replaced with custom if present, or with item image
            Image tTipImage = Resources.information_frame;

            // replace default image with tootltip image, if present
            if (ToolTipImage is not null)
                tTipImage = ToolTipImage;
            else if (Image is not null)
                tTipImage = Image;

            // position menu below item
            Rectangle r = ((dynamic)sender).Bounds;

            // show menu
            ((dynamic)Parent).ToolTip.MouseHovered(
                                        new ToolTipParameters
                                        {
                                            Control = Parent,
                                            Image = tTipImage,
                                            ToolTipText = ToolTipText,
                                            ToolTipTitle = ToolTipTitle,
                                            XOffset = r.X + ((ToolStripItem)sender).Width,
                                            YOffset = r.Y + ((ToolStripItem)sender).Height
                                        });
        }

        private void ToolStripItem_MouseLeave(object? sender,
                                              EventArgs e)
        {
            // only handle items hosted in a menu/status/toolstrip
            if (NotUiElementStrip()) return;
            
            // end all tooltips with end control (and target form if active) being this element
            EndComponentShow();
        }

        /// <summary>
        /// Both mouse leave and mouse down end the tooltip through here, so the null check on the
        /// strip's ToolTip guards both paths.
        /// </summary>
        private void EndComponentShow()
        {
            // only handle items hosted in a menu/status/toolstrip
            if (NotUiElementStrip()) return;

            if (((dynamic)Parent).ToolTip == null) return;
            
            ((dynamic)Parent).ToolTip.EndComponentShow();
        }
    }
