// Stand-in for the Xbox 360 runtime's Thread.SetProcessorAffinity, which picks the hardware
// thread a thread runs on. The desktop runtime has no such method; this extension does nothing
// and leaves the choice to the operating system. This is not the Xbox runtime's code.

namespace System.Threading
{
    /// <summary>
    /// Xbox 360 thread methods missing from the desktop runtime.
    /// </summary>
    public static class XboxThreadExtensions
    {
        /// <summary>
        /// Would bind the thread to the given Xbox hardware threads. Does nothing.
        /// </summary>
        public static void SetProcessorAffinity(this Thread thread, params int[] hardwareThreads)
        {
        }
    }
}
