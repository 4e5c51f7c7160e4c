// The bridge's trace log, written to by Wrapper.WrapperMethodCall when a plug-in call fails.
namespace TopconToCivil3DIEPlugin
{
    public static class Trace
    {
        /// <summary>
        /// Writes the message as one line through System.Diagnostics.Trace, so that the caller's
        /// trace listeners receive it.
        /// </summary>
        public static void Message(string message)
        {
            System.Diagnostics.Trace.WriteLine(message);
        }
    }
}
