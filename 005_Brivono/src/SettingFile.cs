/*
 * Lays out named settings as fixed byte slots in a store that a subclass reads and writes through
 * Read and Write. A subclass registers items with Add, and each item is placed at the current byte
 * count, so the slots follow the order of the Add calls. GetValue reads a slot and decodes it with
 * SettingHelper for the item's type. SetValue encodes a value, fits it to the slot and writes the
 * whole slot.
 */
namespace Brivono {
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 设置文件
    /// </summary>
    [Serializable]
    public abstract class SettingFile {
        // Methods
        protected SettingFile() {
            this.byteCount = 0;
            // Keys ignore case, so "Port" and "port" name the same item, and adding both throws.
            this.settings = new Dictionary<string, SettingItem>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 添加一个新的设置项
        /// </summary>
        /// <param name="key">设置项的键</param>
        /// <param name="item">设置项</param>
        protected void Add(string key, SettingItem item) {
            // The dictionary insert runs first, so a duplicate key throws before the byte count
            // grows.
            this.settings.Add(key, item);
            // The next item starts right after this one: if the first slot is 4 bytes long, the
            // second starts at position 4.
            this.byteCount += item.Length;
        }

        /// <summary>
        /// 添加一个新的设置项
        /// </summary>
        /// <param name="key">设置项的键</param>
        /// <param name="type">设置项的数据类型</param>
        protected void Add(string key, SettingType type) {
            this.Add(key, new SettingItem(this.byteCount, type));
        }

        /// <summary>
        /// 添加一个新的设置项-主要用于String类型
        /// </summary>
        /// <param name="key">设置项的键</param>
        /// <param name="type">设置项的数据类型</param>
        /// <param name="length">数据类型的的长度</param>
        protected void Add(string key, SettingType type, int length) {
            // SettingItem raises a length below the type's minimum to that minimum.
            this.Add(key, new SettingItem(this.byteCount, type, length));
        }

        /// <summary>
        /// 清空配置文件
        /// </summary>
        public void Clear() {
            // Writes one zero byte at a time over every position below ByteCount, including space
            // reserved with SetByteCount. A subclass therefore sees ByteCount separate one-byte
            // Write calls.
            for (int i = 0; i < this.byteCount; i++) {
                this.Write(i, new byte[1], 0, 1);
            }
        }

        /// <summary>
        /// 根据设置项的键获取设置的值
        /// </summary>
        /// <param name="key">设置项的键</param>
        /// <exception cref="ArgumentOutOfRangeException">键不存在</exception>
        /// <returns>设置项</returns>
        protected object GetValue(string key) {
            // A missing key raises ArgumentOutOfRangeException, which TryGetValue turns into
            // false.
            if (!this.settings.ContainsKey(key)) {
                throw new ArgumentOutOfRangeException("key", string.Format("不包含Key={0}的项。", key));
            }
            SettingItem item = this.settings[key];
            byte[] buffer = new byte[item.Length];
            // The buffer is exactly the slot length, and whatever Read puts into it is decoded as
            // the item's type.
            this.Read(item.Position, buffer, 0, item.Length);
            return SettingHelper.FromBytes(item.Type, buffer, 0, buffer.Length);
        }

        /// <summary>
        /// 根据设置项的键获取设置的值，获取失败时返回默认值
        /// </summary>
        /// <param name="key">设置项的键</param>
        /// <param name="defaultValue">获取失败时返回的默认值</param>
        /// <returns>设置项</returns>
        public object GetValue(string key, object defaultValue) {
            object value;
            if (this.TryGetValue(key, out value)) {
                return value;
            }
            else {
                return defaultValue;
            }
        }

        /// <summary>
        /// 尝试获取设置的值
        /// </summary>
        /// <param name="key">设置项的键</param>
        /// <param name="value">设置项的值-返回值</param>
        /// <returns>TRUE-获取设置项的值成功 FALSE-获取设置项的值失败</returns>
        public bool TryGetValue(string key, out object value) {
            // Any exception, whether from the key check, Read or decoding, gives false with a null
            // value.
            try {
                value = this.GetValue(key);
                return true;
            }
            catch (Exception) {
                value = null;
                return false;
            }
        }

        /// <summary>
        /// 将关键值转换为设置项
        /// </summary>
        /// <param name="key">设置项的键</param>
        /// <param name="value">设置项的值</param>
        /// <exception cref="Exception">配置文件中不存在指定的设置项</exception>
        /// <exception cref="ArgumentNullException">参数Key不允许为Null</exception>
        protected void SetValue(string key, object value) {
            if (!this.settings.ContainsKey(key)) {
                throw new Exception();
            }
            SettingItem item = this.settings[key];
            // A new buffer starts zeroed, so a null value clears the slot, a shorter encoding is
            // zero-padded and a longer one is cut. With an 8-byte slot, 5 encoded bytes are
            // written followed by 3 zeros.
            byte[] buffer = new byte[item.Length];
            if (value != null) {
                byte[] sourceArray = SettingHelper.ToBytes(item.Type, value);
                for (int i = 0; i < Math.Min(sourceArray.Length, buffer.Length); i++) {
                    buffer[i] = sourceArray[i];
                }
            }
            this.Write(item.Position, buffer, 0, buffer.Length);
        }

        protected void SetByteCount(int value) {
            // The count can only grow. Items added later start at the new count, which leaves the
            // gap as reserved space.
            if (value < this.byteCount) {
                throw new ArgumentException("不能比已有数据短。", "value");
            }
            this.byteCount = value;
        }

        /// <summary>
        /// 从配置文件中读取设置
        /// </summary>
        /// <param name="position">读取配置文件时的文件位置</param>
        /// <param name="buffer">读取配置文件时的的缓冲流</param>
        /// <param name="offset">读取配置文件时的文件偏移</param>
        /// <param name="count">读取数据的长度</param>
        /// <returns>从当前流中将字节读入字节数组并将流内的位置提升了读取的字节数</returns>
        protected abstract int Read(int position, byte[] buffer, int offset, int count);
        /// <summary>
        /// 将设置值写入到配置文件
        /// </summary>
        /// <param name="position">写入设置时的文件数位置</param>
        /// <param name="buffer">写入设置时的的缓冲流</param>
        /// <param name="offset">写入设置时的文件偏移</param>
        /// <param name="count">写入数据的长度</param>
        protected abstract void Write(int position, byte[] buffer, int offset, int count);


        // Properties
        /// <summary>
        /// 设置文件的字节数
        /// </summary>
        public int ByteCount {
            get {
                return this.byteCount;
            }
        }


        // Fields
        private int byteCount;
        private Dictionary<string, SettingItem> settings;
    }
}
