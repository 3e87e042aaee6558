using System;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ScreenDetection
{
    /// <summary>
    /// Field order must match the Win32 RECT layout, because GetWindowRect fills this struct
    /// through its out parameter.
    /// </summary>
    public struct RECT
    {
        public int Left;        // x position of upper-left corner
        public int Top;         // y position of upper-left corner
        public int Right;       // x position of lower-right corner
        public int Bottom;      // y position of lower-right corner
    }

    public class FullScreen 
    {
        static IntPtr desktopHandle; //window handle for desktop
        static IntPtr shellHandle; //window handle for the shell

        #region dll import definitions
        //get the foreground window to test whether it is a fullscreen app
        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = false)]
        private static extern IntPtr GetForegroundWindow();

        //get the desktop window so its not mistaken for a fullscreen app
        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = false)]
        private static extern IntPtr GetDesktopWindow();

        //get the shell window so its not mistaken for a fullscreen app
        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = false)]
        private static extern IntPtr GetShellWindow();

        //get the window rect so we can compare it with the screen rect to see if the window is maximised
        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = false)]
        private static extern int GetWindowRect(IntPtr hWnd, out RECT rc);

        //get the window title so we can compare it with our full screen query
        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = false)]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder text, int count);
        #endregion dll import definitions

        /// <summary>
        /// returns whether the active window is in full screen mode and its title
        /// matches [fullScreenWindowTitle] as a case-insensitive regex.
        /// if [fullScreenWindowTitle] is null or empty the result is false
        /// </summary>
        /// <param name="fullScreenWindowTitle"></param>
        /// <returns></returns>
        public static bool IsFullScreenWindow(string fullScreenWindowTitle)
        {
            //initialise the handle of the desktop window and the shell window
            desktopHandle = GetDesktopWindow();
            // Both handles are fetched again on every call, so the static fields always hold this
            // call's values.
            shellHandle = GetShellWindow();

            //set false by default
            bool result = false;

            //store the handle of the active window
            IntPtr activeWindowHandle = GetForegroundWindow();
            
            //default text is always blank
            string text = "";

            // GetForegroundWindow returns zero when no window has focus, for example while
            // activation is changing.
            if (!activeWindowHandle.Equals(IntPtr.Zero))//ensure that theres an active window
            {
                // The desktop and shell windows cover the whole screen and would otherwise pass
                // the size test.
                if (!activeWindowHandle.Equals(desktopHandle) && !(activeWindowHandle.Equals(shellHandle)))
                {
                    //code to get the window title to compare with the query string
                    StringBuilder sbTitle = new StringBuilder(256);
                    // A return of 0 means no title or a failed call, and text then stays "".
                    // Titles longer than 255 characters are cut off.
                    if (GetWindowText(activeWindowHandle, sbTitle, 256) > 0)
                    {
                        text = sbTitle.ToString();

                        Console.WriteLine(text);
                        Console.WriteLine("");
                        Console.WriteLine("verify with : "+ fullScreenWindowTitle);
                        Console.WriteLine("");
                        
                    }

                    // Usage; regex match (true/false) 
                    var Matched = Regex.Match(text, fullScreenWindowTitle ?? "", RegexOptions.IgnoreCase);

                    Console.WriteLine(Matched.Success);

                    //second test to see if it's a queried window
                    if (!string.IsNullOrEmpty(fullScreenWindowTitle) && Matched.Success)
                    {
                        //get the rectangle of the window
                        RECT appBounds;
                        GetWindowRect(activeWindowHandle, out appBounds);
                        //get the screen onto which the window is sitting
                        Rectangle screenBounds = Screen.FromHandle(activeWindowHandle).Bounds;
                        //check whether the size of the window matches the screen
                        if ((appBounds.Bottom - appBounds.Top) == screenBounds.Height && (appBounds.Right - appBounds.Left) == screenBounds.Width)
                        {
                            // Only width and height are compared. Right and Bottom are exclusive,
                            // so a (0,0,1920,1080) window gives 1920x1080 and matches a 1920x1080
                            // screen.
                            result = true;
                        }
                    }
                }
            }
            // This is false unless every check above passed.
            return result;
        }

    }
}
