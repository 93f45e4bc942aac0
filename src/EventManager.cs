using System;
using Obtedex.EncoreBasic.Infrastructure.DataContainers;


namespace Obtedex.EncoreBasic.Infrastructure.Utilities 
{
    /// <summary>
    /// Static hub that lets screens and presenters notify each other without holding references.
    /// Subscribers stay attached for the life of the process unless they unsubscribe, so a form
    /// that subscribes and never detaches is kept alive by these events.
    /// </summary>
    public static class EventManager
    {

        #region Event definitions
        /// <summary>
        /// Each event has a matching Raise method below. Raising with no subscribers does nothing,
        /// so a notification sent before the receiving screen has subscribed is lost.
        /// </summary>
        public static event EventHandler<DisplayPatientEventArgs> DisplayPatientRequested;
        public static event EventHandler<EventArgs> PatientListRequested;
        public static event EventHandler<DisplayPatientEventArgs> PatientCallOutDataChanged;
        public static event EventHandler<DisplayPatientEventArgs> PatientDataChanged;
        public static event EventHandler<EventArgs> PatientDemographicsUpdated;
        public static event EventHandler<EventArgs> PatientDeleted;
        public static event EventHandler<UpdateSplashEventArgs> UpdateSplashRequested;
        public static event EventHandler<EventArgs> RefreshPatientList;
        public static event EventHandler<InfoMessageEventArgs> DisplayInfoMessage;
        public static event EventHandler<InfoMessageEventArgs> DisplayCompanySettingsInfoMessage;
        public static event EventHandler<EventArgs> ShowHelp;
        public static event EventHandler<EventArgs> PhysicianListRequested;
        public static event EventHandler<CompanySettingsEventArgs> CompanySettingsRequested;
        public static event EventHandler<CompanySettingsEventArgs> CompanySettingsChanged;
        public static event EventHandler<ListViewEventArgs> ListViewUpdateRequested;
        public static event EventHandler<StuckInAutoIQEventArgs> DisplayStuckInAutoIQMessage;

        /// <summary>
        /// Tells listeners whether to show or hide the StuckInAutoIQ message. The flag is passed
        /// through unchanged, so false is a real instruction to hide, not a no-op.
        /// </summary>
        public static void RaiseDisplayStuckInAutoIQ(object sender, bool displayMessage)
        {
            // The null check and the call read the field twice. If the last subscriber detaches
            // from another thread in between, the call throws, so raise these events only on the
            // UI thread.
            if (DisplayStuckInAutoIQMessage != null)
            {
                // The event args are built only when someone is listening, so an unobserved raise
                // costs nothing.
                var e = new StuckInAutoIQEventArgs()
                {
                    ShowStuckInAutoIQMessage = displayMessage,
                };
                DisplayStuckInAutoIQMessage(sender, e);
            }
        }
        #endregion

        #region Raise methods

        /// <summary>
        /// Raised when the physician list is requested.
        /// </summary>
        /// <param name="sender"></param>
        public static void RaiseDisplayPhysicianListRequested(object sender)
        {
            // Each raise sends a fresh EventArgs, so handlers cannot pass data back through it.
            if (PhysicianListRequested != null)
                PhysicianListRequested(sender, new EventArgs());
        }

        /// <summary>
        /// Raised when the company settings are requested.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void RaiseCompanySettingsRequested(object sender, CompanySettingsEventArgs e)
        {
            // The same args instance goes to every subscriber in order. A change one handler makes
            // to it is seen by the handlers after it.
            if (CompanySettingsRequested != null)
                CompanySettingsRequested(sender, e);
        }

        /// <summary>
        /// Raised when the company settings have changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void RaiseCompanySettingsChanged(object sender, CompanySettingsEventArgs e)
        {
            if (CompanySettingsChanged != null)
                CompanySettingsChanged(sender, e);
        }

        /// <summary>
        /// Raised when the user selects a patient from the patient repository.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void RaiseDisplayPatientRequested(object sender, DisplayPatientEventArgs e)
        {
            // Handlers run synchronously on the caller's thread. An exception in one handler
            // reaches the caller and stops the later handlers.
            if (DisplayPatientRequested != null)
                DisplayPatientRequested(sender, e);
        }

        /// <summary>
        /// Raised when the call-out data of a patient has changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void RaisePatientCallOutDataChanged(object sender, DisplayPatientEventArgs e)
        {
            if (PatientCallOutDataChanged != null)
                PatientCallOutDataChanged(sender, e);
        }

        /// <summary>
        /// Raised when the patient list is requested.
        /// </summary>
        /// <param name="sender"></param>
        public static void RaisePatientListRequested(object sender)
        {
            if (PatientListRequested != null)
                PatientListRequested(sender, new EventArgs());
        }

        /// <summary>
        /// Raised when the demographics of a patient have been updated.
        /// </summary>
        /// <param name="sender"></param>
        public static void RaisePatientDemographicsUpdated(object sender)
        {
            if (PatientDemographicsUpdated != null)
                PatientDemographicsUpdated(sender, new EventArgs());
        }

        /// <summary>
        /// Raised when a patient is deleted from the patient repository.
        /// </summary>
        /// <param name="sender"></param>
        public static void RaisePatientDeleted(object sender)
        {
            if (PatientDeleted != null)
                PatientDeleted(sender, new EventArgs());
        }

        /// <summary>
        /// Raised when a patient data has changed in the UI and needs to make it to the cache.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void RaisePatientDataChanged(object sender, DisplayPatientEventArgs e)
        {
            // This is the route by which edits made in the UI get back into the cache. Without a
            // subscriber, edited patient data stays only in the UI.
            if (PatientDataChanged != null)
                PatientDataChanged(sender, e);
        }

        /// <summary>
        /// This event is used by several Presenters to raise the UpdateSplash event to the shell
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void RaiseUpdateSplash(object sender, UpdateSplashEventArgs e)
        {
            if (UpdateSplashRequested != null)
                UpdateSplashRequested(sender, e);
        }

        /// <summary>
        /// This event is used by several Presenters to raise the RefreshPatientList event to the shell
        /// </summary>
        /// <param name="sender"></param>
        public static void RaiseRefreshPatientList(object sender)
        {
            if (RefreshPatientList != null)
                RefreshPatientList(sender, new EventArgs());
        }

        /// <summary>
        /// Raised when an information message needs to be displayed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void RaiseDisplayInfoMessage(object sender, InfoMessageEventArgs e)
        {
            // Shares InfoMessageEventArgs with the company settings variant. Only the event raised
            // decides where the message is shown.
            if (DisplayInfoMessage != null)
                DisplayInfoMessage(sender, e);
        }

        /// <summary>
        /// Raised when an information message needs to be displayed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void RaiseDisplayCompanySettingsInfoMessage(object sender, InfoMessageEventArgs e)
        {
            if (DisplayCompanySettingsInfoMessage != null)
                DisplayCompanySettingsInfoMessage(sender, e);
        }

        /// <summary>
        /// Raised when user click help button
        /// </summary>
        /// <param name="sender"></param>
        public static void RaiseShowHelp(object sender)
        {
            if (ShowHelp != null)
                ShowHelp(sender, new EventArgs());
        }

        /// <summary>
        /// Raised when a ListView is refreshed so that the shell can reapply the sorting.
        /// </summary>
        /// <param name="sender"></param>
        public static void RaiseListViewUpdateRequested(object sender, ListViewEventArgs e)
        {
            // Passes the args on so that the shell can reapply sorting after a list view
            // refreshes.
            if (ListViewUpdateRequested != null)
                ListViewUpdateRequested(sender, e);
        }
        #endregion
    }

    #region Event Argument classes

    
    /// <summary>
    /// This class is used to contain event data for messages that need to be displayed.
    /// </summary>
    public class InfoMessageEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public InfoMessageEventArgs(InfoMessageData infoMessageData)
        {
            // The message data is set only here; the private setter keeps it fixed for every
            // handler.
            InfoMessage = infoMessageData;            
        }

        public InfoMessageData InfoMessage { get; private set; }
    }
    #endregion
}
