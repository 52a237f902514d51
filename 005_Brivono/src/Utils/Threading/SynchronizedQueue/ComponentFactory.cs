/*
 * Returns a new lock-based queue on each call; it starts closed, so callers must call Open before
 * Enqueue.
 */
using Brivono.Utils.Threading.SynchronizedQueue.Impl;

namespace Brivono.Utils.Threading.SynchronizedQueue
{
    public static class ComponentFactory
    {
        public static ISynchronizedQueue CreateQueue()
        {
            return new ThreadLockingSynchronizedQueue();
        }
    }
}
