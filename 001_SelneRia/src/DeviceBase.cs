/*
 * Describes connected devices and the events raised about them. DeviceBase is the abstract handle
 * for one device: subclasses supply a DeviceEntry through Information and a protocol object, and
 * the identity properties read through that entry. DeviceEntry is a mostly read-only snapshot of
 * device metadata, and its CustomerId is derived once at construction from the product and region
 * IDs. The event argument classes carry an entry or arrival details plus a timestamp. LedConfig
 * reads and writes a fixed 16-byte LED settings record through a BitFormatter that the caller
 * supplies.
 */
using System;

namespace SelneRia
{
	public abstract class DeviceBase : IDisposable
	{
		protected readonly DeviceEndPoint endPoint;

		protected DeviceBase(DeviceEndPoint endPoint)
		{
			this.endPoint = endPoint;
		}

		public DeviceEndPoint EndPoint
		{
			get
			{
				return endPoint;
			}
		}

		/// <summary>
		/// These identity properties read Information on every access, so they reflect whatever
		/// entry the subclass returns at that moment.
		/// </summary>
		public Guid Id
		{
			get
			{
				return Information.ISN;
			}
		}

		public FirmwareId ProductId
		{
			get
			{
				return Information.FirmwareId;
			}
		}

		public Version FirmwareVersion
		{
			get
			{
				return Information.FirmwareVersion;
			}
		}

		public string FriendlyName
		{
			get
			{
				return Information.FriendlyName;
			}
		}

		public abstract DeviceEntry Information { get; }

		public abstract IProtocal Protocal { get; }

		/// <summary>
		/// The disposing flag blocks only re-entrant calls made while the Disposed handlers run. It
		/// is cleared when this call finishes, so a later call runs again and raises Disposed
		/// again.
		/// </summary>
		public virtual void Dispose()
		{
			if (disposing)
				return;

			disposing = true;

			try
			{
				// IsDisposed is set before the event fires, so handlers already see the object as
				// disposed.
				isDisposed = true;

				// 触发Disposed事件
				if (Disposed != null)
					Disposed(this, EventArgs.Empty);
			}
			finally
			{
				this.disposing = false;
			}
		}

		public event EventHandler Disposed;

		volatile bool disposing = false;

		public bool Disposing
		{
			get
			{
				return disposing;
			}
		}

		volatile bool isDisposed = false;

		public bool IsDisposed
		{
			get
			{
				return isDisposed;
			}
		}
	}

	public class DeviceEntry
	{
		#region 属性

		string friendlyName;
		public DeviceEndPoint EndPoint { get; private set; }

		public FirmwareId FirmwareId { get; private set; }

		public VehicleTypes VehicleTypes
		{
			get
			{
				return Model.VehicleType;
			}
		}

		public Guid ISN { get; private set; }

		public RegionId RegionId { get; private set; }

		public CustomerId CustomerId { get; private set; }

		public string HardwareVersion { get; set; }

		public Version BootloaderVersion { get; set; }

		public DeviceModel Model { get; private set; }

		public string SerialNumber { get; private set; }

		public string Manufacturer { get; private set; }

		public DateTime? DateProduced { get; set; }

		public byte MaxPower { get; set; }

		public bool FirmwareIsValid { get; private set; }

		public Version FirmwareVersion { get; private set; }

		public DeviceConfigVersion ConfigVersion { get; private set; }

		#endregion 属性

		#region 构造
		public DeviceEntry(DeviceModel model, DeviceEndPoint endPoint, Guid isn, RegionId regionId,
			string hardwareVersion, Version bootloaderVersion,
			bool firmwareIsValid, Version firmwareVersion, DeviceConfigVersion configVersion, byte maxPower,
			string serialNumber, string manufacturer, DateTime? dateProduced)
		{
			this.EndPoint = endPoint;
			this.ISN = isn;
			this.RegionId = regionId;
			this.FirmwareId = model.ProductId;
			// CustomerId is fixed here from model.ProductId and regionId. Both of those setters
			// are private, so nothing outside the class can make it disagree with them.
			this.CustomerId = GetCustomId(model.ProductId, regionId);
			this.Model = model;
			this.MaxPower = maxPower;
			this.HardwareVersion = hardwareVersion;
			this.BootloaderVersion = bootloaderVersion;
			this.FirmwareIsValid = firmwareIsValid;
			this.FirmwareVersion = firmwareVersion;
			this.ConfigVersion = configVersion;
			this.SerialNumber = serialNumber;
			this.Manufacturer = manufacturer;
			this.DateProduced = dateProduced;
		}
		#endregion 构造

		public string FriendlyName
		{
			get
			{
				// Falls back in order: an explicitly set name, then the serial number, then the
				// model's name. Setting null or empty brings the fallback back.
				if (!string.IsNullOrEmpty(this.friendlyName))
					return this.friendlyName;

				if (!string.IsNullOrEmpty(SerialNumber))
					return SerialNumber;

				return this.Model.FriendlyName;
			}
			set
			{
				this.friendlyName = value;
			}
		}

		/// <summary>
		/// 获取车辆数量。
		/// EssVersion2 为 2，EssVersion3 为 4，其他为 1。
		/// </summary>
		public byte VehicleCount
		{
			get
			{
				byte len = 1;
				if (Model.DeviceType == ProtocalVersion.EssVersion2)
				{
					len = 2;
				}
				else if (Model.DeviceType == ProtocalVersion.EssVersion3)
				{
					len = 4;
				}

				return len;
			}
		}

		/// <summary>
		/// 获取无'-'符号的唯一的 GUID 字符串，长度为 24。
		/// </summary>
		public string ISNString
		{
			get
			{
				// The "N" format yields 32 hex digits without hyphens, and only the first 24 are
				// kept.
				return ISN.ToString("N").ToLower().Substring(0, 24);
			}
		}


		/// <summary>
		/// 获取用户可见的说明
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return FriendlyName;
		}


		/// <summary>
		/// The top 16 bits of the region ID matter only for EssVehicleOne, where 0 or 0x0002 means
		/// LorbeNo. Product IDs that match none of the cases give Unknown.
		/// </summary>
		private static CustomerId GetCustomId(FirmwareId firmwareId, RegionId regionId)
		{
			CustomerId customerId = CustomerId.Unknown;

			// 区域ID的高16位
			uint cid = (uint)regionId & 0xffff0000;
			if (firmwareId == FirmwareId.EssVehicleOne)
			{
				if (cid == 0x00020000 || cid == 0)
				{
					customerId = CustomerId.LorbeNo;
				}
			}
			// The product checks are independent ifs, but a firmware ID equals at most one case,
			// so at most one assignment takes effect.
			if (firmwareId == FirmwareId.EssVehicleTT)
			{
				customerId = CustomerId.ZalteNor;
			}
			if (firmwareId == FirmwareId.EssObtevel)
			{
				customerId = CustomerId.Obtevel;
			}
			if (firmwareId == FirmwareId.EssVehicleGalrilor)
			{
				customerId = CustomerId.GaldanixGalrilor;
			}

			return customerId;
		}

	}

	public abstract class DeviceEventArgs : EventArgs
	{
		/// <summary>
		/// Each subclass constructor fixes Type. Entry, Timestamp and Index stay settable, and no
		/// constructor here assigns Index.
		/// </summary>
		public DeviceEventTypes Type { get; private set; }

		public DeviceEntry Entry { get; set; }

		public DateTime Timestamp { get; set; }

		public long Index { get; set; }

		protected DeviceEventArgs(DeviceEventTypes type, DeviceEntry entry, DateTime timestamp)
		{
			this.Type = type;
			this.Entry = entry;
			this.Timestamp = timestamp;
		}
	}

	public class DeviceAddedEventArgs : DeviceEventArgs
	{
		public DeviceAddedEventArgs(DeviceEntry entry, DateTime timestamp)
			: base(DeviceEventTypes.DeviceAdded, entry, timestamp)
		{

		}

		/// <summary>
		/// The parameterless constructors in this file give a null entry, the current local time
		/// and default values for the other arguments.
		/// </summary>
		public DeviceAddedEventArgs()
			: this(null, DateTime.Now)
		{
		}
	}

	public class DeviceArrivalEventArgs : EventArgs
	{
		public DeviceEndPoint EndPoint { get; set; }

		public FirmwareId ProductId { get; set; }

		public Guid DeviceISN { get; set; }

		public DateTime Timestamp { get; set; }

		public DeviceArrivalEventArgs(DeviceEndPoint endPoint, FirmwareId productId, Guid deviceISN)
		{
			EndPoint = endPoint;
			ProductId = productId;
			DeviceISN = deviceISN;
			// The timestamp is the local time at which these arguments are built.
			Timestamp = DateTime.Now;
		}
	}

	public class DeviceAddFailedEventArgs : DeviceArrivalEventArgs
	{
		public string Error { get; set; }

		public DeviceAddFailedEventArgs(DeviceEndPoint endPoint, FirmwareId productId, Guid deviceISN, string error)
			: base(endPoint, productId, deviceISN)
		{
			this.Error = error;
		}
	}

	public class DeviceRemovedEventArgs : DeviceEventArgs
	{
		public DeviceRemovedEventArgs(DeviceEntry entry, DateTime timestamp)
			: base(DeviceEventTypes.DeviceRemoved, entry, timestamp)
		{

		}

		public DeviceRemovedEventArgs()
			: this(null, DateTime.Now)
		{

		}
	}

	public class ProgressChangedEventArgs : DeviceEventArgs
	{
		public ProgressChangedEventArgs(DeviceEntry entry, int progressPercentage, string description, DateTime timestamp)
			: base(DeviceEventTypes.ProgressChanged, entry, timestamp)
		{
			this.ProgressPercentage = progressPercentage;
			this.Description = description;
		}

		public ProgressChangedEventArgs()
			: this(null, 0, "", DateTime.Now)
		{
		}

		public int ProgressPercentage { get; set; }

		public string Description { get; set; }
	}

	public class CompletedEventArgs : DeviceEventArgs
	{
		public bool Cancelled { get; set; }

		public Exception Error { get; set; }

		public object Result { get; set; }

		/// <summary>
		/// Neither constructor sets UserState, so it stays null unless it is assigned.
		/// </summary>
		public object UserState { get; set; }

		public CompletedEventArgs(DeviceEntry entry, object result, Exception error, bool cancelled, DateTime timestamp)
			: base(DeviceEventTypes.Completed, entry, timestamp)
		{
			this.Result = result;
			this.Error = error;
			this.Cancelled = cancelled;
		}

		public CompletedEventArgs()
			: this(null, null, null, false, DateTime.Now)
		{

		}
	}

	public struct LedConfig
	{
		public static LedConfig CreateNew()
		{
			return new LedConfig()
			{
				Cycle = 1000,
				Percent = 50,
				TriggerMode = TriggerMode.AUX,
				TriggerThreshold = 1.5f,
				TriggerReversed = false,
			};
		}

		/// <summary>
		/// Layout in order: 2-byte Cycle, 1-byte Percent, 1-byte TriggerMode, 2-byte scaled
		/// threshold, 1-byte reversed flag, then 9 skipped bytes, 16 bytes in all. The offset ends
		/// 16 past its start. The formatter decides the byte order of the 16-bit fields. Every
		/// value seeded by CreateNew is overwritten.
		/// </summary>
		public static LedConfig FromBytes(Brivono.Utils.BitFormatter formatter, byte[] buffer, ref int offset)
		{
			LedConfig cfg = CreateNew();
			cfg.Cycle = formatter.GetUInt16(buffer, offset);
			offset += 2;

			cfg.Percent = buffer[offset];
			offset++;

			cfg.TriggerMode = (TriggerMode)buffer[offset];
			offset++;

			// The stored integer is the threshold times 3000, so 4500 reads back as 1.5.
			cfg.TriggerThreshold = (float)(formatter.GetUInt16(buffer, offset) / 3000.0);
			offset += 2;

			// Any nonzero byte counts as reversed.
			cfg.TriggerReversed = buffer[offset] != 0;
			offset++;

			offset += 9;
			return cfg;
		}

		public void ToBytes(Brivono.Utils.BitFormatter formatter, byte[] buffer, ref int offset)
		{
			offset += formatter.FormatUInt16(buffer, offset, this.Cycle);

			buffer[offset] = this.Percent;
			offset++;

			buffer[offset] = (byte)this.TriggerMode;
			offset++;

			// The scaled value is rounded to the nearest integer before narrowing, so 1.5 is
			// written as 4500.
			offset += formatter.FormatUInt16(buffer, offset, (ushort)Math.Round(this.TriggerThreshold * 3000.0));

			buffer[offset] = this.TriggerReversed ? (byte)1 : (byte)0;
			offset++;

			// The 9 trailing bytes are skipped, not written, so they keep whatever the buffer
			// already held. The buffer needs 16 bytes free from the starting offset.
			offset += 9;
		}

		public ushort Cycle;

		public byte Percent;

		public TriggerMode TriggerMode;

		public float TriggerThreshold;

		public bool TriggerReversed { get; set; }
	}
}
