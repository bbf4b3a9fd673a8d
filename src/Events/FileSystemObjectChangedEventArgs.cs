namespace fenrevan.Winforms.Base.Events
{
    /// <summary>
    /// The path a FileObjectTextBox held before a browse, and the one it holds after.
    /// </summary>
    public class FileSystemObjectChangedEventArgs : EventArgs
    {
        public string OldPath { get; set; }

        public string NewPath { get; set; }
    }
}
