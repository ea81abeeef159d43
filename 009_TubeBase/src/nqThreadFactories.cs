/*
 * Creates named background worker threads of one kind and keeps a list of them, from which
 * RunningThreadsCount reports how many are alive. Each kind is a singleton subclass that fixes the
 * name and priority. CreateThread only builds the thread; the Start extension starts it later.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace TubeBase
{
    /// <summary>
    /// Creates the named worker threads of one kind; a body gets the caller's context and the
    /// thread's sequence number.
    /// </summary>
    public abstract class nqThreadFactory
    {
        private readonly string name;
        private readonly ThreadPriority priority;
        private readonly List<Thread> threads = new List<Thread>();

        protected nqThreadFactory(string name, ThreadPriority priority) { this.name = name; this.priority = priority; }

        /// <summary>
        /// Threads that are created but not yet started are not alive, so they are not counted.
        /// </summary>
        public int RunningThreadsCount { get { lock (threads) return threads.FindAll(t => t.IsAlive).Count; } }

        public nqThread CreateThread(SynchronizationContext context, Action<SynchronizationContext, int> body)
        {
            nqThread thread = null;
            // The lambda reads thread when the body runs, not when it is built. By then the
            // assignment is done, because the thread is started only after CreateThread returns.
            thread = new nqThread(new Thread(() => body(context, thread.uniqueSequencyID)) { Name = name, Priority = priority, IsBackground = true });
            lock (threads)
            {
                // Pruning happens on each creation. Finished threads are dropped, but unstarted
                // ones stay, because they are not alive yet either.
                threads.RemoveAll(t => !t.IsAlive && t.ThreadState != ThreadState.Unstarted);
                threads.Add(thread.Thread);
            }
            return thread;
        }
    }

    public class nqStripeCameraThreadFactory : nqThreadFactory
    {
        public static readonly nqStripeCameraThreadFactory Instance = new nqStripeCameraThreadFactory();
        private nqStripeCameraThreadFactory() : base("Stripe camera thread", ThreadPriority.Highest) { }
    }

    public class nqTraverseCameraThreadFactory : nqThreadFactory
    {
        public static readonly nqTraverseCameraThreadFactory Instance = new nqTraverseCameraThreadFactory();
        private nqTraverseCameraThreadFactory() : base("Traversing camera thread", ThreadPriority.AboveNormal) { }
    }

    public class nqDataProcessingThreadFactory : nqThreadFactory
    {
        public static readonly nqDataProcessingThreadFactory Instance = new nqDataProcessingThreadFactory();
        private nqDataProcessingThreadFactory() : base("Data processing thread", ThreadPriority.AboveNormal) { }
    }

    public static class nqThreadExtension
    {
        public static void Start(this nqThread thread) => thread.Thread.Start();
    }
}
