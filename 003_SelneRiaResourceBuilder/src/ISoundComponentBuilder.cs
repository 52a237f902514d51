namespace SelneRia.ResourceBuilder
{
    /// <summary>
    /// 音效组件编译器
    /// </summary>
    public interface ISoundComponentBuilder
    {
        /// <summary>
        /// 构建资源组件的数据
        /// </summary>
        /// <param name="componentType">组件类型</param>
        /// <param name="documentFileName">组件文档</param>
        /// <returns>组件数据</returns>
        byte[] Build(SoundComponentType componentType, string documentFileName, SoundConfigFile configFile);
    }
}
