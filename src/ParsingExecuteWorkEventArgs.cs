using System;
using System.ComponentModel;

using Encore.MediaController.Common;
using EncoreLite.DataContainers;

namespace Obtedex.EncoreBasic.Infrastructure.Utilities
{
    /// <summary>
    /// Carries patient parsing input through a BackgroundWorker. It derives from DoWorkEventArgs so
    /// it can be handed straight to DoWork handlers.
    /// </summary>
    public class ParsingExecuteWorkEventArgs : DoWorkEventArgs
    {
        #region Constructors
        /// <summary>
        /// Constructor for external use
        /// </summary>
        /// <param name="argument"></param>
        public ParsingExecuteWorkEventArgs(object argument) : base(argument) { }

        /// <summary>
        /// Constructor for external use
        /// </summary>
        /// <param name="patientID"></param>
        /// <param name="selectedMedia"></param>
        public ParsingExecuteWorkEventArgs(Guid patientID, MediaDescriptor selectedMedia) : base(new Object())
        {
            // The typed constructors pass a placeholder object to the base, so real input must be
            // read from these properties and not from Argument.
            PatientGUID = patientID;
            SelectedMedia = selectedMedia;
        }

        /// <summary>
        /// Constructor for external use
        /// </summary>
        /// <param name="patientID"></param>
        /// <param name="selectedMedia"></param>
        /// <param name="patientInfo"></param>
        public ParsingExecuteWorkEventArgs(Guid patientID, MediaDescriptor selectedMedia, DataCardPatientInfo patientInfo)
            : base(new Object())
        {
            PatientGUID = patientID;
            SelectedMedia = selectedMedia;
            // PatientInfo is the parsed object itself, so a change through this property changes
            // that same instance.
            PatientInfo = patientInfo;
        }
        #endregion
        #region Properties

        /// <summary>
        /// GUID of a patient.  Will be the same type (GUID) as the Patient Model Key. 
        /// </summary>
        public Guid PatientGUID { get; set; }

        /// <summary>
        /// Contains the path and type of selected media.
        /// </summary>
        public MediaDescriptor SelectedMedia { get; set; }

        /// <summary>
        /// Patient Info object.  
        /// This object is a reference to the object that was parsed during the Execute.
        /// </summary>
        public DataCardPatientInfo PatientInfo { get; set; }
        #endregion
    }
}
