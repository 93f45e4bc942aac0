using System;

namespace Obtedex.EncoreBasic.Infrastructure.Utilities
{
    /// <summary>
    /// This is the event class that is used to ask the shell to reapply the sorting of a refreshed ListView.
    /// </summary>
    public class ListViewEventArgs : EventArgs
    {
    }
}
