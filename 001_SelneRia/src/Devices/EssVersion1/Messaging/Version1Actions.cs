using System;
using System.Collections.Generic;
using SelneRia.Devices.Messaging;
using SelneRia.UI;

namespace SelneRia.Devices.EssVersion1.Messaging
{
	/// <summary>
	/// The firmware update on a module's protocol: the switch to the boot loader, then the image
	/// in blocks of 2048 bytes, several frames a request when the module takes them.
	/// </summary>
	public class Version1Actions
	{
		public const int BlockLength = 2048;

		readonly Protocal protocal;

		public Version1Actions(Protocal protocal)
		{
			this.protocal = protocal;
		}

		/// <summary>
		/// The module restarts in its boot loader; its port answers again once that runs.
		/// </summary>
		public void RunToBootLoader()
		{
			protocal.Request(Command.RunToBootLoader);
		}

		/// <summary>
		/// Writes the image and starts it. A module that refuses the image throws DeviceException
		/// and stays in its boot loader.
		/// </summary>
		public void WriteFirmwareFileToDevice(IBackgroundWorker bw, byte[] data)
		{
			int blocks = (data.Length + BlockLength - 1) / BlockLength;
			int batch = protocal.IsSupportedMultiRW ? 4 : 1;
			for (int block = 0; block < blocks; )
			{
				if (bw.CancellationPending)
					return;

				List<Message> frames = new List<Message>();
				while (frames.Count < batch && block < blocks)
				{
					byte[] frame = new byte[2 + BlockLength];
					for (int i = 2; i < frame.Length; i++)
						frame[i] = 0xFF;
					Message.Formatter.FormatUInt16(frame, 0, (ushort)block);
					int offset = block * BlockLength;
					Array.Copy(data, offset, frame, 2, Math.Min(BlockLength, data.Length - offset));
					frames.Add(new Message(Command.WriteApplicationData, frame));
					block++;
				}
				protocal.Request(frames);
				bw.ReportProgress(block * 100 / blocks, SR.FirmwareWriting);
			}

			byte[] length = new byte[4];
			Message.Formatter.FormatUInt32(length, 0, (uint)data.Length);
			protocal.Request(Command.RunApplication, length);
		}
	}
}
