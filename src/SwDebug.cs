using System;

namespace VelvoBex
{
    /// <summary>
    /// Holds the category flags that select which debug log output is enabled.
    /// </summary>
    internal class SwDebug
    {
        public SwDebug()
        {
        }

        /// <summary>
        /// Bit flags that can be combined; values 0x80 and 0x100 are unused.
        /// </summary>
        [Flags]
        public enum LogCategories
        {
            None = 0,
            General = 0x00000001,
            LoggingError = 0x00000002,                              // Unable to save log file
            CommandDecodeError = 0x00000004,
            ServerIOError = 0x00000008,
            ServerRx = 0x00000010,                                  // prints messages (commands) from server
            ServerTx = 0x00000020,                                  // prints messages (commands) to server
            ServerInfo = 0x00000040,
            Info = 0x00000200,
            LoggingMaintenance = 0x00000400,                        // Prints logging info upon complete of daily maintenance.
            InitialisationError = 0x00000800,
            /// <summary>
            /// Covers the low 16 bits, including unused ones.
            /// </summary>
            All = 0x0000FFFF,
            /// <summary>
            /// Every category except LoggingError.
            /// </summary>
            AllButLogging = All & ~LoggingError
        };
    }
}
