namespace SelneRia.AdminTools
{
    /// <summary>
    /// 文件类型（对话框过滤器）。
    /// </summary>
    public static class MimeType
    {
        /// <summary>
        /// 音频文件的打开/保存对话框过滤器。
        /// </summary>
        public static string GetAudioFileFilter()
        {
            // Description and pattern alternate around '|', and ';' separates patterns within one
            // entry, so the parts must come in pairs.
            return "音频文件(*.wav;*.mp3)|*.wav;*.mp3|所有文件|*.*";
        }
    }
}
