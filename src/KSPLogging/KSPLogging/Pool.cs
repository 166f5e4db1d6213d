using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

namespace KSP.Logging
{
    /// <summary>
    /// Keeps used StringBuilders so that log calls, from any thread, can reuse them.
    /// </summary>
    internal static class Pool
    {
        /// <summary>
        /// Shared by all threads, so it is only touched under its own lock.
        /// </summary>
        private static readonly Stack<StringBuilder> stringBuilders = new Stack<StringBuilder>();

        /// <summary>
        /// Hands out a recycled StringBuilder when one is kept, else a new one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder CreateStringBuilder()
        {
            lock (stringBuilders)
            {
                if (stringBuilders.Count > 0)
                    return stringBuilders.Pop();
            }

            return new StringBuilder();
        }

        /// <summary>
        /// Empties the given StringBuilder and keeps it for the next call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Recycle(StringBuilder stringBuilder)
        {
            // Emptied so the next caller starts blank. Recycle a builder once and drop it: pushed
            // twice, it goes to two callers.
            stringBuilder.Length = 0;

            lock (stringBuilders)
            {
                stringBuilders.Push(stringBuilder);
            }
        }
    }
}
