/*
 * Declares the camera workflow: search for cameras, connect to one with credentials, then request
 * an RTSP address for one of that connection's profile tokens.
 */
namespace Elravik.Onvif.Services.Interfaces
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Elravik.Onvif.Services.Models;

    public interface IOnvifService
    {
        Task<List<CameraDevice>> Search();

        Task<OnvifConnection> Connect(string address, string username, string password);

        Task<Uri> GetRtspUri(OnvifConnection connection, string profileToken, CancellationToken cancellationToken = default);
    }
}
