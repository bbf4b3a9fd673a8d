using fenrevan.Winforms.Base.UIElements;

namespace fenrevan.Winforms.Base.Events
{
    /// <summary>
    /// The page a Wizard shows after its selection changed.
    /// </summary>
    public class WizardPageChangedEventArgs : EventArgs
    {
        public WizardTabPage NewPage { get; set; }
    }
}
