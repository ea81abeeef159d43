using System;
using System.Collections.Generic;
using System.Linq;
using TubeWpfControls;
using TubeWpfControls.RollMap;
using Xunit;

namespace TubeScan.Tests
{
    // Only the pure-logic classes of TubeWpfControls: WPF types do not load under Mono, and
    // nqRollMapMarker (so its collection's notifications) cannot load: its fields are WPF Color/Pen.
    public class TubeWpfControlsTests
    {
        private class Recorder : nqIDefectsPresenter
        {
            public readonly List<NotifyAction> Actions = new List<NotifyAction>();
            public void NotifyUpdate(NotifyAction aNotifyAction) { Actions.Add(aNotifyAction); }
        }

        [Fact]
        public void LaneArrangementAndRollDirectionConvertFromAndToStringsAndInts()
        {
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
        public void DefectsGoToTheirLaneCountedFromOne()
        {
            nqDefectsProvider provider = nqDefectsProvider.Instance;
            provider.Clear();
            provider.rmwAddCurrentDefect(3, 7);
            Assert.Equal(7, provider.Defects[2].Single().StorageIndex);
            Assert.Equal(2, provider._lastLaneNumber);
            Assert.Throws<IndexOutOfRangeException>(() => provider.rmwAddCurrentDefect(0));
        }

        [Fact]
        public void RollMapIsRedrawnOnEveryFifthNextMax()
        {
            nqDefectsProvider provider = nqDefectsProvider.Instance;
            Recorder recorder = new Recorder();
            provider.Clear();
            provider.RegisterPresenter(recorder);
            try
            {
                for (int i = 0; i < 10; i++)
                    provider.rmwNextMax(true);
            }
            finally { provider.UnregisterPresenter(recorder); }
            Assert.Equal(10, provider.Position);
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
            Assert.Equal(new[] { "0-50", "100-119" }, bookmarks.OffOnCollection.Select(r => r.Off + "-" + r.On));
        }
    }
}
