/*
 * A shared, lazily created notifier: calling ReloadBrowsers raises ReloadBrowserEvent, so all
 * subscribers are told to reload.
 */
using System;

namespace Contract.Observer
{
    public class BrowserObserver
    {
        public event EventHandler ReloadBrowserEvent;

        private static BrowserObserver _instance;
        

        private BrowserObserver()
        {

        }
        public static BrowserObserver Instance
        {
            get
            {
                return _instance ?? (_instance = new BrowserObserver());
            }
        }

        public void ReloadBrowsers()
        {
            this.Notify();
        }

        protected virtual void Notify()
        {
            // The handler is copied to a local so that the null check and the call see the same
            // handler list, even if a subscriber detaches in between.
            EventHandler browserReloader = this.ReloadBrowserEvent;
            if (browserReloader != null) browserReloader(this, EventArgs.Empty);
        }
    }
}
