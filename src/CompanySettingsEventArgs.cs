using System;

namespace Obtedex.EncoreBasic.Infrastructure.Utilities
{
    /// <summary>
    /// This is the event class that is used to request the company settings or notify that they have changed.
    /// </summary>
    public class CompanySettingsEventArgs : EventArgs
    {
    }
}
