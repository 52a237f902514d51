/*
 * Event argument types for navigation: one carries NavigateArguments, the other a NavigateUrl and
 * a Cancel flag from CancelEventArgs; each sets its value once in the constructor.
 */
using System;


namespace SelneRia.UI
{
    public class NavigatedEventArgs : EventArgs
    {
        public NavigatedEventArgs(NavigateArguments args)
        {
            this.Arguments = args;
        }

        public NavigateArguments Arguments { get; private set; }
    }

    public class NavigateRequiredEventArgs : System.ComponentModel.CancelEventArgs
    {
        public NavigateRequiredEventArgs(NavigateUrl url)
        {
            this.Url = url;
        }

        public NavigateUrl Url { get; private set; }
    }
}
