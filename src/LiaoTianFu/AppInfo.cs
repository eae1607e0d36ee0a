namespace LiaoTianFu
{
    /// <summary>
    /// 程序信息，Program 启动时加载
    /// </summary>
    public class AppInfo
    {
        public static AppInfo Load()
        {
            return new AppInfo();
        }
    }
}
