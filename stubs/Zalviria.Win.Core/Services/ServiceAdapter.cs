// Stand-in for the maker's Zalviria.Win.Core library (service adapter framework), which cannot be had.
using System.Timers;

namespace Zalviria.Win.Core.Services
{
    /// <summary>
    /// Base of a service's background worker: the services host opens it at start and closes it
    /// at stop; derived adapters arm the Timer in Open.
    /// </summary>
    public abstract class ServiceAdapter
    {
        private readonly Timer timer = new Timer { AutoReset = false };

        protected Timer Timer { get { return timer; } }

        public bool IsOpen { get; private set; }

        public virtual void Open()
        {
            IsOpen = true;
        }

        public virtual void Close()
        {
            timer.Stop();
            IsOpen = false;
        }
    }
}
