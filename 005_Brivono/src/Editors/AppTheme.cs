using System.Drawing;

namespace Brivono.Editors
{
    /// <summary>
    /// 程序界面的主题类型。
    /// </summary>
    public enum AppThemeType
    {
        Default,
        Galrilor
    }

    /// <summary>
    /// 程序界面的主题：主题类型和强调色。
    /// </summary>
    public class AppTheme
    {
        /// <summary>
        /// 当前主题。
        /// </summary>
        public static AppTheme Default { get; set; } = new AppTheme();

        /// <summary>
        /// 主题类型。
        /// </summary>
        public AppThemeType ThemeType { get; set; } = AppThemeType.Default;

        /// <summary>
        /// 强调色。
        /// </summary>
        public Color ColorHighlight { get; set; } = Color.FromArgb(255, 128, 0);
    }

    /// <summary>
    /// 控件外观使用的皮肤。
    /// </summary>
    public static class BrivonoSkins
    {
        public const string SkinName = "Brivono";
    }
}
