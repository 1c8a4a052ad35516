using System.Configuration;

namespace UFIDA.U8.CALLATEC.Common
{
    public static class Config
    {
        /// <summary>
        /// 图片服务器地址（以 / 结尾），取自运行程序配置的 appSettings: ServiceUrl
        /// </summary>
        public static string ServiceUrl
        {
            get { return ConfigurationManager.AppSettings["ServiceUrl"]; }
        }
    }
}
