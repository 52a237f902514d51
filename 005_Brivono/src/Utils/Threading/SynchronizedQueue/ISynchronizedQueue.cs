/*
 * Contract for a queue that runs delegates with their arguments under a command id, with timeouts
 * before and after, and reports whether it is busy and open.
 */
using System;

namespace Brivono.Utils.Threading.SynchronizedQueue
{
    /// <summary>
    /// 同步执行队列：一次只执行一个命令。
    /// </summary>
    public interface ISynchronizedQueue
    {
        void Open();

        void Close();

        object Enqueue(int commandId, Delegate method, object[] args, int timeoutBefore, int timeoutAfter);

        bool IsInQueue(int commandId);

        bool IsBusy { get; }

        bool IsOpened { get; }
    }
}
