namespace fenrevan.Winforms.Base.UIElements
{
    /// <summary>
    /// What a ToolTip shows and where: the popup's top-left corner is Control's point at
    /// (XOffset, YOffset).
    /// </summary>
    public class ToolTipParameters
    {
        public Control Control { get; set; }

        public Image Image { get; set; }

        public string ToolTipText { get; set; }

        public string ToolTipTitle { get; set; }

        public int XOffset { get; set; }

        public int YOffset { get; set; }
    }
}
