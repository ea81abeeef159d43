/*
 * Tests the non-WPF logic of TubeWpfControls. Lane arrangement and roll direction values are
 * checked as conversions from strings and ints. The two singleton providers are checked for roll
 * map notifications and inspection on/off runs. Because the providers are singletons, each test
 * clears them first, and the last test also couples them to GD.Production events the way the main
 * window does.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TubeBase;
using TubePDFHistory;
using TubeWpfControls;
using TubeWpfControls.RollMap;
using Xunit;

namespace TubeScan.Tests
{
    // Only the pure-logic classes of TubeWpfControls: WPF types do not load under Mono, and
    // nqRollMapMarker (so its collection's notifications) cannot load: its fields are WPF Color/Pen.
    public class TubeWpfControlsTests
    {
        /// <summary>
        /// Stands in for a view and records every notification it receives.
        /// </summary>
        private class Recorder : nqIDefectsPresenter
        {
            public readonly List<NotifyAction> Actions = new List<NotifyAction>();
            public void NotifyUpdate(NotifyAction aNotifyAction) { Actions.Add(aNotifyAction); }
        }

        [Fact]
        public void LaneArrangementAndRollDirectionConvertFromAndToStringsAndInts()
        {
            // Conversions return shared instances, hence Assert.Same. "down to up" and
            // "RIGHTTOLEFT" both parse, 0 gives UpDown and 1 gives RightLeft. Int 2 and unknown
            // text throw InvalidCastException.
            Assert.Same(LaneArrangement.DownUp, (LaneArrangement)"down to up");
            Assert.Same(LaneArrangement.UpDown, (LaneArrangement)0);
            Assert.Equal("DownToUp", (string)LaneArrangement.DownUp);
            Assert.Throws<InvalidCastException>(() => (LaneArrangement)2);

            Assert.Same(RollDirection.RightLeft, (RollDirection)"RIGHTTOLEFT");
            Assert.Same(RollDirection.RightLeft, (RollDirection)1);
            Assert.Equal("LeftToRight", (string)RollDirection.LeftRight);
            Assert.Throws<InvalidCastException>(() => (RollDirection)"sideways");
        }

        [Fact]
        public void RollMapIsRedrawnOnEveryFifthNextMax()
        {
            nqDefectsProvider provider = nqDefectsProvider.Instance;
            Recorder recorder = new Recorder();
            // The provider is a singleton, so earlier state is cleared before counting.
            provider.Clear();
            provider.RegisterPresenter(recorder);
            try
            {
                for (int i = 0; i < 10; i++)
                    provider.rmwNextMax(true);
            }
            finally { provider.UnregisterPresenter(recorder); }
            Assert.Equal(10, provider.Position);
            // Ten calls move Position to 10 but raise UpdateMaximum only twice, once per five
            // calls.
            Assert.Equal(2, recorder.Actions.Count(a => a == NotifyAction.UpdateMaximum));
        }

        [Fact]
        public void InspectionOffAndOnMakeRuns()
        {
            nqDefectBookmarksProvider bookmarks = nqDefectBookmarksProvider.Instance;
            bookmarks.Clear();
            bookmarks.AddNewInspectionOnBookmark(50);
            bookmarks.AddNewInspectionOffBookmark(100);
            bookmarks.AddNewInspectionOnBookmark(150);
            // An off inside the last run ends it just before.
            bookmarks.AddNewInspectionOffBookmark(120);
            // Runs read Off-On. On at 50 closes the run open from 0, the later Off at 100 opens a
            // run, and the Off at 120 ends it at 119.
            Assert.Equal(new[] { "0-50", "100-119" }, bookmarks.OffOnCollection.Select(r => r.Off + "-" + r.On));
        }

        [Fact]
        public void BookmarksOfARollAfterAResetLieAtTheRollsOwnRepeats()
        {
            nqDefectBookmarksProvider bookmarks = nqDefectBookmarksProvider.Instance;
            // Joined as TubeScanMain's Production_InspectionHasRunOnLastRepeatChanged and Production_ReferenceImageChanged.
            Action<bool, ulong> inspection = (on, repeat) => { if (on) bookmarks.AddNewInspectionOnBookmark(repeat); else bookmarks.AddNewInspectionOffBookmark(repeat); };
            Action<bool, ulong, double> reference = (present, repeat, quality) => { if (present) bookmarks.AddNewReferenceBookmark(repeat); };
            GD.Production.InspectionHasRunOnLastRepeatChanged += inspection;
            GD.Production.ReferenceImageChanged += reference;
            try
            {
                // Two rolls are run so the second starts after a reset, while
                // NumberOfRepeatsSinceLastProgramReset keeps counting from 10.
                for (int roll = 0; roll < 2; roll++)
                {
                    // The roll reset of totalCountWindow_ResetEventHandler and ResetDynamicRollMapAndData.
                    PdfRollDefectHistory finished = GD.Production.ActiveRollDefectHistory;
                    // Toggling the shadow flag makes ActiveRollDefectHistory the other history, so
                    // the finished roll can be cleared separately.
                    GD.Production.UseRollDefectHistoryShadow = !GD.Production.UseRollDefectHistoryShadow;
                    finished.Clear();
                    bookmarks.Clear();
                    for (int repeat = 0; repeat < 10; repeat++)
                    {
                        if (repeat == 1)
                            GD.Production.ReferenceImagePresent = true;
                        // Inspection is on for repeats 0 to 6 and 9, off for 7 and 8.
                        GD.Production.InspectionHasRunOnLastRepeat = repeat < 7 || repeat == 9;
                        GD.Production.NumberOfRepeatsSinceLastProgramReset++;
                        GD.Production.ActiveRollDefectHistory.IncrementRepeatAndLabelCounters(1, new int[0], false);
                    }
                }
            }
            finally
            {
                GD.Production.InspectionHasRunOnLastRepeatChanged -= inspection;
                GD.Production.ReferenceImageChanged -= reference;
            }
            // Only the second roll's bookmarks remain, at its own repeats 0 to 9: runs "0-0" and
            // "7-9", and the reference bookmark at repeat 1.
            Assert.Equal(new[] { "0-0", "7-9" }, bookmarks.OffOnCollection.Select(r => r.Off + "-" + r.On));
            Assert.Equal(new[] { 1.0 }, bookmarks.BlueCollection);
        }
    }
}
