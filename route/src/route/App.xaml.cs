using System.Windows;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;

namespace Route
{
    public partial class App : Application
    {
        /// <summary>
        /// The frame that shows the pages; it opens the default task's page, MainPage.xaml.
        /// </summary>
        public PhoneApplicationFrame RootFrame { get; private set; }

        public App()
        {
            InitializeComponent();

            RootFrame = new PhoneApplicationFrame();
            RootFrame.Navigated += CompleteInitializePhoneApplication;
        }

        // The frame becomes the visual root once the first page has been navigated to.
        private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e)
        {
            if (RootVisual != RootFrame)
                RootVisual = RootFrame;
            RootFrame.Navigated -= CompleteInitializePhoneApplication;
        }
    }
}
