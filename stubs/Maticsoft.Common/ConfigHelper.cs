// Replacement of the Maticsoft.Common helper library: ConfigHelper on the app's settings (ConfigurationManager.AppSettings).
using System.Configuration;

namespace Maticsoft.Common
{
    /// <summary>
    /// web.config/app.config 操作类
    /// </summary>
    public sealed class ConfigHelper
    {
        /// <summary>
        /// 得到AppSettings中的配置字符串信息，没有时为空串
        /// </summary>
        public static string GetConfigString(string key)
        {
            return ConfigurationManager.AppSettings[key] ?? "";
        }

        /// <summary>
        /// 得到AppSettings中的配置int信息，没有或不是数字时为0
        /// </summary>
        public static int GetConfigInt(string key)
        {
            int result;
            int.TryParse(GetConfigString(key), out result);
            return result;
        }
    }
}
