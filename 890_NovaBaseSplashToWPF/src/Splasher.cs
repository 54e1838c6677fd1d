using System;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace Nova.Base.SplashToWPF
{
    /// <summary>
    /// Shows one wait window (e.g. WaitWindow) on its own UI thread while a long job runs on the
    /// caller's thread, shows the job's progress text in it (Status) and closes it (Close).
    /// </summary>
    public static class Splasher
    {
        private static readonly object _lock = new object();
        private static Window _splash;
        private static string _status = string.Empty;

        /// <summary>
        /// The text the wait window shows; set while the window is open or before it opens.
        /// </summary>
        public static string Status
        {
            get { return _status; }
            set
            {
                _status = value ?? string.Empty;
                Window splash;
                lock (_lock)
                {
                    splash = _splash;
                }
                var wait = splash as WaitWindow;
                if (wait != null)
                {
                    wait.Dispatcher.BeginInvoke(new Action(() => wait.Status = _status));
                }
            }
        }

        /// <summary>
        /// Opens a window of the given type (a Window with a parameterless constructor), closing
        /// any wait window still open. topmost keeps it above other windows; owner (a Window)
        /// is the window it is centred on.
        /// </summary>
        public static void Show(Type windowType, bool topmost = true, object owner = null)
        {
            Close();
            Rect? ownerBounds = GetBounds(owner as Window);
            var shown = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                try
                {
                    var window = (Window)Activator.CreateInstance(windowType);
                    window.Topmost = topmost;
                    if (ownerBounds.HasValue)
                    {
                        window.WindowStartupLocation = WindowStartupLocation.Manual;
                        window.Loaded += (s, e) =>
                        {
                            window.Left = ownerBounds.Value.Left + (ownerBounds.Value.Width - window.ActualWidth) / 2;
                            window.Top = ownerBounds.Value.Top + (ownerBounds.Value.Height - window.ActualHeight) / 2;
                        };
                    }
                    else
                    {
                        window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    }
                    var wait = window as WaitWindow;
                    if (wait != null)
                    {
                        wait.Status = _status;
                    }
                    window.Closed += (s, e) => window.Dispatcher.InvokeShutdown();
                    lock (_lock)
                    {
                        _splash = window;
                    }
                    window.Show();
                }
                finally
                {
                    shown.Set();
                }
                Dispatcher.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            shown.WaitOne();
        }

        /// <summary>
        /// Closes the wait window, if one is open.
        /// </summary>
        public static void Close()
        {
            Window splash;
            lock (_lock)
            {
                splash = _splash;
                _splash = null;
            }
            if (splash != null)
            {
                splash.Dispatcher.BeginInvoke(new Action(splash.Close));
            }
        }

        private static Rect? GetBounds(Window owner)
        {
            if (owner == null)
            {
                return null;
            }
            return owner.Dispatcher.Invoke(new Func<Rect>(() => new Rect(owner.Left, owner.Top, owner.ActualWidth, owner.ActualHeight)));
        }
    }
}
