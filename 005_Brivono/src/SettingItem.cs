namespace Brivono {
    using System;

    /// <summary>
    /// 设置项
    /// </summary>
    [Serializable]
    public class SettingItem {
        // Methods
        /// <summary>
        /// 使用指定的参数创建一个实例
        /// </summary>
        /// <param name="position">设置值在文件中的起始位置</param>
        /// <param name="type">设置值的数据类型</param>
        public SettingItem(int position, SettingType type)
            : this(position, type, 0) {
        }

        /// <summary>
        /// 使用指定的参数和长度创建一个实例
        /// </summary>
        /// <param name="position">设置值在文件中的起始位置</param>
        /// <param name="type">设置值的数据类型</param>
        /// <param name="length">设置struct的长度和数组的长度</param>
        public SettingItem(int position, SettingType type, int length) {
            this.Position = position;
            this.Type = type;
            this.Length = length;
            // A length below the type's minimum is replaced by that minimum, so length 0 on a
            // fixed-size type yields the type's own size.
            int minLength = SettingHelper.GetMinLength(type);
            // Larger lengths are kept as given, so any type can reserve more bytes than its
            // minimum.
            this.Length = Math.Max(minLength, length);
        }


        // Properties
        /// <summary>
        /// 设置值的类型
        /// </summary>
        public SettingType Type { get; private set; }
        /// <summary>
        /// 设置值在文件中的起始位置
        /// </summary>
        public int Position { get; private set; }
        /// <summary>
        /// 设置值的长度-数值类型的长度是确定的，String 类型的长度为自定义的长度
        /// </summary>
        public int Length { get; private set; }
    }
}
