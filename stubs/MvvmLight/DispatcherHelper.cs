// Stand-in for MvvmLight's GalaSoft.MvvmLight.Threading.DispatcherHelper.
using System.Windows.Threading;

namespace GalaSoft.MvvmLight.Threading
{
    public static class DispatcherHelper
    {
        public static Dispatcher UIDispatcher { get; private set; }

        /// <summary>
        /// Keeps the calling thread's dispatcher as the UI dispatcher.
        /// </summary>
        public static void Initialize()
        {
            UIDispatcher = Dispatcher.CurrentDispatcher;
        }
    }
}
