using CommunityToolkit.WinUI.UI.Controls;
using Elravik.AddrBKMgr.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Windows.System;

namespace Elravik.AddrBKMgr.Views
{
    /// <summary>
    ///  View to show the Address Book.
    /// </summary>
    public sealed partial class AddressBookView : Elravik.WinUI.Controls.View
    {
        /// <summary>
        ///  View model for the current AddressBookView.
        /// </summary>
        public AddressBookViewModel ViewModel => (AddressBookViewModel)DataContext;

        /// <summary>
        ///  Create a new instance of the <see cref="AddressBookView"/>.
        /// </summary>
        public AddressBookView()
        {
            // ViewModel is cast from DataContext, which is only assigned after this call;
            // GetService returns null when AddressBookViewModel is unregistered, leaving ViewModel
            // null for every x:Bind.
            InitializeComponent();

            // Get view model from injected services
            this.DataContext = Elravik.Ioc.Services.IocService.Services.GetService<AddressBookViewModel>();
        }
    }
}
