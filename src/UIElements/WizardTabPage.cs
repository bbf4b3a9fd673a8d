/*
 * A tab page that carries designer-editable settings for overriding the theme and for its page
 * title and subtitle.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using fenrevan.Winforms.Base.Interfaces;
namespace fenrevan.Winforms.Base.UIElements
{
	/// <summary>
	/// Makes the Visual Studio designer open this class as code rather than as a design surface.
	/// </summary>
	[DesignerCategory("Code")]
	public class WizardTabPage : System.Windows.Forms.TabPage, BaseUiElement
	{
		/// <summary>
		/// Being false by default, the designer writes this only when set to true.
		/// </summary>
		[Category("Appearance")]
		[DisplayName("Override Theme")]
		[Description("Overrides the Light/Dark theme rendering")]
		[DefaultValue(typeof(bool), "false")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool OverrideTheme
		{
			get;set;
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string PageTitle { get; set; } = null!;
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string PageSubTitle { get; set; } = null!;
	}
}
