/*
 * A saved camera: its name and stream address. The camera list is stored as JSON through this
 * interface, so each concrete type is named here and written with a "$type" tag; without it only
 * Name and Url would be saved and the list could not be read back.
 */
using System.Text.Json.Serialization;
using Elravik.IPCameraViewer.UI.Models;

namespace Elravik.IPCameraViewer.UI.Interfaces
{
    [JsonPolymorphic]
    [JsonDerivedType(typeof(IPCamera), "ip")]
    [JsonDerivedType(typeof(OnvifCamera), "onvif")]
    public interface IIPCamera
    {
        string Name { get; set; }

        string Url { get; set; }
    }
}
