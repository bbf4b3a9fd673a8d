/*
 * A TabControl whose tab header strip and surrounding frame can each be hidden. The HideTabs and
 * HideBorders setters store their flag, then place every page on the rectangle that
 * DisplayRectangle computes from the flags. OnDrawItem stops drawing headers once they are hidden.
 * TabPages is redeclared to carry the designer's collection editor attributes and returns the base
 * collection.
 */
using fenrevan.Winforms.Base.Editors;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using fenrevan.Winforms.Base.Interfaces;
using fenrevan.Winforms.Base.Designers;
using System.Drawing.Design;

namespace fenrevan.Winforms.Base.UIElements
{
    [Designer(typeof(WizardPageControlDesigner))]
    public class WizardTabControl : TabControl, BaseUiElement
    {
        [Editor(typeof(WizardPageCollectionEditor), typeof(UITypeEditor))]
        [MergableProperty(false)]        
        public new TabControl.TabPageCollection TabPages => base.TabPages;

        /// <summary>
        /// Read by DisplayRectangle; change them through the properties so that the pages are
        /// placed again.
        /// </summary>
        private bool hideTabs;
        private bool hideBorders;

        /// <summary>
        /// The tab headers take no room and are not drawn; the selected page fills the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool HideTabs
        {
            get => hideTabs;
            set
            {
                // Stored before PlacePages runs, because PlacePages reads DisplayRectangle, which
                // reads this flag.
                hideTabs = value;
                PlacePages();
            }
        }

        /// <summary>
        /// No frame is left around the page.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool HideBorders
        {
            get => hideBorders;
            set
            {
                hideBorders = value;
                PlacePages();
            }
        }

        /// <summary>
        /// The pages' bounds, less the tab headers' room under HideTabs and the frame under
        /// HideBorders.
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                var page = base.DisplayRectangle;
                if (!hideTabs && !hideBorders) return page;
                // The left inset of the base rectangle is taken as the frame width on every side.
                // With Width 200, Height 100 and a base rectangle at (4, 24): HideTabs alone gives
                // (4, 4, 192, 92), HideBorders alone gives (0, 20, 200, 80), and both give (0, 0,
                // 200, 100).
                var frame = page.Left;
                var top = hideTabs ? frame : page.Top;
                if (hideBorders)
                {
                    top -= frame;
                    frame = 0;
                }
                return new Rectangle(frame, top, Width - 2 * frame, Height - top - frame);
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (!hideTabs) base.OnDrawItem(e);
        }

        private void PlacePages()
        {
            foreach (TabPage page in TabPages) page.Bounds = DisplayRectangle;
            Invalidate();
        }
    }
}
