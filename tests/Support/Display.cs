using System;
using System.Diagnostics;

namespace Tests.Support
{
    /// <summary>
    /// Mono's WinForms needs an X display. Without DISPLAY the tests start their own Xvfb (the
    /// first free display, reported by -displayfd), which a small shell loop stops once the test
    /// host is gone.
    /// </summary>
    public static class Display
    {
        static readonly object locker = new object();

        public static void Ensure()
        {
            lock (locker)
            {
                if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY"))) return;
                string script = "Xvfb -displayfd 3 -nolisten tcp -screen 0 1920x1200x24 3>&1 >/dev/null 2>&1 & x=$!; "
                    + "while kill -0 " + Process.GetCurrentProcess().Id + " 2>/dev/null; do sleep 2; done; kill $x";
                Process sh = Process.Start(new ProcessStartInfo("/bin/sh", "-c \"" + script + "\"")
                    { UseShellExecute = false, RedirectStandardOutput = true });
                Environment.SetEnvironmentVariable("DISPLAY", ":" + sh.StandardOutput.ReadLine().Trim());
            }
        }
    }
}
