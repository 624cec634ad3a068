/*
 * Shows the system open-file, save-file and folder pickers as dialogs owned by the app's startup
 * window, each starting on the desktop. Each method builds a picker, binds it to the startup
 * window's native handle, awaits the user's choice and returns it. Any failure is logged and then
 * rethrown to the caller.
 */
using System;
using System.Threading.Tasks;

using Microsoft.Extensions.Logging;

using Windows.Storage.Pickers;

using WinRT.Interop;

using Elravik.WinUI.Interfaces.Services;

namespace Elravik.WinUI.Services;

public class PickersService(ILogger<PickersService> loggingService, IApplicationService applicationService) : IPickersService
{
    public async Task<Windows.Storage.StorageFile> ShowOpenFilePicker(string title, string[] fileTypeFilter)
    {
        try
        {
            FileOpenPicker openPicker = new()
            {
                ViewMode = PickerViewMode.Thumbnail,
                SuggestedStartLocation = PickerLocationId.Desktop
            };
            // Extensions are added in the order given, for example ".txt" then ".csv", and only
            // files matching them are offered.
            foreach (string filter in fileTypeFilter)
            {
                openPicker.FileTypeFilter.Add(filter);
            }

            // In a WinUI 3 desktop app a picker has no window of its own, so it must be given the
            // startup window's handle through InitializeWithWindow before the pick call, or it
            // cannot be shown.
            nint windowHandle = WindowNative.GetWindowHandle(applicationService.StartupWindow);
            InitializeWithWindow.Initialize(openPicker, windowHandle);

            // Gives null when the user cancels, so callers must check the result rather than
            // expect an exception.
            return await openPicker.PickSingleFileAsync();
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "PickersService:ShowFilePicker Error");
            // A bare throw keeps the original stack trace, so the caller sees the same exception
            // that was just logged.
            throw;
        }
    }

    public async Task<Windows.Storage.StorageFolder> ShowFolderPicker(string title)
    {
        try
        {
            FolderPicker folderPicker = new()
            {
                SuggestedStartLocation = PickerLocationId.Desktop
            };

            nint windowHandle = WindowNative.GetWindowHandle(applicationService.StartupWindow);
            InitializeWithWindow.Initialize(folderPicker, windowHandle);

            // Gives null on cancel, as the open picker does.
            return await folderPicker.PickSingleFolderAsync();
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "PickersService:ShowFolderPicker Error");
            throw;
        }
    }

    public async Task<Windows.Storage.StorageFile> ShowSaveFilePicker(string title, string suggestedFileName, string filterDescription, string[] fileTypeFilter)
    {
        try
        {
            // FileTypeChoices pairs one description with its extension list, for example "Text"
            // with [".txt"], so the saved file takes one of those extensions.
            FileSavePicker savePicker = new()
            {
                SuggestedStartLocation = PickerLocationId.Desktop,
                SuggestedFileName = suggestedFileName,
                FileTypeChoices =
                {
                    { filterDescription, fileTypeFilter }
                }
            };

            nint windowHandle = WindowNative.GetWindowHandle(applicationService.StartupWindow);
            InitializeWithWindow.Initialize(savePicker, windowHandle);

            return await savePicker.PickSaveFileAsync();
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "PickersService:ShowSaveFilePicker Error");
            throw;
        }
    }
}
