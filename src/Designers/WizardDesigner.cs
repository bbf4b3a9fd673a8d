using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using fenrevan.Winforms.Base.UserControls;

namespace fenrevan.Winforms.Base.Designers
{
    /// <summary>
    /// The designer of the Wizard: it holds the dropped controls and gives the verbs that add,
    /// remove and step through the pages.
    /// </summary>
    public class WizardDesigner : ParentControlDesigner
    {
        private DesignerVerbCollection verbs;

        public override DesignerVerbCollection Verbs => verbs ??= new DesignerVerbCollection
        {
            new DesignerVerb("Add Page", (_, _) => Wizard.AddNewWizardPage()),
            new DesignerVerb("Remove Page", (_, _) => Wizard.RemoveSelectedWizardPage()),
            new DesignerVerb("Previous Page", (_, _) => Wizard.ShowPreviousPage()),
            new DesignerVerb("Next Page", (_, _) => Wizard.ShowNextPage())
        };

        private Wizard Wizard => (Wizard)Control;
    }
}
