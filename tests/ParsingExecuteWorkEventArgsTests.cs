using System;
using System.ComponentModel;
using Encore.MediaController.Common;
using EncoreLite.DataContainers;
using Obtedex.EncoreBasic.Infrastructure.Utilities;
using Xunit;

namespace Obtedex.EncoreBasic.Infrastructure.Tests
{
    public class ParsingExecuteWorkEventArgsTests
    {
        [Fact]
        public void DoWorkHandlerReadsTheParsingInputAndSetsTheResult()
        {
            var patientID = Guid.NewGuid();
            var media = new MediaDescriptor();
            var patientInfo = new DataCardPatientInfo();
            DoWorkEventHandler doWork = (sender, e) =>
            {
                var input = (ParsingExecuteWorkEventArgs)e;
                Assert.Equal(patientID, input.PatientGUID);
                Assert.Same(media, input.SelectedMedia);
                e.Result = input.PatientInfo;
                e.Cancel = input.PatientInfo == null;
            };

            var withInfo = new ParsingExecuteWorkEventArgs(patientID, media, patientInfo);
            doWork(new BackgroundWorker(), withInfo);
            Assert.Same(patientInfo, withInfo.Result);
            Assert.False(withInfo.Cancel);

            var withoutInfo = new ParsingExecuteWorkEventArgs(patientID, media);
            doWork(new BackgroundWorker(), withoutInfo);
            Assert.Null(withoutInfo.Result);
            Assert.True(withoutInfo.Cancel);
        }
    }
}
