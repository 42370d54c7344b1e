namespace Galletor.Hunter.Framework.Common
{
    /// <summary>
    /// One shared instance of T, made on first use.
    /// </summary>
    public class Singleton<T> where T : class, new()
    {
        private static T mInstance;

        public static T Instance
        {
            get { return mInstance ?? (mInstance = new T()); }
        }
    }
}
