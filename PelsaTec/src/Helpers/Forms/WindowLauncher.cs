/*
 * Keeps at most one instance each of the activity, signal-manager and AI windows in static fields.
 * Each launch method builds, dark-themes and shows its form when the field is null or disposed,
 * and otherwise focuses the open window. A FormClosed handler clears the field, so the next call
 * creates a fresh form.
 */
using Dark.Net;
using BriveBex.Forms.main;
using PelsaTec.Oracle.TradeLibrary.Order;
using System.Collections.ObjectModel;

namespace PelsaTec.Helpers.Forms
{
    public class WindowLauncher
    {
        static FormActivity _formActivity = null;
        public static void LaunchActivityWindow()
        {
            if (_formActivity == null || _formActivity.IsDisposed)
            {
                IDarkNet darkNet = DarkNet.Instance;
                _formActivity = new FormActivity();
                // The theme is applied before Show, so the window first appears already themed.
                darkNet.SetWindowThemeForms(_formActivity, Theme.Dark);
                _formActivity.FormClosed += (s, e) =>
                {
                    _formActivity = null;
                };
                _formActivity.Show();
            }
            else
            {
                _formActivity.Focus();
            }
        }

        static FormSignalMgr _formSignalManager = null;
        public static void LaunchSignalManagerWindow()
        {
            if (_formSignalManager == null || _formSignalManager.IsDisposed)
            {
                IDarkNet darkNet = DarkNet.Instance;
                _formSignalManager = new FormSignalMgr();
                darkNet.SetWindowThemeForms(_formSignalManager, Theme.Dark);
                _formSignalManager.FormClosed += (s, e) =>
                {
                    _formSignalManager = null;
                };
                _formSignalManager.Show();
            }
            else
            {
                _formSignalManager.Focus();
            }
        }

        static FormAi _formAi = null;
        public static void LaunchAIManagerWindow(ObservableCollection<OrderDetail> list)
        {
            if (_formAi == null || _formAi.IsDisposed)
            {
                IDarkNet darkNet = DarkNet.Instance;
                // The list is handed over only when the window is created. A later call with a
                // different list while the window is open just focuses the existing window.
                _formAi = new FormAi(list);
                darkNet.SetWindowThemeForms(_formAi, Theme.Dark);
                _formAi.FormClosed += (s, e) =>
                {
                    _formAi = null;
                };
                _formAi.Show();
            }
            else
            {
                _formAi.Focus();
            }
        }

        static FormHelp _formHelp = null;
    }
}
