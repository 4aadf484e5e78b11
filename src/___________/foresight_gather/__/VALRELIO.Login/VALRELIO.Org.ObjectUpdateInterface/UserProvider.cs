/*
 * Creates an IUserInterface instance by reflection from the type name given to the constructor on
 * first request, and returns the same instance afterwards, in the same steps as
 * OrgDataSyncProvider.
 */
using System;
using VALRELIO.Org.ObjectUpdateInterface;

namespace VALRELIO.Org.ObjectUpdateInterface
{
    /// <summary>
    /// 加载用户刷新dll
    /// </summary>
    public class UserProvider
    {
        public UserProvider(string source)
        {
            ORGUSER_LOADER_CLASS = source;
        }

        private string ORGUSER_LOADER_CLASS = "";

        private IUserInterface _orgUserLoader;


        /// <summary>
        /// An empty name or an unresolvable type returns null without caching, so later calls try
        /// again. A type that does not implement IUserInterface, or one that cannot be constructed,
        /// raises an exception that wraps the cause with the type name.
        /// </summary>
        public IUserInterface OrgUserLoader()
        {
            if (_orgUserLoader == null)
            {
                try
                {
                    if (string.IsNullOrEmpty(this.ORGUSER_LOADER_CLASS))
                    {
                        return null;
                    }

                    Type type = Type.GetType(ORGUSER_LOADER_CLASS);

                    if (type == null)
                    {
                        return null;
                    }

                    if (!typeof(IUserInterface).IsAssignableFrom(type))
                    {
                        throw new Exception("not typeof .." + ": " + this.ORGUSER_LOADER_CLASS);
                    }

                    this._orgUserLoader = Activator.CreateInstance(type) as IUserInterface;
                }
                catch (Exception ex)
                {
                    throw new Exception("fail to Create ... " + ": " + this.ORGUSER_LOADER_CLASS, ex);
                }
            }

            return this._orgUserLoader;
        }

    }
}
