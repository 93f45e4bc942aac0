using System;

namespace Obtedex.EncoreBasic.Infrastructure.Utilities
{
    /// <summary>
    /// This is the event argument class that is used to send information to the UpdateSplash method.
    /// </summary>
    public class UpdateSplashEventArgs : EventArgs
    {
        public UpdateSplashEventArgs()
            : base()
        {
        }

        /// <summary>
        /// Sets both shell state flags at once. The parameterless constructor leaves both false.
        /// </summary>
        public UpdateSplashEventArgs(Boolean shellLoading, Boolean shellStarted)
            : base()
        {
            ShellLoading = shellLoading;
            ShellStarted = shellStarted;            
        }

        public bool ShellLoading { get; set; }
        public bool ShellStarted { get; set; }
    }    
}
