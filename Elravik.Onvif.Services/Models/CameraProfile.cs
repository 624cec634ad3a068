/*
 * Wraps a media profile for display. Its label uses the profile name, or the token when the name
 * is blank, and adds resolution, encoding and frame rate only when both width and height are
 * known.
 */
namespace Elravik.Onvif.Services.Models
{
    using System;
    using Elravik.Onvif.Media;

    /// <summary>
    /// Friendly wrapper around an ONVIF media profile for UI consumption.
    /// </summary>
    public class CameraProfile
    {
        public CameraProfile(MediaProfile profile)
        {
            this.Profile = profile ?? throw new ArgumentNullException(nameof(profile));
        }

        public MediaProfile Profile { get; }

        public string Token => this.Profile.Token;

        public string DisplayName
        {
            get
            {
                string name = string.IsNullOrWhiteSpace(this.Profile.Name)
                    ? this.Profile.Token
                    : this.Profile.Name;

                if (this.Profile.Width.HasValue && this.Profile.Height.HasValue)
                {
                    // For example, a profile named main with width 1920, height 1080 and frame
                    // rate 25 gives "main (1920x1080 <encoding> 25 fps)". A null encoding or frame
                    // rate renders as empty text.
                    return $"{name} ({this.Profile.Width}x{this.Profile.Height} {this.Profile.VideoEncoding} {this.Profile.FrameRate} fps)";
                }

                return name;
            }
        }

        public override string ToString() => this.DisplayName;
    }
}
