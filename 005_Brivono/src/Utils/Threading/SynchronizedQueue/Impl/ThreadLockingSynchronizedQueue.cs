/*
 * Runs delegates one at a time under a single lock, with optional delays before and after each
 * one, and tracks each call that is waiting or running so callers can ask whether a command is
 * pending. Enqueue records the job, waits for the execution lock, checks that the queue is open,
 * invokes the delegate synchronously on the caller's thread and returns its result, then drops the
 * job. Open and Close only set a flag that is checked when a job gets the lock.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Brivono.Utils.Threading.SynchronizedQueue.Impl
{
    internal struct Job
    {
        public int CommandId;
        public Delegate Method;
        public object[] Parameters;

        public Job(int commandId, Delegate method, object[] parameters)
        {
            CommandId = commandId;
            Method = method;
            Parameters = parameters;
        }
    }

    internal class ThreadLockingSynchronizedQueue : ISynchronizedQueue
    {
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(ThreadLockingSynchronizedQueue));
        readonly object myExecutionSynchronizationObject = new object();
        /// <summary>
        /// Keyed by a fresh Guid per call, so the same command id can be present several times.
        /// </summary>
        protected readonly Dictionary<Guid, Job> myJobs = new Dictionary<Guid, Job>();
        bool meOpen = false;

        public void Close()
        {
            meOpen = false;
        }

        public object Enqueue(int commandId, Delegate method, object[] args, int timeoutBefore, int timeoutAfter)
        {
            if (method == null) 
                throw new ArgumentNullException("method");

            Guid guid = Guid.NewGuid();
            // The job is recorded before waiting for the execution lock, so IsInQueue and IsBusy
            // also count callers blocked behind a running job.
            lock (myJobs)
            {
                myJobs.Add(guid, new Job(commandId, method, args));
            }
            try
            {
                // Both sleeps happen inside the lock, so the delays also hold off the next job.
                // DynamicInvoke wraps exceptions thrown by the method in
                // TargetInvocationException.
                lock (myExecutionSynchronizationObject)
                {
                    if (!meOpen)
                        throw new ApplicationException("Queue is closed");
                    if (timeoutBefore != 0)
                    {
                        Logger.Info("命令 " + commandId + " 执行前延迟 " + timeoutBefore + "ms");
                        Thread.Sleep(timeoutBefore);
                    }
                    var result = method.DynamicInvoke(args);
                    if (timeoutAfter != 0)
                    {
                        Logger.Info("命令 " + commandId + "执行后延迟" + timeoutAfter + "ms");
                        Thread.Sleep(timeoutAfter);
                    }

                    return result;
                }
            }
            finally
            {
                // Runs whether the call succeeded, threw or found the queue closed, so no job
                // stays recorded after Enqueue returns.
                lock (myJobs)
                {
                    myJobs.Remove(guid);
                }
            }
        }

        public bool IsInQueue(int commandId)
        {
            lock (myJobs)
            {
                var result = false;
                foreach (var kv in myJobs)
                {
                    if (kv.Value.CommandId == commandId)
                    {
                        result = true;
                        break;
                    }
                }
                return result;
            }
        }

        public void Open()
        {
            meOpen = true;
        }

        public bool IsBusy
        {
            get
            {
                lock (myJobs)
                {
                    return myJobs.Count > 0;
                }
            }
        }

        public bool IsOpened
        {
            get { return meOpen; }
        }
    }
}
