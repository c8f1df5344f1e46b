using System;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Configuration.Install;
using Microsoft.Win32;

namespace RMCustomDll
{
    /// <summary>
    /// Provide a wrapper class that can return the main window handle for our
    /// MSi based install project.
    /// </summary>
    public class WindowWrapper : System.Windows.Forms.IWin32Window
    {
        private IntPtr _hwnd;

        /// <summary>
        /// The handle is stored as given and returned unchanged by Handle, so a dialog shown with
        /// this wrapper is owned by that window.
        /// </summary>
        public WindowWrapper (IntPtr handle)
        {
            _hwnd = handle;
        }

        public IntPtr Handle
        {
            get { return _hwnd ; }
        }
    }
}
