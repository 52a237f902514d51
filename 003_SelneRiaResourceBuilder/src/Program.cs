using System;
using System.IO;
using NAudio.Wave;
using NLayer;

namespace SelneRia.ResourceBuilder
{
    /// <summary>
    /// 命令行：SelneRia.ResourceBuilder.exe 名称 音频文件(.wav/.mp3) 车辆类型 输出文件(.rcx)
    /// 音频解码为 16 位单声道 PCM，编译为自定义音效组件，打包为该车辆类型的资源包。
    /// 成功返回 0；失败时把错误写到标准错误并返回 1。
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            // A new GUID in "N" form (32 hex digits) per run keeps parallel runs apart; finally
            // removes the folder on both success and failure.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "SelneRia.ResourceBuilder." + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                // Fewer than four arguments throws IndexOutOfRangeException, which the catch turns
                // into a message on stderr and exit code 1.
                string name = args[0];
                // Matched by enum name, case-sensitive; an unknown name throws ArgumentException
                // and exits with 1.
                VehicleTypes vehicleTypes = (VehicleTypes)Enum.Parse(typeof(VehicleTypes), args[2]);
                string rawFile = Path.Combine(folder, "audio.raw");
                File.WriteAllBytes(rawFile, ReadPcm16(args[1]));

                // 编译自定义音效组件
                CustomSoundComponentSource source = new CustomSoundComponentSource();
                source.RawAudios.Add(new AudioClip(rawFile));
                byte[] component;
                using (MemoryStream stream = new MemoryStream())
                {
                    source.Build(name, stream);
                    component = stream.ToArray();
                }

                // 声音数据
                SoundData soundData = new SoundData(Guid.NewGuid(), name);
                soundData.Tracks.Add(SoundComponentType.Custom, SoundComponent.FromBytes(SoundComponentType.Custom, component));
                byte[] data = soundData.ToBytes();
                // Written into the folder the package store reads. The attachment's Length and
                // hash below describe these exact bytes, so data must not change after this.
                File.WriteAllBytes(Path.Combine(folder, ResourcePackage.SoundDataName), data);

                // 资源包
                AudioResource resource = new AudioResource() { Id = soundData.Id, Name = name, Timestamp = DateTime.Now };
                resource.ProductType = vehicleTypes;
                resource.ComponentTypes = new SoundComponentType[] { SoundComponentType.Custom };
                resource.Attachments[ResourcePackage.SoundDataName] = new ResourceContent()
                {
                    Name = ResourcePackage.SoundDataName,
                    ContentType = "application/octet-stream",
                    Length = data.Length,
                    HashString = CommonMethods.ComputeHashString(data)
                };
                // The zip is written before the package is disposed, and the folder is deleted
                // only after that.
                using (ResourcePackage package = new ResourcePackage(new LocalPackageStore(folder, 0, null, DateTime.Now), resource))
                {
                    package.WriteToZip(args[3]);
                }
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Decodes an MP3 (by its extension) or a WAV file to 16-bit mono PCM at its own sample
        /// rate; a file with no audio in it throws.
        /// </summary>
        static byte[] ReadPcm16(string fileName)
        {
            using (MemoryStream pcm = new MemoryStream())
            {
                // 8192 bytes hold 4096 16-bit samples per read.
                byte[] buffer = new byte[8192];
                int count;
                // The extension check ignores case, so ".MP3" decodes as MP3. Any other extension
                // goes to WaveFileReader, which throws on a non-WAV file.
                if (Path.GetExtension(fileName).ToLower() == ".mp3")
                {
                    using (MpegFile mp3 = new MpegFile(fileName))
                    {
                        mp3.StereoMode = StereoMode.DownmixToMono;
                        while ((count = mp3.ReadSamplesInt16(buffer, 0, buffer.Length)) > 0)
                            pcm.Write(buffer, 0, count);
                    }
                }
                else
                {
                    using (WaveFileReader wav = new WaveFileReader(fileName))
                    {
                        // Converted to mono and 16-bit at the file's own sample rate; nothing here
                        // resamples.
                        IWaveProvider pcm16 = wav.ToSampleProvider().ToMono().ToWaveProvider16();
                        while ((count = pcm16.Read(buffer, 0, buffer.Length)) > 0)
                            pcm.Write(buffer, 0, count);
                    }
                }

                // An empty result is an error, so no package is ever built from zero samples.
                if (pcm.Length == 0)
                    throw new InvalidDataException("No audio found in " + fileName + ".");
                return pcm.ToArray();
            }
        }
    }
}
