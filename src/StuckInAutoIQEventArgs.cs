using System;

namespace Obtedex.EncoreBasic.Infrastructure.Utilities
{
    /// <summary>
    /// This is the event class that is used to notify whether the StuckInAutoIQ message should be displayed.
    /// </summary>
    public class StuckInAutoIQEventArgs : EventArgs
    {
        /// <summary>
        /// True shows the message; false hides it.
        /// </summary>
        public bool ShowStuckInAutoIQMessage { get; set; }
    }
}
