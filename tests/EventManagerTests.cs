using System;
using System.Collections.Generic;
using Obtedex.EncoreBasic.Infrastructure.DataContainers;
using Obtedex.EncoreBasic.Infrastructure.Utilities;
using Xunit;

namespace Obtedex.EncoreBasic.Infrastructure.Tests
{
    public class EventManagerTests
    {
        /// <summary>
        /// Subscribes to the named event, raises it, unsubscribes, and returns the args that the one
        /// call delivered with this test as sender.
        /// </summary>
        private T Delivered<T>(string eventName, Action<object> raise) where T : EventArgs
        {
            var calls = new List<Tuple<object, T>>();
            EventHandler<T> handler = (s, e) => calls.Add(Tuple.Create(s, e));
            var hubEvent = typeof(EventManager).GetEvent(eventName);
            hubEvent.AddEventHandler(null, handler);
            try { raise(this); } finally { hubEvent.RemoveEventHandler(null, handler); }
            Assert.Single(calls);
            Assert.Same(this, calls[0].Item1);
            return calls[0].Item2;
        }

        [Fact]
        public void PatientNotificationsReachTheirSubscribers()
        {
            var args = new DisplayPatientEventArgs();
            Assert.Same(args, Delivered<DisplayPatientEventArgs>("DisplayPatientRequested", s => EventManager.RaiseDisplayPatientRequested(s, args)));
            Assert.Same(args, Delivered<DisplayPatientEventArgs>("PatientCallOutDataChanged", s => EventManager.RaisePatientCallOutDataChanged(s, args)));
            Assert.Same(args, Delivered<DisplayPatientEventArgs>("PatientDataChanged", s => EventManager.RaisePatientDataChanged(s, args)));
            Delivered<EventArgs>("PatientListRequested", EventManager.RaisePatientListRequested);
            Delivered<EventArgs>("PatientDemographicsUpdated", EventManager.RaisePatientDemographicsUpdated);
            Delivered<EventArgs>("PatientDeleted", EventManager.RaisePatientDeleted);
            Delivered<EventArgs>("RefreshPatientList", EventManager.RaiseRefreshPatientList);
        }

        [Fact]
        public void ShellNotificationsReachTheirSubscribers()
        {
            var splash = Delivered<UpdateSplashEventArgs>("UpdateSplashRequested", s => EventManager.RaiseUpdateSplash(s, new UpdateSplashEventArgs(true, false)));
            Assert.True(splash.ShellLoading);
            Assert.False(splash.ShellStarted);
            foreach (var flag in new[] { true, false })
            {
                var stuck = Delivered<StuckInAutoIQEventArgs>("DisplayStuckInAutoIQMessage", s => EventManager.RaiseDisplayStuckInAutoIQ(s, flag));
                Assert.Equal(flag, stuck.ShowStuckInAutoIQMessage);
            }
            Delivered<EventArgs>("ShowHelp", EventManager.RaiseShowHelp);
            var listView = new ListViewEventArgs();
            Assert.Same(listView, Delivered<ListViewEventArgs>("ListViewUpdateRequested", s => EventManager.RaiseListViewUpdateRequested(s, listView)));
        }

        [Fact]
        public void CompanySettingsArgsReachEverySubscriberInTurn()
        {
            var args = new CompanySettingsEventArgs();
            Assert.Same(args, Delivered<CompanySettingsEventArgs>("CompanySettingsChanged", s => EventManager.RaiseCompanySettingsChanged(s, args)));
            Delivered<EventArgs>("PhysicianListRequested", EventManager.RaiseDisplayPhysicianListRequested);

            var seen = new List<string>();
            EventHandler<CompanySettingsEventArgs> first = (s, e) => { Assert.Same(args, e); seen.Add("first"); };
            EventHandler<CompanySettingsEventArgs> second = (s, e) => { Assert.Same(args, e); seen.Add("second"); };
            EventManager.CompanySettingsRequested += first;
            EventManager.CompanySettingsRequested += second;
            try { EventManager.RaiseCompanySettingsRequested(this, args); }
            finally
            {
                EventManager.CompanySettingsRequested -= first;
                EventManager.CompanySettingsRequested -= second;
            }
            Assert.Equal(new[] { "first", "second" }, seen);
        }

        [Fact]
        public void InfoMessagesReachOnlyTheRaisedEvent()
        {
            var received = new List<string>();
            EventHandler<InfoMessageEventArgs> main = (s, e) => received.Add("main:" + e.InfoMessage.InfoText);
            EventHandler<InfoMessageEventArgs> settings = (s, e) => received.Add("settings:" + e.InfoMessage.InfoText);
            EventManager.DisplayInfoMessage += main;
            EventManager.DisplayCompanySettingsInfoMessage += settings;
            try
            {
                EventManager.RaiseDisplayInfoMessage(this, new InfoMessageEventArgs(PresenterUtilities.CreateErrorMessage("saved?")));
                EventManager.RaiseDisplayCompanySettingsInfoMessage(this, new InfoMessageEventArgs(PresenterUtilities.CreateSuccessMessage("saved")));
            }
            finally
            {
                EventManager.DisplayInfoMessage -= main;
                EventManager.DisplayCompanySettingsInfoMessage -= settings;
            }
            Assert.Equal(new[] { "main:saved?", "settings:saved" }, received);
        }

        [Fact]
        public void RaisingWithNoSubscriberDoesNothing()
        {
            EventManager.RaiseDisplayPatientRequested(this, new DisplayPatientEventArgs());
            EventManager.RaisePatientListRequested(this);
            EventManager.RaiseUpdateSplash(this, new UpdateSplashEventArgs());
            EventManager.RaiseDisplayStuckInAutoIQ(this, true);
            EventManager.RaiseCompanySettingsRequested(this, new CompanySettingsEventArgs());
            EventManager.RaiseDisplayInfoMessage(this, new InfoMessageEventArgs(new InfoMessageData()));
            EventManager.RaiseListViewUpdateRequested(this, new ListViewEventArgs());
        }
    }
}
