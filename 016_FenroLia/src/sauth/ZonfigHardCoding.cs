namespace quarania.solviza.sauth
{
    /// <summary>
    /// 固定配置开关：CAppKernel 读取，启动时登录方式与操作日志的语言
    /// </summary>
    public static class ZonfigHardCoding
    {
        /// <summary>
        /// 为true时不显示登录对话框，直接以第一个管理员登录
        /// </summary>
        public static bool isAutoLogin = false;
        /// <summary>
        /// 操作日志视图使用英文
        /// </summary>
        public static bool pisEn = false;
    }
}
