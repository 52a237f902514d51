using System;
using System.ComponentModel;

namespace SelneRia.UI
{
    /// <summary>
    /// A page that the main form shows beside the navigation pane. The main form picks the module
    /// whose HostString equals the host of the URL it navigates to.
    /// </summary>
    public class ModuleBase : DevExpress.XtraEditors.XtraUserControl
    {
        private string title;

        public ModuleBase()
        {
        }

        /// <summary>
        /// The URL host this module answers to, such as "home" or "settings".
        /// </summary>
        [Browsable(false)]
        public virtual string HostString
        {
            get { return null; }
        }

        /// <summary>
        /// The module's caption.
        /// </summary>
        [Browsable(false)]
        public string Title
        {
            get { return title; }
        }

        /// <summary>
        /// The web category of the page shown, if any.
        /// </summary>
        [Browsable(false)]
        public string CategoryId { get; private set; }

        protected void SetTitle(string title)
        {
            if (this.title == title)
                return;

            this.title = title;
            OnTitleChanged(EventArgs.Empty);
        }

        protected void SetTitle(string title, string categoryId)
        {
            this.CategoryId = categoryId;
            SetTitle(title);
        }

        /// <summary>
        /// Shows the page for args; the base reports it navigated.
        /// </summary>
        public virtual void Navigate(NavigateArguments args)
        {
            OnNavigated(new NavigatedEventArgs(args));
        }

        /// <summary>
        /// Called by the main form when another module takes this one's place.
        /// </summary>
        public virtual void LostVisible()
        {
        }

        public event EventHandler TitleChanged;

        public event EventHandler<NavigatedEventArgs> Navigated;

        /// <summary>
        /// Raised before the module moves to a URL that it did not receive through Navigate; a
        /// handler that sets Cancel takes the navigation over.
        /// </summary>
        public event EventHandler<NavigateRequiredEventArgs> NavigateRequired;

        protected virtual void OnTitleChanged(EventArgs e)
        {
            if (TitleChanged != null)
                TitleChanged(this, e);
        }

        protected virtual void OnNavigated(NavigatedEventArgs e)
        {
            if (Navigated != null)
                Navigated(this, e);
        }

        protected virtual void OnNavigateRequired(NavigateRequiredEventArgs e)
        {
            if (NavigateRequired != null)
                NavigateRequired(this, e);
        }
    }
}
