/*
 * One-shot timeout. Start records a start time and runs a 100 ms System.Timers.Timer. The first
 * tick after more than the given interval in milliseconds raises FinishTime, and later ticks do
 * nothing until Start is called again. Ticks continue until Stop, and FinishTime runs on the
 * timer's thread.
 */
using System;
using System.Timers;

namespace UsbHidSYRETIA
{
    // Класс таймера: событие вызывается один раз после заданного интервала времени
    public class TimePacket
    {
        public delegate void DelegateFinishTime();

        public event DelegateFinishTime FinishTime;  // вызывается после окончания таймаута

        /// <summary>
        /// Set once the event fires and cleared by Start, so each Start gives at most one
        /// FinishTime.
        /// </summary>
        private bool flagSingleExecute = false;
        private DateTime dtStart = DateTime.Now;

        private Timer timer = new Timer(100);
        private int interval = 1;

        public TimePacket()
        {
            // подключаем на тик события таймера

            timer.Elapsed += Timer_Elapsed;
        }
        /// <summary>
        /// Запуск
        /// </summary>
        /// <param name="_interval">Длительность интервала</param>
        public void Start(int _interval)
        {
            flagSingleExecute = false;
            interval = _interval;
            dtStart = DateTime.Now;
            timer.Start();
        }


        public void Stop()
        {

            timer.Stop();
        }


        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Resolution is the 100 ms tick: with an interval of 250, the event fires on the tick
            // near 300 ms.
            if (((DateTime.Now - dtStart).TotalMilliseconds) > interval)
            {

                if (!flagSingleExecute)
                {
                    FinishTime?.Invoke();
                    flagSingleExecute = true;
                }

            }
        }

    }
}
