/*
 * Event payload carrying the UserControl page to navigate to; the page is fixed at construction
 * because the setter is private.
 */
using System;
using System.Windows.Controls;

namespace WelviNo.EventArgs
{
    public class OnNavigationRequestEventArgs : System.EventArgs
    {
        public OnNavigationRequestEventArgs(UserControl page)
        {
            Page = page;
        }

        private UserControl _page;

        public UserControl Page
        {
            get { return _page; }
            private set { _page = value; }
        }
    }
}
