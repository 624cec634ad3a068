/*
 * A camera added through ONVIF: besides its stream address it keeps the device service address,
 * the credentials and what its PTZ supports, so the PTZ controls can connect to it again.
 */
namespace Elravik.IPCameraViewer.UI.Models
{
    public class OnvifCamera : IPCamera
    {
        public string Address { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public bool HasPanTilt { get; set; }

        public bool HasZoom { get; set; }

        public bool HasPresets { get; set; }
    }
}
