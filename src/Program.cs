using System;

namespace PrileDex.TransmutePro
{
    /// <summary>
    /// The program's start.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            return 0;
        }
    }
}
