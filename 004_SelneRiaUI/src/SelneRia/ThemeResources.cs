/*
 * Gives the rest of the program one static place to get the skin folder and icons. SkinPath builds
 * the skin folder path from GlobalSettings.StartupPath, choosing the galrilor folder only when
 * AppTheme.Default is set and has type Galrilor. Every Bitmap property forwards to
 * UI.Themes.Default.Resources on each read, with no caching here, so it returns whatever that
 * object holds at that moment. logo_138x32 alone reads the program's own UI.Properties.Resources
 * instead.
 */
using System.IO;
using SelneRia.UI;
using Themes = SelneRia.UI.Themes;
using Brivono.Editors;
using System.Drawing;

namespace SelneRia
{
    public class ThemeResources
    {
        #region Resources

        /// <summary>
        /// custom skin
        /// </summary>
        public static string SkinPath
        {
            // Evaluated anew on every read, so a theme change between two reads yields a different
            // folder. The relative part ends in a backslash, so the result is a directory path
            // that a file name can be appended to directly.
            get
            {
                // A null AppTheme.Default is handled like any non-Galrilor theme and gets the
                // default skin folder.
                if (AppTheme.Default!=null && AppTheme.Default.ThemeType == AppThemeType.Galrilor)
                {
                    // Example: with StartupPath C:\App, Path.Combine gives
                    // C:\App\res\skins\galrilor\; the relative second argument is appended,
                    // whereas a rooted one would replace StartupPath.
                    return Path.Combine(GlobalSettings.StartupPath, @"res\skins\galrilor\");
                }
                else
                {
                    // Every theme type other than Galrilor lands here, for example
                    // C:\App\res\skins\default\ for the same StartupPath.
                    return Path.Combine(GlobalSettings.StartupPath, @"res\skins\default\");
                }
            }
        }

        /// <summary>
        /// The numeric suffix is part of the resource name, and each size is a separate property.
        /// Adding a size here needs a matching property on UI.Themes.Default.Resources, or this
        /// class will not compile.
        /// </summary>
        public static Bitmap accept_16 { get { return UI.Themes.Default.Resources.accept_16; } }
        public static Bitmap accept_24 { get { return UI.Themes.Default.Resources.accept_24; } }
        public static Bitmap arrow_left_24 { get { return UI.Themes.Default.Resources.arrow_left_24; } }
        public static Bitmap arrow_right_24 { get { return UI.Themes.Default.Resources.arrow_right_24; } }
        public static Bitmap back_24 { get { return UI.Themes.Default.Resources.back_24; } }
        public static Bitmap cancel_16 { get { return UI.Themes.Default.Resources.cancel_16; } }
        public static Bitmap cancel_24 { get { return UI.Themes.Default.Resources.cancel_24; } }
        public static Bitmap collapsed_16 { get { return UI.Themes.Default.Resources.collapsed_16; } }
        public static Bitmap collapsed2_16 { get { return UI.Themes.Default.Resources.collapsed2_16; } }
        /// <summary>
        /// Each contact icon comes as a set of three, plain, hover and pressed, all read from the
        /// same theme object; a new contact entry needs all three properties there.
        /// </summary>
        public static Bitmap contact_email_24 { get { return UI.Themes.Default.Resources.contact_email_24; } }
        public static Bitmap contact_email_hover_24 { get { return UI.Themes.Default.Resources.contact_email_hover_24; } }
        public static Bitmap contact_email_pressed_24 { get { return UI.Themes.Default.Resources.contact_email_pressed_24; } }
        public static Bitmap contact_facebook_24 { get { return UI.Themes.Default.Resources.contact_facebook_24; } }
        public static Bitmap contact_facebook_hover_24 { get { return UI.Themes.Default.Resources.contact_facebook_hover_24; } }
        public static Bitmap contact_facebook_pressed_24 { get { return UI.Themes.Default.Resources.contact_facebook_pressed_24; } }
        public static Bitmap contact_wechat_24 { get { return UI.Themes.Default.Resources.contact_wechat_24; } }
        public static Bitmap contact_wechat_hover_24 { get { return UI.Themes.Default.Resources.contact_wechat_hover_24; } }
        public static Bitmap contact_wechat_pressed_24 { get { return UI.Themes.Default.Resources.contact_wechat_pressed_24; } }
        public static Bitmap contact_weibo_24 { get { return UI.Themes.Default.Resources.contact_weibo_24; } }
        public static Bitmap contact_weibo_hover_24 { get { return UI.Themes.Default.Resources.contact_weibo_hover_24; } }
        public static Bitmap contact_weibo_pressed_24 { get { return UI.Themes.Default.Resources.contact_weibo_pressed_24; } }
        public static Bitmap contact_youtube_24 { get { return UI.Themes.Default.Resources.contact_youtube_24; } }
        public static Bitmap contact_youtube_hover_24 { get { return UI.Themes.Default.Resources.contact_youtube_hover_24; } }
        public static Bitmap contact_youtube_pressed_24 { get { return UI.Themes.Default.Resources.contact_youtube_pressed_24; } }
        public static Bitmap edit_16 { get { return UI.Themes.Default.Resources.edit_16; } }
        public static Bitmap edit_24 { get { return UI.Themes.Default.Resources.edit_24; } }
        /// <summary>
        /// These two are the only theme icons here without a size suffix in their names.
        /// </summary>
        public static Bitmap menu_device { get { return UI.Themes.Default.Resources.menu_device; } }
        public static Bitmap menu_device_selected { get { return UI.Themes.Default.Resources.menu_device_selected; } }
        public static Bitmap refresh_24 { get { return UI.Themes.Default.Resources.refresh_24; } }
        public static Bitmap reset_24 { get { return UI.Themes.Default.Resources.reset_24; } }
        public static Bitmap search_24 { get { return UI.Themes.Default.Resources.search_24; } }
        /// <summary>
        /// The themes hold no logo: the program's own one.
        /// </summary>
        public static Bitmap logo_138x32 { get { return UI.Properties.Resources.logo_138x32; } }
        /// <summary>
        /// From here on the properties again read UI.Themes.Default.Resources, so only logo_138x32
        /// above differs in source.
        /// </summary>
        public static Bitmap warning_yellow_24 { get { return UI.Themes.Default.Resources.warning_yellow_24; } }
        public static Bitmap wizard_arrow_16 { get { return UI.Themes.Default.Resources.wizard_arrow_16; } }
        public static Bitmap wizard_arrow_24 { get { return UI.Themes.Default.Resources.wizard_arrow_24; } }
        public static Bitmap wizard_arrow_32 { get { return UI.Themes.Default.Resources.wizard_arrow_32; } }
        public static Bitmap wizard_yes_16 { get { return UI.Themes.Default.Resources.wizard_yes_16; } }
        public static Bitmap wizard_yes_24 { get { return UI.Themes.Default.Resources.wizard_yes_24; } }
        public static Bitmap wizard_yes_32 { get { return UI.Themes.Default.Resources.wizard_yes_32; } }

        #endregion
    }
}
