/*
 * Wraps the system pickers for opening a file, choosing a folder and saving a file. Each operation
 * returns the chosen storage item asynchronously, with a title shown to the user.
 */
using Windows.Storage;

namespace Elravik.WinUI.Interfaces.Services;

public interface IPickersService
{
    /// <summary>
    /// Shows the open file picker.
    /// </summary>
    /// <param name="title">The title comment.</param>
    /// <param name="fileTypeFilter">Filters based on a file extension.</param>
    /// <returns>The selected file.</returns>
    Task<StorageFile> ShowOpenFilePicker(string title, string[] fileTypeFilter);
    Task<StorageFolder> ShowFolderPicker(string title);
    /// <summary>
    /// fileTypeFilter holds the allowed extensions for the saved file, and filterDescription labels
    /// them in the picker.
    /// </summary>
    Task<StorageFile> ShowSaveFilePicker(string title, string suggestedFileName, string filterDescription,
                                                                    string[] fileTypeFilter);
}
