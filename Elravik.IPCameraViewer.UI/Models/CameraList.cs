/*
 * Container for the saved cameras, stored and loaded as the "CameraList" app setting.
 */
using System.Collections.Generic;
using Elravik.IPCameraViewer.UI.Interfaces;

namespace Elravik.IPCameraViewer.UI.Models
{
    public class CameraList
    {
        public List<IIPCamera> Cameras { get; set; } = new List<IIPCamera>();
    }
}
