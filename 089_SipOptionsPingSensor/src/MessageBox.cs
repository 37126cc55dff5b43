using System;

namespace SipOptionsPingSensor
{
    /// <summary>
    /// Help box of the sensor, shown on the console: the caption, then the text.
    /// </summary>
    static class MessageBox
    {
        public static void ShowBox(string text, string caption)
        {
            Console.WriteLine(caption);
            Console.WriteLine();
            Console.WriteLine(text);
        }
    }
}
