/*
 * Runs an action on the Xamarin.Forms device timer after each interval, once or repeatedly. Each
 * Start installs a fresh token, and every timer callback compares the shared field against its own
 * token. A later Start or a Stop therefore silently ends any earlier timer.
 */
using System;
using Xamarin.Forms;

namespace Eltarel.Data
{
    /// <summary>
    /// A restartable Device.StartTimer: each Start replaces the running timer, Stop ends it.
    /// </summary>
    public class DeviceTimer
    {
        readonly Action action;
        readonly TimeSpan interval;
        readonly bool repeat;
        object running;

        public DeviceTimer(Action action, TimeSpan interval, bool repeat, bool start)
        {
            this.action = action;
            this.interval = interval;
            this.repeat = repeat;
            if (start)
            {
                Start();
            }
        }

        public void Start()
        {
            object token = new object();
            // Replacing running makes any older callback return false on its next tick, which
            // removes that timer.
            running = token;
            Device.StartTimer(interval, () =>
            {
                if (running != token)
                {
                    return false;
                }
                action();
                // Re-checking the token after the action means a Stop called from inside the
                // action ends the timer after this tick.
                return repeat && running == token;
            });
        }

        public void Stop()
        {
            running = null;
        }
    }
}
