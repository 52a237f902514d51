using System;
using System.Collections.Generic;
using System.Threading;
using Brivono.Utils;
using SelneRia.Devices.Messaging;

namespace SelneRia.Devices
{
	/// <summary>
	/// A connected first-generation module (one vehicle); SoundDeviceV2 and SoundDeviceV3 serve
	/// the later generations. Opening it reads the system config, and each vehicle's sound config
	/// and installed sounds, from the module. Vehicle ids are 0-based here and 1-based on the wire.
	/// </summary>
	public class SoundDevice : DeviceBase, ISoundDevice
	{
		protected static readonly BitFormatter formatter = Message.Formatter;

		readonly DeviceEntry information;
		readonly Protocal protocal;
		readonly IDeviceConfig config;
		readonly Vehicle[] vehicles;
		volatile bool writeAudioRunning = false;
		volatile bool writeAudioCancel = false;

		public SoundDevice(DeviceEntry information, Protocal protocal)
			: base(information.EndPoint)
		{
			this.information = information;
			this.protocal = protocal;
			UpdateProtocal(information.Model.DeviceType, protocal);
			protocal.IsSupportedMultiRW = protocal.CheckSupportedMultiRW();

			config = CreateDeviceConfig();
			config.FriendlyName = information.FriendlyName;
			vehicles = new Vehicle[information.VehicleCount];
			for (byte i = 0; i < vehicles.Length; i++)
				vehicles[i] = new Vehicle(this, i, CreateAudioConfig());

			// A module without a valid firmware answers no config request.
			if (information.FirmwareIsValid)
			{
				config.FromBytes(protocal.Request(Command.ReadSystemCfg), 0);
				foreach (Vehicle vehicle in vehicles)
					vehicle.ReloadConfig();
			}
		}

		protected virtual IDeviceConfig CreateDeviceConfig()
		{
			return new EssVersion1.DeviceConfig();
		}

		protected virtual IAudioConfig CreateAudioConfig()
		{
			return new EssVersion1.AudioConfig();
		}

		/// <summary>
		/// Sets the protocol up for a generation: a first-generation module takes at most 80 bytes
		/// of sound a frame, the later ones 512.
		/// </summary>
		public static void UpdateProtocal(ProtocalVersion version, Protocal protocal)
		{
			protocal.MaxBlockLength = Math.Min(protocal.MaxBlockLength, version == ProtocalVersion.EssVersion1 ? (ushort)80 : (ushort)512);
		}

		#region 属性
		public ProtocalVersion DeviceType
		{
			get { return information.Model.DeviceType; }
		}

		public override DeviceEntry Information
		{
			get { return information; }
		}

		public override IProtocal Protocal
		{
			get { return protocal; }
		}

		public IDeviceConfig Config
		{
			get { return config; }
		}

		public Vehicle[] Vehicles
		{
			get { return vehicles; }
		}

		public bool WriteAudioRunning
		{
			get { return writeAudioRunning; }
		}
		#endregion 属性

		public event EventHandler<ProgressChangedEventArgs> WriteAudioProgressChanged;
		public event EventHandler<CompletedEventArgs> WriteAudioCompleted;
		public event EventHandler FriendlyNameChanged;
		public event EventHandler SystemConfigChanged;
		public event EventHandler VehicleChanged;

		public IDeviceFlashInfo GetFlashSpaceInfo()
		{
			byte[] data = protocal.Request(Command.ReadFlashInfo);
			return new EssVersion1.DeviceFlashInfo()
			{
				FlashSize = formatter.GetUInt32(data, 0),
				FlashFreeAreaSize = formatter.GetUInt32(data, 4),
			};
		}

		public AudioType[] GetSupportedTracks()
		{
			return Array.ConvertAll(protocal.Request(Command.ReadSupportedTracks), b => (AudioType)b);
		}

		/// <summary>
		/// One item a supported track; an empty slot has Guid.Empty.
		/// </summary>
		public SoundComponentItem[] GetAudioInfos(Byte vehicleId)
		{
			AudioType[] tracks = GetSupportedTracks();
			SoundComponentItem[] items = new SoundComponentItem[tracks.Length];
			for (int i = 0; i < tracks.Length; i++)
			{
				byte[] data = protocal.Request(Command.ReadEngineName, (byte)(vehicleId + 1), (byte)tracks[i]);
				if (data.Length < 56)
				{
					items[i] = new SoundComponentItem(Guid.Empty, tracks[i], null);
					continue;
				}
				byte[] id = new byte[16];
				Array.Copy(data, id, 16);
				items[i] = new SoundComponentItem(new Guid(id), tracks[i], Message.GetString(data, 16, 40));
			}
			return items;
		}

		public void ChangeName(String name)
		{
			byte[] data = new byte[40];
			Message.FormatString(data, 0, 40, name);
			protocal.Request(Command.WriteDeviceName, data);
			information.FriendlyName = name;
			config.FriendlyName = name;
			if (FriendlyNameChanged != null)
				FriendlyNameChanged(this, EventArgs.Empty);
		}

		public void SaveConfig()
		{
			protocal.Request(Command.WriteSystemCfg, config.ToBytes(information.ConfigVersion));
			if (SystemConfigChanged != null)
				SystemConfigChanged(this, EventArgs.Empty);
		}

		public void SaveAudioConfig(Vehicle vehicle)
		{
			byte[] data = new byte[1 + DeviceConfig.Length];
			data[0] = (byte)(vehicle.Id + 1);
			vehicle.Config.ToBytes(data, 1);
			protocal.Request(Command.WriteAudioCfg, data);
		}

		public void ReloadAudioConfig(Vehicle vehicle)
		{
			vehicle.Config.FromBytes(protocal.Request(Command.ReadAudioCfg, (byte)(vehicle.Id + 1)), 0);
		}

		/// <summary>
		/// Reads every vehicle's sound config and sounds again, then raises VehicleChanged.
		/// </summary>
		public void ReloadAllVehicles()
		{
			foreach (Vehicle vehicle in vehicles)
				vehicle.ReloadConfig();
			OnVehicleChanged();
		}

		protected void OnVehicleChanged()
		{
			if (VehicleChanged != null)
				VehicleChanged(this, EventArgs.Empty);
		}

		#region 写入音频
		/// <summary>
		/// Runs WriteAudio on its own thread; progress comes through WriteAudioProgressChanged and
		/// the end (error, cancelled or done) through WriteAudioCompleted.
		/// </summary>
		public void WriteAudioAsync(byte vehicleId, byte customId, byte[] license, SoundData audioFile, SoundConfigFile config)
		{
			if (writeAudioRunning)
				throw new InvalidOperationException("A sound is being written.");

			writeAudioRunning = true;
			writeAudioCancel = false;
			Thread thread = new Thread(() =>
			{
				Exception error = null;
				try
				{
					WriteAudio(new AsyncWorker(this), vehicleId, customId, license, audioFile, config);
				}
				catch (Exception ex)
				{
					error = ex;
				}
				writeAudioRunning = false;
				if (WriteAudioCompleted != null)
					WriteAudioCompleted(this, new CompletedEventArgs(information, null, error, error == null && writeAudioCancel, DateTime.Now));
			});
			thread.IsBackground = true;
			thread.Start();
		}

		public void CancelWriteAudioAsync()
		{
			writeAudioCancel = true;
		}

		/// <summary>
		/// Sends the licence first (a module that refuses it ends the write with
		/// DeviceLicenseException), then each track of the sound: a start frame and the data in
		/// blocks of Protocal.MaxBlockLength, several frames a request when the module takes
		/// them. Then the sound's settings go to the vehicle's config, and the vehicle is read
		/// again.
		/// </summary>
		public void WriteAudio(IBackgroundWorker bw, byte vehicleId, byte customId, byte[] license, SoundData audioFile, SoundConfigFile config)
		{
			byte vehicle = (byte)(vehicleId + 1);
			byte[] data = new byte[18 + license.Length];
			data[0] = vehicle;
			data[1] = customId;
			Array.Copy(audioFile.Id.ToByteArray(), 0, data, 2, 16);
			Array.Copy(license, 0, data, 18, license.Length);
			protocal.Request(Command.WriteLicense, data);

			long total = 0, done = 0;
			foreach (SoundComponent track in audioFile.Tracks.Values)
				total += track.RawData.Length;

			int block = protocal.MaxBlockLength;
			int batch = protocal.IsSupportedMultiRW ? 8 : 1;
			foreach (KeyValuePair<SoundComponentType, SoundComponent> track in audioFile.Tracks)
			{
				byte[] raw = track.Value.RawData;
				data = new byte[63];
				data[0] = vehicle;
				data[1] = customId;
				data[2] = (byte)track.Key;
				formatter.FormatUInt32(data, 3, (uint)raw.Length);
				Array.Copy(audioFile.Id.ToByteArray(), 0, data, 7, 16);
				Message.FormatString(data, 23, 40, audioFile.Name);
				protocal.Request(Command.WriteSoundDataStart, data);

				for (int offset = 0; offset < raw.Length; )
				{
					if (bw.CancellationPending)
						return;

					List<Message> frames = new List<Message>();
					while (frames.Count < batch && offset < raw.Length)
					{
						int count = Math.Min(block, raw.Length - offset);
						data = new byte[4 + count];
						formatter.FormatUInt32(data, 0, (uint)offset);
						Array.Copy(raw, offset, data, 4, count);
						frames.Add(new Message(Command.WriteSoundData, data));
						offset += count;
						done += count;
					}
					protocal.Request(frames);

					string description = string.Format("Writing {0}...", track.Key);
					if (protocal.BandwidthVisible)
						description += string.Format(" ({0}/s)", Brivono.Utils.CommonMethods.GetReadableByteCount((long)protocal.Bandwidth));
					bw.ReportProgress((int)(done * 100 / total), description);
				}
			}

			// The package's settings block is the vehicle's sound config block.
			if (config != null)
			{
				data = new byte[1 + DeviceConfig.Length];
				data[0] = vehicle;
				Array.Copy(config.Data, 0, data, 1, Math.Min(config.Data.Length, DeviceConfig.Length));
				protocal.Request(Command.WriteAudioCfg, data);
			}
			vehicles[vehicleId].ReloadConfig();
			OnVehicleChanged();
		}

		/// <summary>
		/// Hands WriteAudio's progress on to WriteAudioProgressChanged.
		/// </summary>
		class AsyncWorker : IBackgroundWorker
		{
			readonly SoundDevice owner;

			public AsyncWorker(SoundDevice owner)
			{
				this.owner = owner;
			}

			public void ReportProgress(int percentProgress, String message)
			{
				if (owner.WriteAudioProgressChanged != null)
					owner.WriteAudioProgressChanged(owner, new ProgressChangedEventArgs(owner.information, percentProgress, message, DateTime.Now));
			}

			public Boolean CancellationPending
			{
				get { return owner.writeAudioCancel; }
			}
		}
		#endregion 写入音频

		#region Misc
		public UInt16 GetThrottlePosition(Byte channelId)
		{
			return formatter.GetUInt16(protocal.Request(Command.GetThrottlePosition, channelId), 0);
		}

		public void SetStorageWriteProtected(Boolean writeProtected)
		{
			protocal.Request(Command.MassStorageWriteStatus, (byte)(writeProtected ? 1 : 0));
		}

		public Boolean GetStorageWriteProtected()
		{
			return protocal.Request(Command.MassStorageWriteStatus)[0] != 0;
		}

		public HardwareInfo GetHardwareInfo()
		{
			byte[] data = protocal.Request(Command.ReadHardwareInfo);
			return new HardwareInfo() { CrystalState = data[0] != 0, PowerAmplifier = formatter.GetUInt16(data, 1) / 100f };
		}

		/// <summary>
		/// Writes the ISN with its region, the manufacturer, the model name and the serial number.
		/// </summary>
		public void WriteDeviceInfo(DeviceInfo deviceInfo)
		{
			byte[] data = new byte[136];
			Array.Copy(DeviceSystemInfo.ToGuid(deviceInfo.ISN, (RegionId)deviceInfo.RegionId).ToByteArray(), data, 16);
			Message.FormatString(data, 16, 40, deviceInfo.Manufacturer);
			Message.FormatString(data, 56, 40, deviceInfo.ModelFriendlyName);
			Message.FormatString(data, 96, 40, deviceInfo.SerialNumber);
			protocal.Request(Command.WriteDeviceInfo, data);
		}

		public void ProduceCommand(UInt32 delay)
		{
			byte[] data = new byte[4];
			formatter.FormatUInt32(data, 0, delay);
			protocal.Request(Command.ProduceCommand, data);
		}
		#endregion Misc

		public override void Dispose()
		{
			protocal.Dispose();
			base.Dispose();
		}
	}
}
