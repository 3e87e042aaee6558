using System;
using ScreenDetection;

namespace ConsoleApplication1
{
    class Program
    {
        static void Main()
        {
            FullScreen fullScreen= new FullScreen(); //initialize FullScreen class
            bool FullScreen = ScreenDetection.FullScreen.IsFullScreenWindow("^console"); //specify window title pattern and store result in bool
            Console.WriteLine($"FullScreen == {FullScreen}");
            Console.WriteLine("finished");
        }
    }
}
