/*
 * Wraps one Thread to give cooperative stopping: a subclass implements Run and polls IsStopping,
 * Stop only raises a flag, and WaitForStopped blocks until Run has returned or thrown. ThreadFunc
 * marks the thread as running on entry. In its finally it clears running and stopping and then
 * signals stopped. Because the wrapped Thread can start only once, each instance serves a single
 * run.
 */
using System.Threading;

using MeltaRel.Common.Exceptions;

namespace MeltaRel.Common
{
	public abstract class StoppableThread
	{
        Thread m_Thread;

        protected EventWaitHandle m_IsStopping;
        EventWaitHandle m_IsStopped;
        EventWaitHandle m_IsRunning;

        public StoppableThread()
        {
            m_Thread = new Thread(new ThreadStart(ThreadFunc));
            m_IsStopping = new EventWaitHandle(false, EventResetMode.ManualReset);
            m_IsStopped = new EventWaitHandle(false, EventResetMode.ManualReset);
            m_IsRunning = new EventWaitHandle(false, EventResetMode.ManualReset);
        }

        public bool IsBackground
        {
            get { return m_Thread.IsBackground; }
            set { m_Thread.IsBackground = value; }
        }

        public void Start()
        {
            if(!IsRunning())
            {
                m_IsStopping.Reset();
                m_Thread.Start();
            }
            else
            {
                throw new RuntimeError("Thread already started.");
            }
        }

        public void Stop()
        {
            // Holds also before the thread has set m_IsRunning; Start clears an earlier request.
            m_IsStopping.Set();
        }

        /// <summary>
        /// -1 waits without limit and returns true; any other value is a limit in milliseconds, and
        /// the call returns false when it passes. If the thread was never started, stopped is never
        /// set, so a -1 wait does not return.
        /// </summary>
        public bool WaitForStopped(int timeOut)
        {
            bool result = false;

            if (timeOut == -1)
            {
                m_IsStopped.WaitOne();
                result = true;
            }
            else
            {
                result = m_IsStopped.WaitOne(timeOut, false);
            }
            return result;
        }

        public bool IsStopping()
        {
            return m_IsStopping.WaitOne(0, false);
        }

        public bool IsRunning()
        {
            return m_IsRunning.WaitOne(0, false);
        }

        /// <summary>
        /// Lets a subclass wait on the stop signal instead of polling, for example with a WaitOne
        /// timeout that wakes early on Stop.
        /// </summary>
        protected EventWaitHandle StopSignalled
        {
            get { return m_IsStopping; }
        }

        private void ThreadFunc()
        {
            m_IsStopped.Reset();
            m_IsRunning.Set();
            try
            {
                Run();
            }
            finally
            {
                m_IsRunning.Reset();
                m_IsStopping.Reset();
                m_IsStopped.Set();

            }
        }

        protected abstract void Run();
   }
}
