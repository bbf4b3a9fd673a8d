/*
 * Renders a toolstrip button that drives a tooltip object on its parent strip, but only when that
 * parent is one of four UIElements strip types. Hovering builds tooltip parameters and hands them
 * to the parent's ToolTip, while leaving or pressing the mouse ends the display. Painting on any
 * other parent draws a warning icon instead.
 */
using fenrevan.Winforms.Base.Interfaces;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Dynamic;
using System.Windows.Forms;
using fenrevan.Winforms.Base.Properties;
using System.Windows.Forms.Design;

namespace fenrevan.Winforms.Base.ToolStripElements
{
	[DesignerCategory("Code")]
	[ToolStripItemDesignerAvailabilityAttribute(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.MenuStrip | ToolStripItemDesignerAvailability.ContextMenuStrip | ToolStripItemDesignerAvailability.StatusStrip ) ]
	public class Button : ToolStripButton, BaseUiElement
	{
		#region Fields & Properties

		[Category("Appearance"), DisplayName("Override Theme"), Description("Overrides the Light/Dark theme rendering"), DefaultValue(false)]
		public bool OverrideTheme { get; set; }
		public string ToolTipTitle { get; set; }
		[Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string ToolTipText { get; set; }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Image ToolTipImage { get; set; }

		#endregion

		public Button()
		{
			MouseHover += ToolStripButton_MouseHover;
			MouseLeave += ToolStripButton_MouseLeave;
			MouseDown += ToolStripButton_MouseDown;
		}


		#region Methods

		bool NotUiElementStrip()
		{
			// MenuStrip and ToolStrip are matched by exact type, so their subclasses count as
			// foreign, while StatusStrip and ContextMenuStrip subclasses pass through is.
			return !(Parent.GetType() == typeof(UIElements.MenuStrip)) && !(Parent is UIElements.StatusStrip) && !(Parent is UIElements.ContextMenuStrip) && !(Parent.GetType() == typeof(UIElements.ToolStrip));
		}

		#endregion

		void ToolStripButton_MouseDown(object sender, MouseEventArgs e)
		{
			if (NotUiElementStrip())
			{ return; }

			EndComponentShow();
		}


		void ToolStripButton_MouseLeave(object sender, EventArgs e)
		{
			if (NotUiElementStrip())
			{ return; }

			EndComponentShow();
		}

		private void EndComponentShow()
		{
			// The parent is reached through dynamic, so its ToolTip member is resolved by name at
			// runtime.
			if (NotUiElementStrip() || ((dynamic)Parent).ToolTip == null)
			{
				return;
			}
			((dynamic)Parent).ToolTip.EndComponentShow();
		}

		void ToolStripButton_MouseHover(object sender, EventArgs e)
		{
			// A tooltip is shown if either the title or the text is set; only both being null
			// skips it.
			if (NotUiElementStrip() || ((dynamic)Parent).ToolTip == null || (ToolTipText == null && ToolTipTitle == null))
			{
				return;
			}

			if((((dynamic)Parent).ShowItemToolTips == false ))
			{
				return;
			}

			// Image priority is ToolTipImage, then the button's own Image, then this resource
			// default.
			var image = Resources.information_frame;
			if(ToolTipImage != null) 
			{
				image = ToolTipImage;
			}
            else if (Image != null) 
			{
				image = Image;
            }

			// The offsets place the tip at the item's bottom-right corner: bounds X=10 with
			// Width=24 gives XOffset 34, and Y=2 with Height=22 gives YOffset 24.
			Rectangle bounds = ((dynamic)sender).Bounds;

			((dynamic)Parent).ToolTip.MouseHovered(
				new UIElements.ToolTipParameters
				{
					Control = Parent,
					Image = image,
					ToolTipText = ToolTipText,
					ToolTipTitle = ToolTipTitle,
					XOffset = bounds.X + ((Button)sender).Width, 
					YOffset = bounds.Y + ((Button)sender).Height
				});

        }

        protected override void OnPaint(PaintEventArgs e)
        {
			if(NotUiElementStrip())
			{
				// The warning icon is stretched over the clip rectangle and the normal paint is
				// skipped.
				using (var icon = Resources.exclamation_red) e.Graphics.DrawImage(icon, e.ClipRectangle);
				return;
			}

			// default an image for blank buttons
			if(Image == null)
			{
				using (var icon = Resources.ui_button) e.Graphics.DrawImage(icon, e.ClipRectangle);
				return;
			}

			base.OnPaint(e);
        }
    }
}
