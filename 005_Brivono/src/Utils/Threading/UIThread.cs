/*
 * Runs a Windows Forms message loop on a dedicated thread and marshals calls either to that thread
 * or back to the thread that created the instance. Each side is reached through a hidden Control
 * whose handle is created on that side's thread. The constructor creates the creator's control,
 * and Main creates the other one on the new thread before running the optional start delegate and
 * Application.Run. Start blocks until the start delegate has returned; Exit ends the loop from
 * inside the thread and waits for the thread to finish.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace Brivono.Utils.Threading
{
    public class UIThread : Component
    {
        readonly static Common.Logging.ILog log = Common.Logging.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        delegate void SimpleDelegate();

        /// <summary>
        /// Its handle is created in the constructor, so Invoke on it runs code on the creating
        /// thread; that thread must be pumping messages, or MainThreadInvoke blocks.
        /// </summary>
        readonly Control mainThreadControl;
        readonly int mainThreadId;

        /// <summary>
        /// Created here without a handle; Main creates the handle on the new thread, which ties its
        /// Invoke to that thread. It also serves as the lock in Main.
        /// </summary>
        readonly Control myWindowsContext;
        readonly Delegate method;

        readonly object[] methodArgs;
        Thread thread;
        string threadName;

        public UIThreadState State { get; private set;}

        public UIThread()
            : this((Delegate)null, new object[0])
        {

        }

        public UIThread(ThreadStart method)
            : this((Delegate)method, new object[0])
        {

        }

        public UIThread(ParameterizedThreadStart method, object obj)
            : this((Delegate)method, new object[] { obj })
        {

        }

        public UIThread(Delegate method, params object[] methodArgs)
        {
            log.Info("create UIThread instance");
            mainThreadControl = new Control();
            mainThreadControl.CreateControl();
            mainThreadControl.ToString();
            mainThreadId = Thread.CurrentThread.ManagedThreadId;

            myWindowsContext = new Control();

            this.method = method;
            this.methodArgs = methodArgs;

            State = UIThreadState.Unstarted;
        }

        void Main()
        {
            lock (myWindowsContext)
            {
                // The handle is created on this thread, so WindowsContext.Invoke calls are run by
                // this thread's message loop.
                if (!myWindowsContext.Created)
                {
                    log.Info("creating windows context");
                    myWindowsContext.CreateControl();
                }
                myWindowsContext.ToString();
                log.Info("windows context created");
            }

            if (method != null)
            {
                // Only ThreadStart and ParameterizedThreadStart delegates are run; a delegate of
                // any other type is ignored.
                if (method is ThreadStart)
                {
                    (method as ThreadStart).Invoke();
                }
                else if (method is ParameterizedThreadStart)
                {
                    // Only the first argument is passed; a null or empty array gives null.
                    var objArg = (methodArgs != null && methodArgs.Length >= 1) ? methodArgs[0] : null;
                    (method as ParameterizedThreadStart).Invoke(objArg);
                }
            }

            // Set after the start delegate returns, which releases the wait in Start;
            // Application.Run with no form then pumps messages until ExitThread.
            State = UIThreadState.Running;

            Application.Run();
        }

        public void Start()
        {
            if (State == UIThreadState.Running)
                throw new ThreadStateException("线程已启动。");

            State = UIThreadState.Unstarted;

            thread = new Thread(Main);
            thread.Name = threadName;
            thread.Start();

            // Polls every 10 ms until Main sets Running, so Start returns only after the windows
            // context exists and the start delegate has finished.
            while (State == UIThreadState.Unstarted)
            {
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Returns at once if already Stopped and throws if Unstarted. ExitThread must run on the
        /// loop's own thread, so it is sent through the windows context; the method then polls
        /// every 10 ms until the thread ends before marking the state Stopped.
        /// </summary>
        public void Exit()
        {
            if (State == UIThreadState.Stopped)
                return;
            else if (State == UIThreadState.Unstarted)
                throw new ThreadStateException("线程尚未启动。");

            myWindowsContext.Invoke(new SimpleDelegate(() =>
                {
                    Application.ExitThread();
                }));

            while (thread.IsAlive)
            {
                Thread.Sleep(10);
            }

            thread = null;
            State = UIThreadState.Stopped;

        }

        /// <summary>
        /// Control.Invoke blocks until the delegate has run on the UI thread and returns its
        /// result.
        /// </summary>
        public object Invoke(Delegate method)
        {
            return myWindowsContext.Invoke(method);
        }

        public object Invoke(Delegate method, params object[] args)
        {
            return myWindowsContext.Invoke(method, args);
        }

        public object MainThreadInvoke(Delegate method)
        {
            return mainThreadControl.Invoke(method);
        }

        public object MainThreadInvoke(Delegate method, params object[] args)
        {
            return mainThreadControl.Invoke(method, args);
        }

        public string ThreadName
        {
            get
            {
                return threadName;
            }

            // The name applies at once to an existing thread and is given to the next thread Start
            // creates.
            set
            {
                threadName = value;
                if (thread != null)
                    thread.Name = threadName;
            }
        }

        public Control MainThreadWindowsContext
        {
            get
            {
                return mainThreadControl;
            }
        }

        public int MainThreadId
        {
            get
            {
                return mainThreadId;
            }
        }

        public Control WindowsContext
        {
            get
            {
                return myWindowsContext;
            }
        }

        /// <summary>
        /// 0 when there is no thread, either before Start or after Exit.
        /// </summary>
        public int ThreadId
        {
            get
            {
                if (thread == null)
                    return 0;

                return thread.ManagedThreadId;
            }
        }
    }
}
