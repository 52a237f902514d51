using Brivono.Utils;

namespace SelneRia.AdminTools
{
    /// <summary>
    /// Result codes for device requests; zero alone means success, and existing values should keep
    /// their numbers.
    /// </summary>
    public enum DeviceRequestError
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success = 0,

        /// <summary>
        /// 没有记录
        /// </summary>
        NoRecord = 1,

        /// <summary>
        /// 存在记录
        /// </summary>
        RecordExists = 2,

        /// <summary>
        /// 参数过少
        /// </summary>
        ParameterTooFew = 3
    }
}
