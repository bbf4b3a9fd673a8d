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
    public class WizardPageControl : TabControl, BaseUiElement
    {
        /// <summary>
        /// The Editor attribute swaps the designer's page editor for WizardPageCollectionEditor;
        /// new hides the base property only to attach it.
        /// </summary>
        [Editor(typeof(WizardPageCollectionEditor), typeof(UITypeEditor))]
        [MergableProperty(false)]        
        public new TabControl.TabPageCollection TabPages => base.TabPages;
    }
}
