/*
 * Wraps the custom track bar as a tool strip item. Value, Minimum, Maximum, TickStyle and
 * TickFrequency go straight to the hosted control, and its value changes are raised again with the
 * new integer value. The constructor caches the hosted control before any property is used, since
 * every accessor goes through that field. The item starts as a slim 10-pixel bar with no tick
 * marks.
 */
using fenrevan.Winforms.Base.Interfaces;
using fenrevan.Winforms.Base.UIElements;
using System.ComponentModel;
using System.Windows.Forms.Design;

namespace fenrevan.Winforms.Base.ToolStripElements
{
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.MenuStrip | ToolStripItemDesignerAvailability.StatusStrip)]
    [DesignerCategory("Code")]
    public class TrackBar : ToolStripControlHost, BaseUiElement
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool OverrideTheme { get; set; } = false;
        /// <summary>
        /// This is the same object as Control, cast once so the wrapped properties need no cast.
        /// </summary>
        UIElements.TrackBar trackbar;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public new int Value
        {
            get
            {
                return trackbar.Value;
            }
            set
            {
                // The hosted control receives the value, so it raises ValueChanged and this
                // item forwards it.
                trackbar.Value = value;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int Minimum
        {
            get
            {
                return trackbar.Minimum;
            }
            set
            {
                trackbar.Minimum = value;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]

        public int Maximum
        {
            get
            {
                return trackbar.Maximum;
            }
            set
            {
                trackbar.Maximum = value;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public TickStyle TickStyle
        {
            get
            {
                return trackbar.TickStyle;
            }
            set
            {
                trackbar.TickStyle = value;
            }
        }

        /// <summary>
        /// The event carries the current value as its argument, with this item rather than the
        /// inner control as the sender.
        /// </summary>
        public event EventHandler<int> ValueChanged;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]

        public int TickFrequency
        {
            get
            {
                return trackbar.TickFrequency;
            }
            set
            {
                trackbar.TickFrequency = value;
            }
        }

        public TrackBar() : base(new UIElements.TrackBar())
        {
            // Auto sizing is turned off on both the item and the control so that the fixed
            // 10-pixel height set below is kept.
            AutoSize = false;
            trackbar = (UIElements.TrackBar)Control;
            trackbar.AutoSize = false;
            trackbar.TickStyle = System.Windows.Forms.TickStyle.None;
            // This only matters if TickStyle is later changed from None.
            trackbar.TickFrequency = 10;
            trackbar.Height = 10;
            base.Height = 10;
            base.Padding = new Padding(2, 2, 2, 2);
            trackbar.ValueChanged += Trackbar_ValueChanged;
        }

        /// <summary>
        /// Reads the value at the moment the hosted control raises its event.
        /// </summary>
        private void Trackbar_ValueChanged(object? sender, EventArgs e)
        {
            ValueChanged?.Invoke(this, trackbar.Value);
        }

    }
}
