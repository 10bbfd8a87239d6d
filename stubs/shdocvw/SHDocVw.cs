// Stands in for the Internet Explorer browser interop (Interop.SHDocVw.dll), which Mono does not have:
// only the IWebBrowser2 members HookCS (001) uses. A browser is any object that implements it.
namespace SHDocVw
{
    public interface IWebBrowser2
    {
        int HWND { get; }
        object Document { get; }
    }
}
