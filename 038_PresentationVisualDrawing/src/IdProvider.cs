using System;

namespace Presentation.VisualDrawing
{
    /// <summary>
    /// Singleton class that provides a new Id for Elements and ElementCollections.
    /// </summary>
    public class IdProvider
    {
        /// <summary>
        /// Delegate that is used to provide a new Id.
        /// </summary>
        public delegate Guid IdProviderFunc();

        private IdProviderFunc mNewGuid;

        /// <summary>
        /// Gets and sets the delegate used to provide a new Id.
        /// </summary>
        public IdProviderFunc NewGuid
        {
            get
            {
                // Unreachable through the setter, which rejects null, and the private constructor
                // assigns a default, but kept as a guard.
                if (mNewGuid == null)
                    throw new Exception(
                        "The VisualDrawing.Elements.IdProvider.Provider.NewGuid must be set first.");
                return mNewGuid;
            }
            set
            {
                // Rejecting null keeps the getter from ever returning a null delegate.
                if (value != null)
                {
                    mNewGuid = value;
                }
                else
                {
                    throw new Exception(
                        "NewGuid delegate can't be set to null.");
                }
            }
        }

        private static IdProvider mInstance;

        /// <summary>
        /// Returns the registered provider. If no provider exists, a new one is generated.
        /// </summary>
        public static IdProvider Provider
        {
            get
            {
                // Lazy creation with no locking, so two threads reaching this first may each build
                // an instance and one replaces the other.
                if (mInstance == null)
                    mInstance = new IdProvider();
                return mInstance;
            }
        }

        private IdProvider()
        {
            // Defaults to random GUIDs until a caller installs another generator.
            mNewGuid = Guid.NewGuid;
        }


    }
}
