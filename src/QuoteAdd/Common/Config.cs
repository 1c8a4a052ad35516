using System.Configuration;

namespace UFIDA.U8.CALLATEC.Common
{
    public static class Config
    {
        /// <summary>
        /// 图片服务器地址（以 / 结尾），取自运行程序配置的 appSettings: ServiceUrl。
        /// 直接读程序的配置文件：Mono 下调用过 Web 服务后 ConfigurationManager.AppSettings 不再读它
        /// </summary>
        public static string ServiceUrl
        {
            get { return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["ServiceUrl"].Value; }
        }
    }
}
