// Stands in for CefSharp's Cef (the browser engine's start) and JavascriptResponse (a script call's answer).
namespace CefSharp
{
    /// <summary>
    /// The browser engine of the process. The stand-in's browsers run their scripts themselves, so
    /// starting it only records that it was started.
    /// </summary>
    public static class Cef
    {
        public static bool IsInitialized { get; private set; }

        public static bool Initialize(WinForms.CefSettings settings)
        {
            IsInitialized = true;
            return true;
        }
    }

    /// <summary>
    /// The value a script returned: a string, a number (double), a bool, or null when the script
    /// gave undefined or null or failed.
    /// </summary>
    public class JavascriptResponse
    {
        public object Result { get; internal set; }
    }
}
