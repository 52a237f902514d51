/*
 * Contract for one sound device: identity and endpoint, its config and vehicles, audio writing,
 * and hardware commands. Audio writing comes in two forms. WriteAudioAsync reports through the
 * WriteAudioProgressChanged and WriteAudioCompleted events, while WriteAudio reports through the
 * IBackgroundWorker passed in. Both take a vehicle id, a custom id, license bytes, the sound data
 * and its config file.
 */
using System;
using System.ComponentModel;


namespace SelneRia
{
    public interface ISoundDevice
    {
        /// <summary>
        /// Typed as ProtocalVersion despite its name, so it tells which protocol generation the
        /// device uses.
        /// </summary>
        ProtocalVersion DeviceType { get; }

        DeviceEndPoint EndPoint { get; }
        Guid Id { get; }
        DeviceEntry Information { get; }

        string FriendlyName { get; }

        IDeviceConfig Config { get; }
        /// <summary>
        /// A method rather than a property, returning the IDeviceFlashInfo view of total and free
        /// flash space.
        /// </summary>
        IDeviceFlashInfo GetFlashSpaceInfo();

        AudioType[] GetSupportedTracks();

        /// <summary>
        /// 当前机型下所有种类声音数据
        /// </summary>
        Vehicle[] Vehicles { get; }

        #region 改名
        void ChangeName(String name);
        #endregion

        #region 保存配置
        /// <summary>
        /// 保存配置
        /// </summary>
        void SaveConfig();
        #endregion

        #region 写入音频
        /// <summary>
        /// 写入声音资源
        /// </summary>
        /// <remarks>
        /// 异步的，写入声音的进度报告通过 WriteAudioProgressChanged 事件触发
        /// </remarks>
        void WriteAudioAsync(byte vehicleId, byte customId, byte[] license, SoundData audioFile, SoundConfigFile config);

        /// <summary>
        /// 写入音频
        /// </summary>
        /// <remarks>
        /// 同步的，写入声音的进度报告通过 IBackgroundWorker 接口实例实时通知
        /// </remarks>
        void WriteAudio(IBackgroundWorker bw, byte vehicleId, byte customId, byte[] license, SoundData audioFile, SoundConfigFile config);
        #endregion
        #region Misc

        UInt16 GetThrottlePosition(Byte channelId);

        /// <summary>
        /// Write protection is set and read through this matching pair of methods.
        /// </summary>
        void SetStorageWriteProtected(Boolean writeProtected);

        Boolean GetStorageWriteProtected();

        HardwareInfo GetHardwareInfo();

        void WriteDeviceInfo(DeviceInfo deviceInfo);

        void ProduceCommand(UInt32 delay);

        event EventHandler<ProgressChangedEventArgs> WriteAudioProgressChanged;
        event EventHandler<CompletedEventArgs> WriteAudioCompleted;
        event EventHandler FriendlyNameChanged;
        event EventHandler SystemConfigChanged;
        event EventHandler VehicleChanged;
        #endregion

        IProtocal Protocal { get; }

        SoundComponentItem[] GetAudioInfos(Byte vehicleId);

        /// <summary>
        /// Both take a Vehicle and act on that vehicle's audio settings, one writing and one
        /// re-reading them.
        /// </summary>
        void SaveAudioConfig(Vehicle vehicle);

        void ReloadAudioConfig(Vehicle vehicle);
    }
}
