/*
 * Tests full-screen window detection by showing a borderless window that covers the primary
 * screen. One test runs the program's own assembly under mono and checks its printed output; the
 * other calls IsFullScreenWindow directly with titles and bounds that should not count.
 */
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ScreenDetection;
using Xunit;

namespace ConsoleApplication1.Tests
{
    // one class, so the tests never share the screen at once
    public class FullScreenTests
    {
        static Form ShowWindow(string title, Rectangle bounds)
        {
            Form form = new Form { Text = title, FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Bounds = bounds };
            form.Show();
            // Pumps pending window messages so the form is shown at its bounds before detection
            // runs.
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void ProgramFindsFullScreenConsoleWindow()
        {
            using (ShowWindow("Console test", Screen.PrimaryScreen.Bounds))
            {
                // Output is redirected so it can be read, which requires UseShellExecute to be
                // false.
                ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + typeof(FullScreen).Assembly.Location + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
                using (Process program = Process.Start(start))
                {
                    // Reading all output before WaitForExit keeps the child from blocking on a
                    // full pipe.
                    string output = program.StandardOutput.ReadToEnd();
                    program.WaitForExit();
                    Assert.Contains("FullScreen == True", output);
                    Assert.Contains("finished", output);
                }
            }
        }

        [Fact]
        public void OnlyFullScreenWindowWithMatchingTitleCounts()
        {
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            using (Form form = ShowWindow("Console test", screen))
            {
                Assert.False(FullScreen.IsFullScreenWindow(null));
                Assert.False(FullScreen.IsFullScreenWindow(""));
                Assert.False(FullScreen.IsFullScreenWindow("^terminal"));

                // Shrinks the window by 50 pixels on each side, e.g. 1920x1080 becomes 1820x980 at
                // (50,50), so it no longer covers the screen.
                form.Bounds = new Rectangle(50, 50, screen.Width - 100, screen.Height - 100);
                Application.DoEvents();
                Assert.False(FullScreen.IsFullScreenWindow("^console"));
            }
        }
    }
}
