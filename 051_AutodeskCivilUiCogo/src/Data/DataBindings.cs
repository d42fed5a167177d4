namespace Autodesk.Civil.UiCogo.Data
{
    /// <summary>
    /// Holds the data objects that the UI binds to.
    /// </summary>
    public class DataBindings
    {
        #region Properties

        private CommonProperties commonProperties = null;
        public CommonProperties CommonProperties
        {
            get
            {
                // Created on first access; every later call returns the same instance.
                if (commonProperties == null)
                {
                    commonProperties = new CommonProperties();
                }

                return commonProperties;
            }
        }

        #endregion

        // Used only internally
        internal DataBindings() { }

        ~DataBindings() { }
    }
}
