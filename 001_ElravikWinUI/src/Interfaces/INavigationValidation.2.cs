using System.Threading.Tasks;

namespace Elravik.WinUI.Interfaces
{
    /// <summary>
    /// Lets navigation await a check before leaving a page.
    /// </summary>
    public interface INavigationValidation
    {
        Task OnCanCancel();
    }
}
