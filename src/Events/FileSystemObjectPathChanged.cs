/*
 * Handler signature taking only a FileSystemObjectChangedEventArgs, with no sender parameter.
 */
namespace fenrevan.Winforms.Base.Events;

public delegate void FileSystemObjectPathChanged(FileSystemObjectChangedEventArgs e);
