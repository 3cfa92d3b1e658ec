using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace WpfPageTransitions
{
    /// <summary>
    ///     Shows one page at a time and animates the change from one page to the next.
    /// </summary>
    public partial class PageTransition : UserControl
    {
        public static readonly DependencyProperty TransitionTypeProperty =
            DependencyProperty.Register("TransitionType", typeof(PageTransitionType), typeof(PageTransition),
                new PropertyMetadata(PageTransitionType.Fade));

        /// <summary>
        ///     The host of the page that is shown now.
        /// </summary>
        private ContentControl _currentHost;

        public PageTransition()
        {
            InitializeComponent();
        }

        public PageTransitionType TransitionType
        {
            get { return (PageTransitionType)GetValue(TransitionTypeProperty); }
            set { SetValue(TransitionTypeProperty, value); }
        }

        /// <summary>
        ///     Takes the current page out and brings the new one in, each with the animation of <see cref="TransitionType"/>.
        ///     The new page is added to this control's tree once, so it loads once and inherits the DataContext.
        /// </summary>
        public void ShowPage(UserControl newPage)
        {
            var oldHost = _currentHost;

            _currentHost = new ContentControl { Template = (ControlTemplate)Resources["PageHostTemplate"], Content = newPage };
            PageGrid.Children.Add(_currentHost);
            Animate(_currentHost, "In", null);

            if (oldHost != null)
                Animate(oldHost, "Out", (sender, e) => PageGrid.Children.Remove(oldHost));
        }

        private void Animate(ContentControl host, string direction, EventHandler completed)
        {
            host.ApplyTemplate();
            var page = (FrameworkElement)host.Template.FindName("Page", host);

            var type = TransitionType.ToString();
            if (type.EndsWith("AndFade"))
                ((Storyboard)Resources["Fade" + direction]).Begin(page);

            var storyboard = ((Storyboard)Resources[type.Replace("AndFade", "") + direction]).Clone();
            if (completed != null)
                storyboard.Completed += completed;
            storyboard.Begin(page);
        }
    }
}
