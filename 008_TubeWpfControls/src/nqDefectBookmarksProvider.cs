/*
 * Holds one shared set of bookmark positions along the roll: defect positions, reference positions
 * and intervals of the inspection between an off and an on position. Registered presenters are
 * told to redraw after each change. Each collection has its own public lock, which readers can
 * take as well; presenters are only notified after the data lock is released. Writers add
 * positions through the public methods, and the control state handed in by SetControlState is
 * passed on to whoever reads ControlState.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using TubeWpfControls.RollMap;

namespace TubeWpfControls
{    
    public class nqDefectBookmarksProvider
    {
        /// <summary>
        /// The single shared provider, reached through Instance, since the constructor is
        /// protected.
        /// </summary>
        public static readonly nqDefectBookmarksProvider Instance = new nqDefectBookmarksProvider();        

        /// <summary>
        /// The interface used by the state object (that drives the control indirectly by setting positions that should be drawn)
        /// </summary>
        private IWpfRollMapControlState controlState;
        
        private Boolean reverseDirection = false;

        /// <summary>
        /// Guards only the presenters list, so registering never waits on bookmark writers.
        /// </summary>
        private object presentersLock = new object();

        /// <summary>
        /// These locks are public so presenters can hold them while they read the matching
        /// collection.
        /// </summary>
        public object defectBookmarksLock = new object();
        public object referenceBookmarksLock = new object();
        public object offOnBookmarksLock = new object();
        
        private List<nqIDefectBookmarksPresenter> presenters = new List<nqIDefectBookmarksPresenter>();

        /// <summary>
        /// Starts at Double.MinValue, so the first defect position always differs from it and is
        /// added.
        /// </summary>
        private double lastBookmarkPosition = Double.MinValue;
        protected internal readonly List<Double> RedCollection = new List<double>(20000);
        protected internal readonly List<Double> BlueCollection = new List<double>(200);
        /// <summary>
        /// Starts with one open interval (Off 0, On Double.MaxValue), so the list is never empty
        /// and its last entry can always be read.
        /// </summary>
        protected internal readonly List<OffOn> OffOnCollection = new List<OffOn>(200)
                                                                      {
                                                                          new OffOn
                                                                              {
                                                                                  Off = 0,
                                                                                  On = Double.MaxValue
                                                                              }
                                                                      };

        protected nqDefectBookmarksProvider()
        { }

        public IWpfRollMapControlState ControlState { get { return controlState; } }

        public void SetControlState(IWpfRollMapControlState state)
        {
            this.controlState = state;
        }

        protected internal void RegisterPresenter(nqIDefectBookmarksPresenter presenter)
        {
            lock (presentersLock)
            {
                // A presenter that registers twice is still notified only once per change.
                if (!presenters.Contains(presenter))
                    presenters.Add(presenter);
            }
        }
        protected internal void UnregisterPresenter(nqIDefectBookmarksPresenter presenter)
        {
            lock (presentersLock)
            {
                if (presenters.Contains(presenter))
                    presenters.Remove(presenter);
            }
        }

        protected internal void NotifyAllPresentersToUpdate()
        {
            lock (presentersLock)
            {
                // Each presenter gets the current direction with every notification, not only when
                // the direction changes.
                foreach (var presenter in presenters)
                {
                    presenter.NotifyUpdate(reverseDirection);
                }
            }
        }               

        protected internal bool ReverseDirection
        {
            get { return reverseDirection; }
            set
            {
                // Setting the same direction again sends no notification.
                if (value != reverseDirection)
                {
                    reverseDirection = value;
                    NotifyAllPresentersToUpdate();
                }
            }
        }
        public void AddNewDefectBookmark(Double defectBookmarkPosition)
        {            
            // Only a repeat of the position just added is skipped; for example, 10, 10, 12, 10
            // stores 10, 12, 10.
            if (lastBookmarkPosition != defectBookmarkPosition)
            {
                lock (defectBookmarksLock)
                {
                    RedCollection.Add(defectBookmarkPosition);
                }
                lastBookmarkPosition = defectBookmarkPosition;
                NotifyAllPresentersToUpdate();
            }
        }

        public void AddNewReferenceBookmark(Double referenceBookmarkPosition)
        {
            lock (referenceBookmarksLock)
            {
                BlueCollection.Add(referenceBookmarkPosition);
            }
            NotifyAllPresentersToUpdate();
        }

        public void AddNewInspectionOffBookmark(Double offBookmarkPosition)
        {         
            OffOn current;
            lock (offOnBookmarksLock)
            {
                // Example: from the initial [0, Max], an off at 500 is not above Max, so On
                // becomes 499; after an on at 800, an off at 1200 is above 800 and appends [1200,
                // Max].
                current = OffOnCollection[OffOnCollection.Count - 1];
                if (offBookmarkPosition > current.On)
                    OffOnCollection.Add(new OffOn { Off = offBookmarkPosition, On = Double.MaxValue });
                else
                    current.On = offBookmarkPosition - 1;
            }
            NotifyAllPresentersToUpdate();
        }

        public void NewBookmarksRange()
        {
            NotifyAllPresentersToUpdate();
        }

        public void AddNewInspectionOnBookmark(Double onBookmarkPosition)
        {            
            // Closes the last interval at the given position.
            OffOnCollection[OffOnCollection.Count - 1].On = onBookmarkPosition;                        
            NotifyAllPresentersToUpdate();
        }

        public void Clear()
        {
            lock (defectBookmarksLock)
            {
                RedCollection.Clear();
            }
            lock (referenceBookmarksLock)
            {
                BlueCollection.Clear();
            }
            lock (offOnBookmarksLock)
            {
                OffOnCollection.Clear();
                // Puts back the initial open interval, so later off and on calls still find a last
                // entry.
                OffOnCollection.Add(new OffOn
                {
                    Off = 0,
                    On = Double.MaxValue
                });
            }
            NotifyAllPresentersToUpdate();
        }
    }
    /// <summary>
    /// Class describing an interval given by an off and an on position of the inspection
    /// </summary>
    public class OffOn
    {
        public Double Off;
        public Double On;
    }
}
