/*
 * Disposes objects and stops threads, then clears the caller's reference through ref, so a
 * repeated call does nothing.
 */
using System;
using System.Threading;

namespace AuxiliaryFunctions {
    public static class Termination {
        public static void SafeDispose<T>(ref T disposableObject)
            where T: IDisposable {

            if (disposableObject != null) {
                disposableObject.Dispose();
                disposableObject = default(T);
            }
        }

        public static bool TerminateThread(ref Thread thread, int timeout) {
            bool isTerminatedSafely = true;

            if (thread != null) {
                isTerminatedSafely = thread.Join(timeout);

                if (!isTerminatedSafely) {
                    Console.Beep(500, 2000);
                    thread.Abort();
                }

                thread = null;
            }

            // Returns true only when the thread had to be aborted; a null thread or one that
            // joined in time gives false.
            return !isTerminatedSafely;
        }
    }
}
