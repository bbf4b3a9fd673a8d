using System.Windows.Forms.Design;

namespace fenrevan.Winforms.Base.Designers
{
    /// <summary>
    /// The designer of the WizardTabControl, which holds the controls dropped on its pages.
    /// </summary>
    public class WizardPageControlDesigner : ParentControlDesigner
    {
    }
}
