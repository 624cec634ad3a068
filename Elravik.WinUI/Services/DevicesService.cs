/*
 * Builds a list describing every display the Windows App SDK reports, in the order
 * DisplayArea.FindAll returns them. For each display it copies the identifier, the primary flag,
 * the work area and the outer bounds, then asks Monitor for a friendly name, a GDI device name and
 * a settings number. Any failure is logged and rethrown, so callers never receive a partial list.
 */
using Elravik.WinUI.Devices;
using Elravik.WinUI.Interfaces.Services;
using Elravik.WinUI.Models;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using Monitor = Elravik.WinUI.Devices.Monitor;

namespace Elravik.WinUI.Services;

public class DevicesService : IDevicesService
{
    private readonly ILogger<DevicesService> loggingService;

    public DevicesService(ILogger<DevicesService> loggingService)
    {
        this.loggingService = loggingService;
    }

    public List<DisplayDetails> GetAllDisplays()
    {
        var returnValue = new List<DisplayDetails>();

        try
        {
            var displays = Microsoft.UI.Windowing.DisplayArea.FindAll();

            for (int i = 0; i < displays.Count; i++)
            {
                Microsoft.UI.DisplayId displayId = displays[i].DisplayId;
                bool isPrimary = displays[i].IsPrimary;
                // Bounds holds the work area, not the full display rectangle. The integer
                // RectInt32 values are copied field by field into the double-based Rect.
                Windows.Foundation.Rect bounds = new() 
                { 
                    Height = displays[i].WorkArea.Height,
                    Width = displays[i].WorkArea.Width,
                    X = displays[i].WorkArea.X,
                    Y = displays[i].WorkArea.Y
                };
                // OuterBounds holds the whole display rectangle, so comparing it with Bounds shows
                // the space that the work area leaves out, such as a taskbar.
                Windows.Foundation.Rect outerBounds = new()
                {
                    Height = displays[i].OuterBounds.Height,
                    Width = displays[i].OuterBounds.Width,
                    X = displays[i].OuterBounds.X,
                    Y = displays[i].OuterBounds.Y,
                };
                string friendlyName = Monitor.GetMonitorNameWmi(displays[i]);
                string gdiName = Monitor.GetGDIDeviceName(displays[i]);
                int displayNumber = Monitor.GetSettingsIdentityNumber(displays[i]);

                returnValue.Add(new DisplayDetails()
                {
                    Id = displayId,
                    IsPrimary = isPrimary,
                    Bounds = bounds,
                    OuterBounds = outerBounds,
                    FriendlyName = friendlyName,
                    GDIName = gdiName,
                    DisplayNumber = displayNumber
                });
            }

            return returnValue;
        }
        catch (Exception error)
        {
            this.loggingService.LogError(error, "Devices Service: Error");
            throw;
        }
    }
}
