using fenrevan.Winforms.Base.Theming;

namespace fenrevan.Winforms.Base.Forms.BaseForm
{
    /// <summary>
    /// A form that themes itself and everything on it, dark or light.
    /// </summary>
    public class BaseForm : Form
    {
        public bool DarkTheme { get; set; }

        /// <summary>
        /// Themes the controls and designer components on the form as they are now, and repaints
        /// them all in their new colours.
        /// </summary>
        public void ApplyTheme()
        {
            new ThemeApplier(this, DarkTheme).ApplyTheme();
            Repaint(this);
        }

        /// <summary>
        /// Invalidates the control and everything inside it; under Mono, Invalidate(true) reaches
        /// only the direct children.
        /// </summary>
        private static void Repaint(Control control)
        {
            control.Invalidate();
            foreach (Control child in control.Controls) Repaint(child);
        }
    }
}
