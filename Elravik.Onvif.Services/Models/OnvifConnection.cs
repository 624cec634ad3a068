/*
 * Bundles a connected camera with the device information and profiles read when it was opened. It
 * also exposes the camera's name, location and PTZ support as read-only properties. The details
 * and profiles are a snapshot taken by Connect and are never refreshed, and only this assembly can
 * create the object.
 */
namespace Elravik.Onvif.Services.Models
{
    using System;
    using System.Collections.Generic;
    using Elravik.Onvif.Device;
    using Elravik.Onvif.Media;

    /// <summary>
    /// Live connection to an ONVIF camera with its device information and media profiles.
    /// Disposing the connection disposes the camera.
    /// </summary>
    public sealed class OnvifConnection : IDisposable
    {
        internal OnvifConnection(OnvifCamera camera, DeviceInformation deviceInformation, IReadOnlyList<MediaProfile> profiles)
        {
            this.Camera = camera;
            this.DeviceInformation = deviceInformation;
            this.Profiles = profiles;
        }

        public OnvifCamera Camera { get; }

        public DeviceInformation DeviceInformation { get; }

        public IReadOnlyList<MediaProfile> Profiles { get; }

        public string? OnvifName => this.Camera.OnvifName;

        public string? OnvifLocation => this.Camera.OnvifLocation;

        /// <summary>
        /// HasPtz checks for a PTZ service, while the three flags below check the reported
        /// capabilities, so the two can disagree.
        /// </summary>
        public bool HasPtz => this.Camera.Ptz is not null;

        /// <summary>
        /// Each flag is false when the camera reports no PTZ capabilities, so a missing capability
        /// set reads the same as unsupported.
        /// </summary>
        public bool HasPanTilt => this.Camera.PtzCapabilities?.SupportsContinuousPanTilt ?? false;

        public bool HasZoom => this.Camera.PtzCapabilities?.SupportsContinuousZoom ?? false;

        public bool HasPresets => this.Camera.PtzCapabilities?.SupportsPresets ?? false;

        public void Dispose() => this.Camera.Dispose();
    }
}
