/*
 * ShowAsync displays a splash screen built from the options and returns a session. The caller
 * closes that session with CloseAsync and must dispose it.
 */
using Elravik.WinUI.Models;

namespace Elravik.WinUI.Interfaces.Services;

public interface ISplashScreenService
{
    Task<ISplashScreenSession> ShowAsync(SplashScreenOptions options);
}

public interface ISplashScreenSession : IDisposable
{
    Task CloseAsync();
}
