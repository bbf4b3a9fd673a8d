using System.ComponentModel.Design;
using fenrevan.Winforms.Base.UIElements;

namespace fenrevan.Winforms.Base.Editors
{
    /// <summary>
    /// Edits the pages of a WizardTabControl; the pages it adds are WizardTabPages.
    /// </summary>
    public class WizardPageCollectionEditor : CollectionEditor
    {
        public WizardPageCollectionEditor(Type type) : base(type)
        {
        }

        protected override Type CreateCollectionItemType()
        {
            return typeof(WizardTabPage);
        }
    }
}
