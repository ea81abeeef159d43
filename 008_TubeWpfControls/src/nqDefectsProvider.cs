/*
 * Holds the roll map's defect data in a shared singleton: 32 lane lists of defect positions, a
 * current position and maximum that advance as the pipe moves, and the last stored defect. Callers
 * advance the map through rmwNextMax and record defects through the rmw methods, which turn
 * 1-based lane numbers into array indices and add bookmarks through nqDefectBookmarksProvider.
 * After a change, registered presenters are told what changed through NotifyUpdate, which is
 * called under presentersLock. Clear wraps its reset between pause and resume notifications.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using TubeWpfControls.RollMap;

namespace TubeWpfControls
{
    /// <summary>
    /// The main class that holds the defects and sends them to the presenters
    /// </summary>
    public class nqDefectsProvider
    {
        /// <summary>
        /// The constructor is protected, so code outside derived classes uses Instance. It starts
        /// with every last-used value at -1.
        /// </summary>
        protected nqDefectsProvider()
        {
            ResetLastUsedIndicies();
        }

        public Double Position
        {
            get { return mPosition; }
            set
            {
                if (value != mPosition)
                    mPosition = value;
            }
        }

        /// <summary>
        /// Auto-properties; within this class only Clear and the increment methods write them.
        /// </summary>
        protected internal Double Maximum { get; set; }
        protected internal Double Minimum { get; set; }

        protected internal void RegisterPresenter(nqIDefectsPresenter presenter)
        {
            // The Contains check makes registration idempotent, so a presenter added twice is
            // notified once.
            lock (presentersLock)
            {
                if (!presenters.Contains(presenter))
                    presenters.Add(presenter);
            }
        }
        protected internal void UnregisterPresenter(nqIDefectsPresenter presenter)
        {
            lock (presentersLock)
            {
                if (presenters.Contains(presenter))
                    presenters.Remove(presenter);
            }
        }

        protected internal void NotifyAllPresentersToUpdate(NotifyAction aNotifyAction)
        {
            // The lock stays held while each presenter handles the notification. Register and
            // unregister calls from other threads therefore wait until every presenter has
            // returned.
            lock (presentersLock)
            {
                foreach (nqIDefectsPresenter presenter in presenters)
                {
                    presenter.NotifyUpdate(aNotifyAction);
                }
            }
        }

        /// <summary>
        /// Simple function increases the current position and the maximum by 1 so a defect can be added as the last object in the control
        /// </summary>
        public void IncrementCurrentPositionAndMaximum(bool invalidateVisual)
        {
            // Both values are truncated to whole numbers before the step is added, so a Maximum of
            // 10.7 becomes 11, not 11.7. Position is set through its property.
            Maximum = (long)Maximum + positionStep;
            Position = (long)Position + positionStep;
            if (invalidateVisual)
                NotifyAllPresentersToUpdate(NotifyAction.UpdateMaximum);
        }

        public void IncrementCurrentPositionAndMaximum(bool invalidateVisual, long increment)
        {
            // Same truncation as the overload above, but with a step chosen by the caller; a
            // negative increment moves both values back.
            Maximum = (long)Maximum + increment;
            Position = (long)Position + increment;
            if (invalidateVisual)
                NotifyAllPresentersToUpdate(NotifyAction.UpdateMaximum);
        }

        public void AddCurrentDefect(int lane)
        {
            // The bookmark is placed before the defect is stored, both at the current Position.
            // Lane is a 0-based index into Defects, so it runs from 0 to 31.
            nqDefectBookmarksProvider.Instance.AddNewDefectBookmark(Position);
            Defects[lane].Add(new nqLaneError { DefectPosition = Position });
            NotifyAllPresentersToUpdate(NotifyAction.Invalidate);
        }

        public void AddCurrentDefect(int lane, int index)
        {
            nqDefectBookmarksProvider.Instance.AddNewDefectBookmark(Position);
            // Same as the overload above, except that the defect also carries the caller's storage
            // index.
            Defects[lane].Add(new nqLaneError { DefectPosition = Position, StorageIndex = index });
            NotifyAllPresentersToUpdate(NotifyAction.Invalidate);
        }

        public void AddDefect(int lane, int position)
        {
            // Unlike AddCurrentDefect, this takes an explicit position and leaves Position
            // unchanged. Presenters are notified before the bookmark is added.
            Defects[lane].Add(new nqLaneError { DefectPosition = position });
            NotifyAllPresentersToUpdate(NotifyAction.Invalidate);
            nqDefectBookmarksProvider.Instance.AddNewDefectBookmark(position);
        }

        private void ResetLastUsedIndicies()
        {
            // A value of -1 in all three fields marks that no defect has been stored since
            // construction or the last Clear.
            _lastLaneNumber = -1;
            _lastDefectPosition = -1F;
            _lastStorageIndex = -1;
        }

        public void StoreLastPosition(int laneNumber, double defectPosition, int storageIndex)
        {
            _lastLaneNumber = laneNumber;
            _lastDefectPosition = defectPosition;
            _lastStorageIndex = storageIndex;
        }

        /// <summary> 
        /// Helper function to move the RollMap forward in response to the pipe going forwards - rmw is rollmapwave
        /// </summary>        
        /// <param name="invalidateVisual"></param>
        public void rmwNextMax(bool invalidateVisual)
        {
            // This always advances the shared Instance, not this object. Presenters are notified
            // only when isActivated is set and the counter is 0, which is the 1st, 6th, 11th call
            // and so on, so four of every five steps advance without a redraw. A new bookmark
            // range starts on every call.
            Instance.IncrementCurrentPositionAndMaximum((isActivated && (nextMaxCounter == 0)) && invalidateVisual);
            nqDefectBookmarksProvider.Instance.NewBookmarksRange();
            nextMaxCounter++;
            if (nextMaxCounter == 5)
                nextMaxCounter = 0;
        }

        /// <summary> 
        /// Helper function to move the RollMap forward in response to the pipe going forwards + parameter for faster movement
        /// </summary>        
        /// <param name="invalidateVisual"></param>
        public void rmwNextMax(bool invalidateVisual, long increment)
        {
            // Unlike the overload above, this advances this object and notifies whenever
            // invalidateVisual is true, with no counter.
            this.IncrementCurrentPositionAndMaximum(invalidateVisual, increment);
            nqDefectBookmarksProvider.Instance.NewBookmarksRange();
        }

        /// <summary>
        /// Basic function that adds a reference bookmark at the current position
        /// </summary>
        /// <param name="laneNumber"></param>
        public void rmwAddCurrentReference(int laneNumber)
        {
            // The reference bookmark records only the current position, not the lane.
            nqDefectBookmarksProvider.Instance.AddNewReferenceBookmark(mPosition);
        }

        /// <summary> 
        /// Helper function to add a new defect at the current position given a lane number from ReportStorage 
        /// </summary>
        public void rmwAddCurrentDefect(int laneNumber)
        {
            // ReportStorage numbers lanes from 1, so lane 1 becomes index 0; lane 0 would give
            // index -1 and throw.
            AddCurrentDefect(laneNumber - 1);
            // A storage index of -1 records that no index came with this defect.
            StoreLastPosition(laneNumber - 1, mPosition, -1);
        }

        public void rmwAddCurrentDefect(int laneNumber, int storageIndex)
        {
            AddCurrentDefect(laneNumber - 1, storageIndex);
            StoreLastPosition(laneNumber - 1, mPosition, storageIndex);
        }

        /// <summary> 
        /// Helper function to add a new defect at a particular repeat number given a lane number from ReportStorage 
        /// </summary>
        public void rmwAddDefect(int laneNumber, int repeatNumber)
        {
            // The repeat number is used directly as the defect position: lane 3 with repeat 120
            // puts a defect at 120 in Defects[2].
            AddDefect(laneNumber - 1, repeatNumber);
            StoreLastPosition(laneNumber - 1, repeatNumber, -1);
        }

        public void Clear()
        {
            //force the presenters to wait while we clear their data
            NotifyAllPresentersToUpdate(NotifyAction.PauseBackgroundWorker);
            // List.Clear keeps each list's capacity, so the 10000-element buffers are reused.
            foreach (List<nqLaneError> nqLaneErrors in Defects)
                nqLaneErrors.Clear();
            // Position is reset through the field, which bypasses the property.
            mPosition = 0;
            Minimum = Maximum = 0;

            ResetLastUsedIndicies();
            //signal the presenters to resume
            NotifyAllPresentersToUpdate(NotifyAction.ResumeBackgroundWorker);
        }

        /// <summary>
        /// The one shared provider. Because the constructor is protected, this is how classes
        /// outside the hierarchy reach it.
        /// </summary>
        public static readonly nqDefectsProvider Instance = new nqDefectsProvider();

        /// <summary>
        /// Size to initialise each of the lists that hold the defects in each lane (this avoids intermediate reallocations)
        /// </summary>
        public const Int32 InitialLaneCapacity = 10000;

        protected Double mPosition;
        private Boolean reverseDirection = false;        

        /// <summary>
        /// The step added by the one-argument IncrementCurrentPositionAndMaximum; nothing in this
        /// class changes it from 1.
        /// </summary>
        private long positionStep = 1;
        public int _lastLaneNumber;
        public double _lastDefectPosition;
        public int _lastStorageIndex;
        /// <summary>
        /// Cycles from 0 to 4 in rmwNextMax to throttle presenter updates.
        /// </summary>
        private int nextMaxCounter = 0;

        private object presentersLock = new object();

        /// <summary>
        /// Public lock objects; nothing in this class takes them.
        /// </summary>
        public object defectBookmarksLock = new object();
        public object referenceBookmarksLock = new object();                
        public object offOnBookmarksLock = new object();
        
        private List<nqIDefectsPresenter> presenters = new List<nqIDefectsPresenter>();

        /// <summary>
        /// Get the list of defects positions
        /// </summary>
        public List<nqLaneError>[] Defects = new[]
                                                 {
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity),
                                                     new List<nqLaneError>(InitialLaneCapacity)
                                                 };

        /// <summary>
        /// When false, the one-argument rmwNextMax never notifies presenters.
        /// </summary>
        private bool isActivated = true;
    }
}
