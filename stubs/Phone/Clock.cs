// Stands in for the Windows Phone runtime: the clock, which runs started timers and begun storyboards in real time.
using System;
using System.Collections.Generic;
using System.Threading;

namespace System.Windows.Threading
{
    internal static class Clock
    {
        static readonly List<Action> started = new List<Action>();

        internal static void Start(Action due)
        {
            if (!started.Contains(due))
                started.Add(due);
        }
        internal static void Stop(Action due)
        {
            started.Remove(due);
        }
        internal static void Run(TimeSpan time)
        {
            DateTime end = DateTime.Now + time;
            do
            {
                foreach (Action due in started.ToArray())
                    if (started.Contains(due))
                        due();
                if (DateTime.Now < end)
                    Thread.Sleep(1);
            } while (DateTime.Now < end);
        }
    }

    /// <summary>
    /// Ticks fire only while Clock.Run is looping on the caller's thread, not by themselves as a
    /// real DispatcherTimer's do.
    /// </summary>
    public class DispatcherTimer
    {
        DateTime next;
        public TimeSpan Interval { get; set; }
        public event EventHandler Tick;

        public void Start()
        {
            next = DateTime.Now + Interval;
            Clock.Start(Due);
        }
        public void Stop()
        {
            Clock.Stop(Due);
        }
        void Due()
        {
            if (DateTime.Now < next)
                return;
            next = DateTime.Now + Interval;
            if (Tick != null)
                Tick(this, EventArgs.Empty);
        }
    }
}

namespace System.Windows.Media.Animation
{
    /// <summary>
    /// Animates nothing: Begin only arranges for Completed to be raised once Duration has passed
    /// during a Clock.Run.
    /// </summary>
    public class Storyboard
    {
        DateTime end;
        public TimeSpan Duration { get; set; }
        public event EventHandler Completed;

        public void Begin()
        {
            end = DateTime.Now + Duration;
            Threading.Clock.Start(Due);
        }
        public void Stop()
        {
            Threading.Clock.Stop(Due);
        }
        void Due()
        {
            if (DateTime.Now < end)
                return;
            Stop();
            if (Completed != null)
                Completed(this, EventArgs.Empty);
        }
    }
}
