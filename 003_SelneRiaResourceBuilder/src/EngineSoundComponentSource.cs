namespace SelneRia.ResourceBuilder
{
    /// <summary>
    /// 表示引擎的音效元件源。Its packing is not part of these sources, so Build writes nothing.
    /// </summary>
    public class EngineSoundComponentSource : SoundComponentSource
    {
        public EngineSoundComponentSource()
            : base(SoundComponentType.Engine)
        {
        }
    }
}
