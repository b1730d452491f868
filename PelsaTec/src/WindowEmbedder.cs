using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PelsaTec
{
    /// <summary>
    /// Finds a window by its title and keeps it docked at the right edge of the app window.
    /// The windows looked at are the program's own open forms.
    /// </summary>
    public static class WindowEmbedder
    {
        public static IEnumerable<string> ListWindowTitles()
        {
            return Application.OpenForms.Cast<Form>()
                .Where(f => f.Visible && !string.IsNullOrEmpty(f.Text))
                .Select(f => f.Text)
                .ToList();
        }

        /// <summary>
        /// Places the window beside appWindow and follows its moves and resizes. The two handlers
        /// returned are subscribed to appWindow.LocationChanged and Resize; unsubscribe them to undock.
        /// </summary>
        public static void DockExternalWindowBeside(Form appWindow, string windowName,
            out EventHandler DockTogetherButNoLongerAttached, out EventHandler DockTogetherButNoLongerSized)
        {
            Form window = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != appWindow && f.Text == windowName);
            DockTogetherButNoLongerAttached = null;
            DockTogetherButNoLongerSized = null;
            if (window == null)
                return;

            EventHandler dock = (s, e) =>
            {
                if (window.IsDisposed || appWindow.WindowState == FormWindowState.Minimized)
                    return;
                window.WindowState = FormWindowState.Normal;
                window.Location = new Point(appWindow.Right, appWindow.Top);
                window.Height = appWindow.Height;
            };
            dock(appWindow, EventArgs.Empty);
            window.BringToFront();
            appWindow.LocationChanged += dock;
            appWindow.Resize += dock;
            DockTogetherButNoLongerAttached = dock;
            DockTogetherButNoLongerSized = dock;
        }
    }
}
