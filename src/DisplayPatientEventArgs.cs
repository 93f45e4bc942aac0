using System;

namespace Obtedex.EncoreBasic.Infrastructure.Utilities
{
    /// <summary>
    /// This is the event class that is used to notify that a patient is to be displayed or that its data has changed.
    /// </summary>
    public class DisplayPatientEventArgs : EventArgs
    {
    }
}
