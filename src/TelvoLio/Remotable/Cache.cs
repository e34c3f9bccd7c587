using System;

namespace TelvoLio.Remotable
{
	/// <summary>
	/// This is a singleton.
	/// </summary>
	public class Cache
	{
        /// <summary>
        /// This is where the Singleton instance is actually held.
        /// </summary>
        private static Cache _instance = null;                        
        /// <summary>
        /// Holds the single watcher that receives form ids; a later Attach replaces the earlier
        /// one.
        /// </summary>
        public static IObserver Observer;
                    
        /// <summary>
        /// By making the constructor private, we make it so that only
        /// our Singleton class can create an instance of itself.
        /// </summary>
        private Cache()
        {
        }

        public static void Attach(IObserver observer)
        {
            Observer = observer;
        }

        /// <summary>
        /// After the singleton is instantiated, this property
        /// is the only avenue through which users can access the
        /// singleton object.
        /// </summary>
        public static Cache GetInstance()
        {
            // The check is not locked, so two threads arriving together could each create an
            // instance.
            if(_instance == null)
            {
                _instance = new Cache();

            }
            return _instance;
        }
        public int formID
        {
            set
            {
                // Setting formID before Attach throws NullReferenceException, because Observer is
                // still null.
                Observer.Notify(value);
            }         
        }

    }
}
