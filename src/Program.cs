using System;
using ScreenDetection;

namespace ConsoleApplication1
{
    class Program
    {
        static void Main()
        {
            // The pattern is case-insensitive and anchored, so any title starting with "Console"
            // matches.
            bool isFullScreen = FullScreen.IsFullScreenWindow("^console"); //specify window title pattern and store result in bool
            Console.WriteLine($"FullScreen == {isFullScreen}");
            Console.WriteLine("finished");
        }
    }
}
