using System.Windows;
using System.Windows.Controls;
using NLog;

namespace App.Views
{
    public sealed partial class LoginView : UserControl
    {
        /// <summary>
        /// Taken from SessionManager.GetInstance() once, when each LoginView is constructed.
        /// </summary>
        private readonly SessionManager session = SessionManager.GetInstance();
        public LoginView()
        {
            InitializeComponent();
        }
        private static readonly Logger logger = NLog.LogManager.GetCurrentClassLogger();
    }
}
