/*
 * A camera added by its RTSP address.
 */
using Elravik.IPCameraViewer.UI.Interfaces;

namespace Elravik.IPCameraViewer.UI.Models
{
    public class IPCamera : IIPCamera
    {
        public string Name { get; set; }

        public string Url { get; set; }
    }
}
