using System;
using System.Diagnostics;

namespace PelsaTec.Helpers
{
    public class MyMethods
    {

        /// <summary>
        /// Clamp a given value if less than the min (error value) or greater than max
        /// </summary>
        /// <returns>Int</returns>
        public static int Clamp(int value, int min, int max)
        {
            // If min is greater than max, the result is min.
            return value < min ? min : value > max ? max : value;
        }

        public static void LaunchWebpage(string url)
        {
            try
            {
                // UseShellExecute makes Windows open the address with its default handler. Any
                // failure is swallowed, so the caller never learns that nothing opened.
                Process.Start(new ProcessStartInfo { FileName = url, UseShellExecute = true });
            }
            catch (Exception)
            {

            }
        }

    }
}
