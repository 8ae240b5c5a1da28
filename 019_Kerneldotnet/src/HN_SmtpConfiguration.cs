namespace Kernel.dotnet
{
    /// <summary>
    /// 电子邮件配置
    /// </summary>
    public class HN_SmtpConfiguration
    {
        /// <summary>
        /// 发件人电子邮件地址
        /// </summary>
        public string EmailUser { get; set; }
        /// <summary> 
        /// 邮箱账号
        /// </summary>
        public string Account { get; set; }
        /// <summary>
        /// 邮箱密码
        /// </summary>
        public string UserPassword { get; set; }
        /// <summary>
        /// 邮箱域名
        /// </summary>
        public string Host { get; set; }
        /// <summary>
        /// 端口
        /// </summary>
        public int Port { get; set; }
    }
}
