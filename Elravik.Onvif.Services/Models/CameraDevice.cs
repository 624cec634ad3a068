/*
 * Holds one camera's discovery details, device details, PTZ capability flags and optional live
 * connection as bindable properties. Every setter except Location goes through SetField. SetField
 * stores a new value and raises PropertyChanged with that property's name, and raises nothing when
 * the value equals the current one. Search fills in only the discovery fields. IsConnected has no
 * field of its own; the Connection setter announces its changes instead.
 */
namespace Elravik.Onvif.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    public class CameraDevice : INotifyPropertyChanged
    {
        private string? displayName;
        private string? address;
        private string? firmwareVersion;
        private string? manufacturer;
        private string? model;
        private string? serialNumber;
        private string? hardware;
        private OnvifConnection? connection;
        /// <summary>
        /// It is nullable so that an unknown answer can be held alongside true and false.
        /// </summary>
        private bool? requiresAuthentication;
        private bool hasPanTilt;
        private bool hasZoom;
        private bool hasPresets;

        public string? DisplayName
        {
            get => this.displayName;
            set => this.SetField(ref this.displayName, value);
        }

        public string? Address
        {
            get => this.address;
            set => this.SetField(ref this.address, value);
        }

        public string? FirmwareVersion
        {
            get => this.firmwareVersion;
            set => this.SetField(ref this.firmwareVersion, value);
        }

        public string? Manufacturer
        {
            get => this.manufacturer;
            set => this.SetField(ref this.manufacturer, value);
        }

        public string? Model
        {
            get => this.model;
            set => this.SetField(ref this.model, value);
        }

        public string? SerialNumber
        {
            get => this.serialNumber;
            set => this.SetField(ref this.serialNumber, value);
        }

        public string? Hardware
        {
            get => this.hardware;
            set => this.SetField(ref this.hardware, value);
        }

        public OnvifConnection? Connection
        {
            get => this.connection;
            set
            {
                // IsConnected is computed from Connection, so its notice is raised only when
                // Connection really changed. Setting the same connection twice raises nothing at
                // all.
                if (this.SetField(ref this.connection, value))
                {
                    this.OnPropertyChanged(nameof(this.IsConnected));
                }
            }
        }

        public bool IsConnected => this.Connection is not null;

        /// <summary>
        /// This is a plain auto-property, so setting it raises no PropertyChanged, and a bound view
        /// keeps the value it read first.
        /// </summary>
        public string? Location { get; set; }

        public bool? RequiresAuthentication
        {
            get => this.requiresAuthentication;
            set => this.SetField(ref this.requiresAuthentication, value);
        }

        public bool HasPanTilt
        {
            get => this.hasPanTilt;
            set => this.SetField(ref this.hasPanTilt, value);
        }

        public bool HasZoom
        {
            get => this.hasZoom;
            set => this.SetField(ref this.hasZoom, value);
        }

        public bool HasPresets
        {
            get => this.hasPresets;
            set => this.SetField(ref this.hasPresets, value);
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Equality uses EqualityComparer&lt;T&gt;.Default. That compares content for the strings
        /// and bools, and reference identity for OnvifConnection, which overrides no Equals.
        /// CallerMemberName supplies the setter's property name. The returned flag lets a setter
        /// raise notices for properties that depend on this one.
        /// </summary>
        private bool SetField<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            this.OnPropertyChanged(propertyName);
            return true;
        }

        private void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            // When there are no subscribers, this does nothing. Handlers run synchronously on the
            // thread that called the setter.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
