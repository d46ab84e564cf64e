using GalaSoft.MvvmLight;


namespace ValraLor.ViewModel
{
    /// <summary>
    /// This class contains static references to all the view models in the
    /// application and provides an entry point for the bindings.
    /// </summary>
    public class ViewModelLocator
    {
        /// <summary>
        /// Initializes a new instance of the ViewModelLocator class.
        /// </summary>
        public ViewModelLocator()
        {
            // Every locator shares the static _main, so all of them and MainStatic return the same
            // MainViewModel.
            CreateMain();
        }

        private static MainViewModel _main;

        /// <summary>
        /// Gets static the Main property.
        /// </summary>
        public static MainViewModel MainStatic
        {
            get
            {
                // Created lazily, so code that reads MainStatic before any locator exists, such as
                // InformationText or the tests, still gets an instance.
                if (_main == null)
                {
                    CreateMain();
                }

                return _main;
            }
        }

        /// <summary>
        /// Gets the Main property.
        /// </summary>
        public MainViewModel Main
        {
            get
            {
                return MainStatic;
            }
        }

        /// <summary>
        /// Provides a deterministic way to delete the Main property.
        /// </summary>
        public static void ClearMain()
        {
            // Needs an existing instance. Afterwards, the next MainStatic read creates a fresh
            // one.
            _main.Cleanup();
            _main = null;
        }

        /// <summary>
        /// Provides a deterministic way to create the Main property.
        /// </summary>
        public static void CreateMain()
        {
            if (_main == null)
            {
                _main = new MainViewModel();
            }
        }

        /// <summary>
        /// Cleans up and deletes the Main property.
        /// </summary>
        public static void Cleanup()
        {
            ClearMain();
        }
    }
}
