namespace Brivono.Utils.Threading
{
    /// <summary>
    /// UI 线程的状态。
    /// </summary>
    public enum UIThreadState
    {
        Unstarted,
        Running,
        Stopped
    }
}
