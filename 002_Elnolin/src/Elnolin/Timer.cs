/*
 * Runs a callback over and over on the thread pool, first after Delay and then once per Period,
 * until it is stopped. Start creates a cancellation token source, and while that field is set the
 * timer counts as running. Stop cancels the source and clears the field, so Start may be called
 * again. Dispose stops the timer only if it is running. TimerCallback and Period are read again on
 * each pass of the loop, so changes made while it runs take effect on the next tick, while Delay
 * is read only at Start. Exceptions thrown by the callback are caught and dropped.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Elnolin
{
    public class Timer : ITimer, IDisposable
    {
        private Action _timerCallback;
        private CancellationTokenSource _cancellationTokenSource;
        private TimeSpan _delay;
        private TimeSpan _period;

        /// <summary>
        /// This leaves the callback null and the period zero, so Start throws until TimerCallback
        /// and Period are set through their properties.
        /// </summary>
        public Timer()
        {
        }

        public Timer(Action timerCallback, TimeSpan period, TimeSpan delay)
        {
            if (timerCallback == null)
            {
                throw new ArgumentNullException("timerCallback");
            }
            if (period <= TimeSpan.Zero)
            {
                throw new ArgumentOutOfRangeException("period", "TimeSpan can't be zero or negative.");
            }
            if (delay < TimeSpan.Zero)
            {
                throw new ArgumentOutOfRangeException("delay", "TimeSpan can't be negative.");
            }
            this.TimerCallback = timerCallback;
            this._period = period;
            this._delay = delay;
        }

        public TimeSpan Delay
        {
            get
            {
                return this._delay;
            }
            set
            {
                if (value < TimeSpan.Zero)
                {
                    throw new ArgumentOutOfRangeException("value", "TimeSpan can't be negative.");
                }
                this._delay = value;
            }
        }

        public TimeSpan Period
        {
            get
            {
                return this._period;
            }
            set
            {
                if (value <= TimeSpan.Zero)
                {
                    throw new ArgumentOutOfRangeException("value", "TimeSpan can't be zero or negative.");
                }
                this._period = value;
            }
        }

        public Action TimerCallback
        {
            get
            {
                return this._timerCallback;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                this._timerCallback = value;
            }
        }

        public void Start()
        {
            if (this._cancellationTokenSource != null)
            {
                throw new InvalidOperationException("Timer already started.");
            }
            if (this.TimerCallback == null)
            {
                throw new InvalidOperationException("TimerCallback must be not equal to null.");
            }
            if (this.Period <= TimeSpan.Zero)
            {
                throw new InvalidOperationException("Period must be more then zero.");
            }
            this._cancellationTokenSource = new CancellationTokenSource();
            CancellationToken cancellationToken = this._cancellationTokenSource.Token;
            // The continuation is scheduled with the token, so a Stop during the initial delay
            // keeps the loop from ever starting. Time spent in the callback adds to the gap: with
            // a 1s period and a 300ms callback, ticks start about 1.3s apart.
            Task.Delay(this.Delay, cancellationToken).ContinueWith(async t =>
            {
                while (!cancellationToken.IsCancellationRequested)
                {
                    try
                    {
                        this.TimerCallback();
                    }
                    catch (Exception)
                    {
                        // a failing tick does not stop the timer
                    }
                    // When Stop cancels the token during this wait, the awaited delay is cancelled
                    // and the loop does not run again.
                    await Task.Delay(this.Period, cancellationToken);
                }
            }, cancellationToken);
        }

        public void Stop()
        {
            if (this._cancellationTokenSource == null)
            {
                throw new InvalidOperationException("Timer stop without first start.");
            }
            // Clearing the field after Cancel is what lets a later Start pass its "already
            // started" check and build a new source.
            this._cancellationTokenSource.Cancel();
            this._cancellationTokenSource = null;
        }

        public void Dispose()
        {
            // Stop throws when the timer is not running, so this check makes Dispose do nothing on
            // a timer that was never started or is already stopped.
            if (this._cancellationTokenSource != null) this.Stop();
        }
    }
}
