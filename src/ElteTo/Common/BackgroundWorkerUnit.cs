/*
 * Runs a caller-supplied callback over and over on a Windows Forms control's thread. A threading
 * timer ticks into RunDoWork every Period milliseconds. RunDoWork moves itself onto the control's
 * thread and starts the BackgroundWorker if it is idle. The worker's DoWork loop reports progress
 * every Period milliseconds until it is cancelled, and each report calls evtDoWork. StopDoWork
 * ends the loop, StopBackgroundWorker ends the ticks, and Dispose does both.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace ElteTo.Common
{
    public class BackgroundWorkerUnit : IDisposable
    {
        public delegate void EventDoWork();
        /// <summary>
        /// ProgressChanged calls this directly, so it must be assigned before
        /// StartBackgroundWorker.
        /// </summary>
        public EventDoWork evtDoWork;
        private delegate void UpdatePageCallBack();

        #region Properties
        protected BackgroundWorker m_backgroundWorker = null;
        public BackgroundWorker backgroundWorker
        {
            // Each accessor locks this instance, because the timer, worker and UI threads all
            // touch these fields.
            get { lock (this) return m_backgroundWorker; }
            set { lock (this) m_backgroundWorker = value; }
        }

        private int m_progressPercentage = 0;
        public int ProgressPercentage
        {
            get { lock (this) return m_progressPercentage; }
            set { lock (this) m_progressPercentage = value; }
        }

        private bool m_isDoWorkCompleted = false;
        public bool IsDoWorkCompleted
        {
            get { lock (this) return m_isDoWorkCompleted; }
            set { lock (this) m_isDoWorkCompleted = value; }
        }

        private System.Windows.Forms.Control m_ctrl = null;

        System.Threading.Timer m_backgroundWorkerTimer = null;

        private int m_period = 0;
        public int Period
        {
            get { lock (this) return m_period; }
            set { lock (this) m_period = value; }
        }
        #endregion

        /// <summary>
        /// period is in milliseconds and sets both the timer interval and the sleep between
        /// progress reports.
        /// </summary>
        public BackgroundWorkerUnit(System.Windows.Forms.Control ctrl, int period = 300)
        {
            m_ctrl = ctrl;
            m_period = period;

            m_backgroundWorker = new BackgroundWorker();
            // Both flags are needed, since ReportProgress and CancelAsync throw
            // InvalidOperationException without them.
            m_backgroundWorker.WorkerReportsProgress = true;
            m_backgroundWorker.WorkerSupportsCancellation = true;
            m_backgroundWorker.DoWork += new DoWorkEventHandler(DoWork);
            m_backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(ProgressChanged);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(RunWorkerCompleted);
        }

        public void StartBackgroundWorker()
        {
            // timer 주기는 밀리초 단위
            m_backgroundWorkerTimer = new System.Threading.Timer(new TimerCallback(RunDoWork), null, 0, m_period);
        }

        public void StopBackgroundWorker()
        {
            if (m_backgroundWorkerTimer != null)
            {
                m_backgroundWorkerTimer.Dispose();
            }
        }

        public void ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // delegate에 연결된 함수를 호출한다.
            evtDoWork();
        }

        public void DoWork(object sender, DoWorkEventArgs e)
        {
            // Each pass raises one report and then waits Period ms; CancellationPending becomes
            // true only after CancelAsync.
            while (!m_backgroundWorker.CancellationPending)
            {
                // BackgroundWorker의 메소드 이므로 Invoke없이 바로 접근 가능
                m_backgroundWorker.ReportProgress(0);

                // BackgroundWorker를 계속 동작되고 있는것을 방지함
                Thread.Sleep(Period);
            }

            // Marks the run as cancelled for RunWorkerCompleted's e.Cancelled.
            e.Cancel = true;
        }

        void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception from DoWork leaves IsDoWorkCompleted false; a cancelled run has no
            // error and sets it true.
            if (e.Error != null)
            {
            }
            else
                IsDoWorkCompleted = true;
        }

        public void RunDoWork(object obj)
        {
            // A tick comes on a timer thread: the worker is started on the control's thread, so
            // ProgressChanged, and with it evtDoWork, runs there, one call at a time.
            if (m_ctrl != null && m_ctrl.InvokeRequired)
            {
                m_ctrl.BeginInvoke(new UpdatePageCallBack(() => RunDoWork(obj)));
                return;
            }

            // A tick during a running loop does nothing. While the timer runs, a loop ended by
            // StopDoWork restarts on the next tick.
            if (!backgroundWorker.IsBusy)
            {
                IsDoWorkCompleted = false;
                backgroundWorker.RunWorkerAsync();
            }
        }

        public void StopDoWork()
        {
            // DoWork sees the request only after its current sleep, so the loop stops within about
            // one Period.
            if (!backgroundWorker.CancellationPending)
                backgroundWorker.CancelAsync();
        }

        public void Dispose()
        {
            StopBackgroundWorker();
            // The timer stops first so that no later tick restarts the worker.
            backgroundWorker.CancelAsync();
        }
    }
}
