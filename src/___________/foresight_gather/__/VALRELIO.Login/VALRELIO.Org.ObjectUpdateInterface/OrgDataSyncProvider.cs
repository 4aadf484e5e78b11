/*
 * Builds an IOrgDataSyncDispose implementation by reflection from the type name passed to the
 * constructor. It creates the instance on the first OrgDataSyncLoader call and returns that same
 * instance afterwards. The remaining properties only hold sync settings and progress values for
 * callers to read and set.
 */
using System;

namespace VALRELIO.Org.ObjectUpdateInterface
{
    /// <summary>
    /// 加载组织同步dll
    /// </summary>
    public class OrgDataSyncProvider
    {
        public OrgDataSyncProvider(string source)
        {
            ORGDATASYNC_LOADER_CLASS = source;
        }

        private string ORGDATASYNC_LOADER_CLASS = "" ;

        private IOrgDataSyncDispose _orgDataSyncLoader;


        /// <summary>
        /// Returns null and caches nothing when the name is empty or Type.GetType cannot resolve
        /// it, so later calls try again. Type.GetType needs an assembly-qualified name for types
        /// outside the calling assembly and mscorlib.
        /// </summary>
        public IOrgDataSyncDispose OrgDataSyncLoader()
        {
            if (_orgDataSyncLoader == null)
            {
                try
                {
                    if (string.IsNullOrEmpty(this.ORGDATASYNC_LOADER_CLASS))
                    {
                        return null;
                    }

                    Type type = Type.GetType(ORGDATASYNC_LOADER_CLASS);

                    if (type == null)
                    {
                        return null;
                    }

                    if (!typeof(IOrgDataSyncDispose).IsAssignableFrom(type))
                    {
                        // This is thrown inside the try, so the catch below wraps it and callers
                        // see it as the inner exception.
                        throw new Exception("not typeof .." + ": " + this.ORGDATASYNC_LOADER_CLASS);
                    }

                    this._orgDataSyncLoader = Activator.CreateInstance(type) as IOrgDataSyncDispose;
                }
                catch (Exception ex)
                {
                    throw new Exception("fail to Create ... " + ": " + this.ORGDATASYNC_LOADER_CLASS, ex);
                }
            }

            return this._orgDataSyncLoader;
        }

        /// <summary>
        /// 业务系统解析消息时，自定义的处理器Id
        /// </summary>
        public long DisposerId { get; set; }

        /// <summary>
        /// 通知类型
        /// </summary>
        public string NotifyType { get; set; }

        /// <summary>
        /// 最后同步变化Id
        /// </summary>
        public long LastSyncChangeId { get; set; }

        /// <summary>
        /// 最后同步的时间
        /// </summary>
        public DateTime LastSyncTime { get; set; }
    }
}
