using System;
using System.IO;
using Xunit;

// The tests swap the console and share GlobalLog's static logger: none runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KSP.Logging.Tests
{
    /// <summary>
    /// Runs an action with Console.Out and Console.Error swapped, and gives the lines the
    /// UnityEngine stand-in wrote to each.
    /// </summary>
    internal static class ConsoleCapture
    {
        public static (string[] Out, string[] Error) Run(Action action)
        {
            TextWriter oldOut = Console.Out;
            TextWriter oldError = Console.Error;
            StringWriter output = new StringWriter();
            StringWriter error = new StringWriter();

            Console.SetOut(output);
            Console.SetError(error);
            try
            {
                action();
            }
            finally
            {
                // Restored even when the action throws, so a failing test leaves the real console
                // to the tests after it.
                Console.SetOut(oldOut);
                Console.SetError(oldError);
            }

            return (Lines(output), Lines(error));
        }

        private static string[] Lines(StringWriter writer)
        {
            // RemoveEmptyEntries drops the empty piece after the last newline, and with it any
            // message that was an empty line.
            return writer.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
