/*
 * Base for lazily created singletons. Each closed SingleObject<T> keeps its own instance, built
 * once through reflection, even from a non-public constructor, under a double-checked lock.
 */
namespace Octopus.Common
{
    public abstract class SingleObject<T> where T : class
    {
        private static readonly object _lock = new object();

        protected SingleObject()
        {
        }

        public static T Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_lock)
                    {
                        if (_instance == null)
                        {
                            _instance = (T)System.Activator.CreateInstance(typeof(T), true);
                        }
                    }
                }
                return _instance;
            }
        }

        private static T _instance;
    }
}
