namespace fenrevan.Winforms.Base.Dialogs
{
    /// <summary>
    /// Picks a folder with the system's folder dialog, owned by a window given by its handle.
    /// </summary>
    public class FolderBrowserDialog
    {
        public string Description { get; set; }

        /// <summary>
        /// Kept for the caller; the system's folder dialog picks one folder.
        /// </summary>
        public bool Multiselect { get; set; }

        /// <summary>
        /// The folder the dialog starts at.
        /// </summary>
        public string InputPath { get; set; }

        public string SelectedPath { get; set; }

        /// <summary>
        /// True when a folder was chosen, false when the dialog was cancelled, and null when it
        /// could not be shown and throwOnError is false.
        /// </summary>
        public bool? ShowDialog(IntPtr owner, bool throwOnError)
        {
            using var dialog = new System.Windows.Forms.FolderBrowserDialog
            {
                Description = Description,
                SelectedPath = InputPath
            };
            DialogResult result;
            try
            {
                result = dialog.ShowDialog(Control.FromHandle(owner));
            }
            catch (Exception) when (!throwOnError)
            {
                return null;
            }
            if (result != DialogResult.OK) return false;
            SelectedPath = dialog.SelectedPath;
            return true;
        }
    }
}
