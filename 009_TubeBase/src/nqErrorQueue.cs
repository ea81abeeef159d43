/*
 * Keeps defect entries sorted by position in one list, and every access locks that list, so
 * inserting, pruning, counting and enumerating can come from different threads. InsertSignal puts
 * a new entry behind all entries at the same or a smaller position and then prunes against the
 * current camera position. EnsureMaxDistance can also prune on its own, and enumeration walks a
 * copy taken under the lock.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace TubeBase
{
    /// <summary>
    /// The queued defect positions, kept in the order of their position on the web. An entry is
    /// dropped once the camera has moved more than the maximum distance (in lines) past it.
    /// </summary>
    public class nqErrorQueue : IEnumerable<nqErrorQueue.nqErrorEntry>
    {
        public struct nqErrorEntry
        {
            public long value;
            public long dataline;
            public int RegX;
            public int RegY;
            public double RegQuality;
        }

        private readonly long maxDistance;
        private readonly List<nqErrorEntry> entries = new List<nqErrorEntry>();

        public nqErrorQueue(long maxDistance)
        {
            this.maxDistance = maxDistance;
        }

        public void InsertSignal(long aCurrentCameraPosition, long aPosition, long aDataLine, int aRegX, int aRegY, double aRegQuality)
        {
            lock (entries)
            {
                // FindLastIndex gives -1 when no entry is at or before aPosition, so the entry
                // goes to the front. Equal positions keep their arrival order: with values 10, 20,
                // 20, 30 and aPosition 20, the last match is index 2 and the new entry goes in at
                // 3.
                int index = entries.FindLastIndex(e => e.value <= aPosition) + 1;
                entries.Insert(index, new nqErrorEntry { value = aPosition, dataline = aDataLine, RegX = aRegX, RegY = aRegY, RegQuality = aRegQuality });
            }
            // Pruning runs after the insert, so a new entry that is already more than maxDistance
            // behind the camera is removed at once.
            EnsureMaxDistance(aCurrentCameraPosition);
        }

        public void EnsureMaxDistance(long aCurrentCameraPosition)
        {
            // With maxDistance 100 and the camera at 500, an entry at 399 goes (101 > 100) and one
            // at 400 stays.
            lock (entries)
                entries.RemoveAll(e => aCurrentCameraPosition - e.value > maxDistance);
        }

        public int Count()
        {
            lock (entries)
                return entries.Count;
        }

        public void Clear()
        {
            lock (entries)
                entries.Clear();
        }

        public IEnumerator<nqErrorEntry> GetEnumerator()
        {
            // The copy is made under the lock, so later inserts or removals do not disturb a loop
            // over it.
            lock (entries)
                return entries.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
