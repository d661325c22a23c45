using System.Threading;
using System.Windows.Forms;

namespace NormeRen
{
    /// <summary>
    /// Application-wide setup of the viewer, run before the main window is created.
    /// </summary>
    public static class RuntimeSetup
    {
        public static void Initialize()
        {
            // An exception in a window event shows its message after the same error text the
            // command line prints, and the window stays open.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += ShowException;
        }

        private static void ShowException(object ASender, ThreadExceptionEventArgs AArgs)
        {
            MessageBox.Show(StringResources.Get(4332) + AArgs.Exception.Message);
        }
    }
}
