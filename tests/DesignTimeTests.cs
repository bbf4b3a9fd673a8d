/*
 * Checks the library's design-time support. A Wizard is hosted on a DesignSurface so that its
 * designer verbs can be invoked. The TabPages editor and the multiline text editors are looked up
 * through TypeDescriptor. The two drop-down editors run against EditorService, which hands their
 * control to a test delegate that acts as the user. OrderedCategory is checked in a live
 * PropertyGrid.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using fenrevan.Winforms.Base.Attributes;
using fenrevan.Winforms.Base.Editors;
using fenrevan.Winforms.Base.Forms.BaseForm;
using fenrevan.Winforms.Base.UIElements;
using fenrevan.Winforms.Base.UITypeEditors;
using fenrevan.Winforms.Base.UserControls;
using Xunit;

namespace fenrevan.Winforms.Base.Tests
{
    public class DesignTimeTests
    {
        /// <summary>
        /// Names each component as its type name plus one counter shared by all types, so the pages
        /// the wizard test adds are numbered after the components the surface created earlier. Any
        /// name is accepted.
        /// </summary>
        private class NameCreation : INameCreationService
        {
            private int count;

            public string CreateName(IContainer container, Type dataType) => dataType.Name + ++count;

            public bool IsValidName(string name) => true;

            public void ValidateName(string name)
            {
            }
        }

        private class Surface : DesignSurface
        {
            /// <summary>
            /// Registered in the constructor so that it is in place before BeginLoad creates the
            /// root component.
            /// </summary>
            public Surface() => ServiceContainer.AddService(typeof(INameCreationService), new NameCreation());
        }

        /// <summary>
        /// Stands for the property grid: drops the editor's control and lets the test act as the user.
        /// </summary>
        private class EditorService : IServiceProvider, IWindowsFormsEditorService
        {
            private readonly Action<Control> user;

            public EditorService(Action<Control> user) => this.user = user;

            /// <summary>
            /// Answers only for IWindowsFormsEditorService; any other request gets null.
            /// </summary>
            public object GetService(Type serviceType) => serviceType == typeof(IWindowsFormsEditorService) ? this : null!;

            /// <summary>
            /// Runs the test delegate synchronously. When DropDownControl returns, the editor reads
            /// the control as the delegate left it, as it would after a real drop-down closes.
            /// </summary>
            public void DropDownControl(Control control) => user(control);

            public void CloseDropDown()
            {
            }

            public DialogResult ShowDialog(Form dialog) => DialogResult.Cancel;
        }

        /// <summary>
        /// Declared in reverse alphabetical category order, so ordering by position and ordering by
        /// name give different results.
        /// </summary>
        private class Ordered
        {
            [OrderedCategory("Zeta", 1)]
            public int First { get; set; }

            [OrderedCategory("Middle", 2)]
            public int Second { get; set; }

            [OrderedCategory("Alpha", 3)]
            public int Third { get; set; }
        }

        [Fact]
        public void Wizard_designer_verbs_add_remove_and_step_through_pages()
        {
            using var surface = new Surface();
            surface.BeginLoad(typeof(BaseForm));
            var host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
            var wizard = (Wizard)host.CreateComponent(typeof(Wizard));
            ((Control)host.RootComponent).Controls.Add(wizard);
            // The verbs are keyed by their text so that each one can be invoked by name.
            var verbs = host.GetDesigner(wizard).Verbs.Cast<DesignerVerb>().ToDictionary(v => v.Text);
            Assert.Equal(new[] { "Add Page", "Remove Page", "Previous Page", "Next Page" }, verbs.Keys);

            for (var i = 0; i < 3; i++) verbs["Add Page"].Invoke();
            Assert.All(wizard.WizardPages.Cast<TabPage>(), page => Assert.IsType<WizardTabPage>(page));
            Assert.Equal(new[] { "WizardTabPage3", "WizardTabPage4", "WizardTabPage5" }, wizard.WizardPages.Cast<TabPage>().Select(p => p.Text));
            // After three pages are added, the newest one, at index 2, is selected.
            Assert.Equal(2, wizard.SelectedWizardPageIndex);

            // Next Page on the last page wraps to 0, and Previous Page from 0 wraps back to 2.
            verbs["Next Page"].Invoke();
            Assert.Equal(0, wizard.SelectedWizardPageIndex);
            verbs["Previous Page"].Invoke();
            Assert.Equal(2, wizard.SelectedWizardPageIndex);
            // Previous Page moves to index 1, so Remove Page takes out WizardTabPage4.
            verbs["Previous Page"].Invoke();
            verbs["Remove Page"].Invoke();
            Assert.Equal(new[] { "WizardTabPage3", "WizardTabPage5" }, wizard.WizardPages.Cast<TabPage>().Select(p => p.Text));
        }

        [Fact]
        public void Page_collection_editor_creates_wizard_pages()
        {
            // Read through TypeDescriptor, so what is found is the Editor attribute on the
            // redeclared TabPages property.
            var editor = TypeDescriptor.GetProperties(typeof(WizardTabControl))["TabPages"].GetEditor(typeof(UITypeEditor));

            Assert.IsType<WizardPageCollectionEditor>(editor);
            // CollectionItemType is non-public on CollectionEditor, so reflection reads it to
            // check that the editor creates WizardTabPage items.
            var itemType = typeof(CollectionEditor).GetProperty("CollectionItemType", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!;
            Assert.Equal(typeof(WizardTabPage), itemType.GetValue(editor));
        }

        [Fact]
        public void UpDown_editor_drops_a_box_from_1_upward_and_returns_its_value()
        {
            var editor = new UpDownPositiveValuesEditor();
            Assert.Equal(UITypeEditorEditStyle.DropDown, editor.GetEditStyle(null));

            // The delegate plays the user: it checks that the box starts at 100 with minimum 1,
            // then sets 150, which EditValue returns.
            var chosen = editor.EditValue(null, new EditorService(control =>
            {
                var upDown = Assert.IsAssignableFrom<System.Windows.Forms.NumericUpDown>(control);
                Assert.Equal(1, upDown.Minimum);
                Assert.Equal(100, upDown.Value);
                upDown.Value = 150;
            }), 100);

            Assert.Equal(150, chosen);
        }

        [Fact]
        public void Flags_editor_checks_the_flags_the_value_has_and_returns_those_checked()
        {
            var editor = new FlagsEditor();
            Assert.Equal(UITypeEditorEditStyle.DropDown, editor.GetEditStyle(null));

            var chosen = editor.EditValue(null, new EditorService(control =>
            {
                var list = Assert.IsType<CheckedListBox>(control);
                // FontStyle.Regular is zero, so only the four non-zero flags are listed.
                Assert.Equal(new[] { "Bold", "Italic", "Underline", "Strikeout" }, list.Items.Cast<string>());
                Assert.Equal(new[] { "Bold", "Underline" }, list.CheckedItems.Cast<string>());
                // Unchecks Bold and checks Italic, so Italic | Underline comes back.
                list.SetItemChecked(0, false);
                list.SetItemChecked(1, true);
            }), FontStyle.Bold | FontStyle.Underline);
            Assert.Equal(FontStyle.Italic | FontStyle.Underline, chosen);

            // Clearing the only checked flag yields 0, which maps back to FontStyle.Regular.
            var none = editor.EditValue(null, new EditorService(control => ((CheckedListBox)control).SetItemChecked(0, false)), FontStyle.Bold);
            Assert.Equal(FontStyle.Regular, none);
        }

        [Theory]
        [InlineData(typeof(Wizard), "WizardSubTitle")]
        [InlineData(typeof(UIElements.Button), "ToolTipText")]
        [InlineData(typeof(UIElements.Label), "ToolTipText")]
        [InlineData(typeof(ToolStripElements.Button), "ToolTipText")]
        [InlineData(typeof(ToolStripElements.Label), "ToolTipText")]
        [InlineData(typeof(ToolStripElements.MenuItem), "ToolTipText")]
        public void Multiline_text_properties_are_edited_in_the_multiline_string_editor(Type type, string property)
        {
            var editor = TypeDescriptor.GetProperties(type)[property].GetEditor(typeof(UITypeEditor));

            Assert.IsType<MultilineStringEditor>(editor);
        }

        [Fact]
        public void OrderedCategory_orders_the_grid_categories_by_position()
        {
            // CategorizedAlphabetical would list Alpha, Middle, Zeta by name; the assertion
            // expects the declared positions instead.
            var grid = new PropertyGrid { Size = new Size(300, 300), SelectedObject = new Ordered(), PropertySort = PropertySort.CategorizedAlphabetical };
            using var form = Ui.Show(grid);

            // Walks up from the selected property to the root, whose children are the category
            // rows.
            var root = grid.SelectedGridItem;
            while (root.Parent != null) root = root.Parent;

            // Leading tabs are trimmed so that only the visible category names are compared.
            Assert.Equal(new[] { "Zeta", "Middle", "Alpha" }, root.GridItems.Cast<GridItem>().Select(c => c.Label.TrimStart('\t')));
        }
    }
}
