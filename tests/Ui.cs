/*
 * Gives the tests a form shown at a fixed place on screen, a message pump that lets layout and
 * painting finish, capture of a control's client area from the screen, a pixel search, and
 * reflection to fire protected event handlers. Capture copies real screen pixels, so the control
 * must already be shown with Show. The assembly attribute runs tests one at a time, since they all
 * draw to the same screen.
 */
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace fenrevan.Winforms.Base.Tests
{
    /// <summary>
    /// Shows controls on screen under Xvfb and reads back what they painted.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Pins the form at the screen origin with a 640x400 client area and adds the controls. It
        /// then pumps messages so that layout and painting have run before the caller inspects
        /// anything.
        /// </summary>
        public static T Show<T>(T form, params Control[] controls) where T : Form
        {
            form.StartPosition = FormStartPosition.Manual;
            form.Location = Point.Empty;
            form.ClientSize = new Size(640, 400);
            form.Controls.AddRange(controls);
            form.Show();
            Pump();
            return form;
        }

        public static Form Show(params Control[] controls) => Show(new Form(), controls);

        public static void Pump()
        {
            // Fifteen rounds of DoEvents with 15 ms sleeps, about 225 ms in all, give queued
            // layout and paint messages time to arrive and run.
            for (var i = 0; i < 15; i++)
            {
                Application.DoEvents();
                Thread.Sleep(15);
            }
        }

        /// <summary>
        /// What the control shows on screen now.
        /// </summary>
        public static Bitmap Capture(Control control)
        {
            // Refresh repaints at once, and the pump flushes anything queued after it before the
            // pixels are copied.
            control.Refresh();
            Pump();
            // Only the client area is copied. It is converted to screen coordinates because
            // CopyFromScreen reads from the desktop.
            var bounds = control.RectangleToScreen(control.ClientRectangle);
            var image = new Bitmap(bounds.Width, bounds.Height);
            using (var g = Graphics.FromImage(image)) g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
            return image;
        }

        public static bool Has(Bitmap image, Color color, Rectangle? area = null)
        {
            // Searches column by column and returns at the first exact ARGB match. With no area
            // given, the whole image is searched; an area reaching past the image makes GetPixel
            // throw.
            var r = area ?? new Rectangle(Point.Empty, image.Size);
            for (var x = r.Left; x < r.Right; x++)
            for (var y = r.Top; y < r.Bottom; y++)
                if (image.GetPixel(x, y).ToArgb() == color.ToArgb()) return true;
            return false;
        }

        /// <summary>
        /// Calls a control's protected event method, as the window system would.
        /// </summary>
        public static void Raise(object target, string method, System.EventArgs e)
        {
            // Looks up a non-public instance method by its name and by the exact runtime type of
            // e. If nothing matches, the lookup yields null and Invoke throws a
            // NullReferenceException.
            target.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                null, new[] { e.GetType() }, null)!.Invoke(target, new object[] { e });
        }
    }
}
