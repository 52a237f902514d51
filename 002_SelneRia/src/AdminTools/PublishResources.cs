/*
 * Uploads every file in a directory that matches a search pattern to two storage back ends, Amazon
 * S3 and Aliyun OSS, each wrapped in a ResourceServiceEx. DoWork reads the path and pattern from
 * program arguments and builds a publisher from the passed credentials. Publish then walks the
 * files one at a time and finishes a file's S3 upload before it starts that file's OSS upload.
 * Each upload is repeated until it stops throwing, so both uploads of a file must succeed before
 * the next file starts.
 */
using System;
using System.Text;

using Brivono.Utils;
using System.IO;

using Amazon;

using Common.Logging;

using System.Reflection;



namespace SelneRia.AdminTools
{
    public class PublishResources
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ResourceServiceEx serviceAliyunOSS;
        private readonly ResourceServiceEx serviceAmazonS3;

        public static void DoWork(ProgramBase program, string amazonS3_AccessKey, string amazonS3_SecretAccessKey, string aliyunOSS_AccessId, string aliyunOSS_AccessKey)
        {
            PublishResources publisher = new PublishResources(amazonS3_AccessKey, amazonS3_SecretAccessKey, aliyunOSS_AccessId, aliyunOSS_AccessKey);
            // Both arguments fall back to empty strings, and an empty path makes
            // Directory.GetFiles throw ArgumentException before anything is uploaded.
            publisher.Publish(program.GetArgument("path", ""), program.GetArgument("searchPattern", ""));
        }

        public PublishResources(string amazonS3_AccessKey, string amazonS3_SecretAccessKey, string aliyunOSS_AccessId, string aliyunOSS_AccessKey)
        {
            // Both clients get the same bucket name, and the S3 client is bound to the USWest2
            // region.
            AmazonS3 amazonS3 = new AmazonS3(amazonS3_AccessKey, amazonS3_SecretAccessKey, "rcx-down", RegionEndpoint.USWest2);
            AliyunOSS aliyunOSS = new AliyunOSS(aliyunOSS_AccessId, aliyunOSS_AccessKey, "rcx-down");
            this.serviceAmazonS3 = new ResourceServiceEx(amazonS3, aliyunOSS_AccessId, aliyunOSS_AccessKey);
            this.serviceAliyunOSS = new ResourceServiceEx(aliyunOSS, aliyunOSS_AccessId, aliyunOSS_AccessKey);
        }

        public void Publish(string path, string searchPattern)
        {
          
            StringBuilder message = new StringBuilder();
            // GetFiles lists only the top directory, with the pattern's wildcard rules; a missing
            // directory throws before any upload.
            foreach (string file in Directory.GetFiles(path, searchPattern))
            {
                log.InfoFormat("FileName: " + file);
                message.AppendLine("FileName: " + file);

                // The loop exits only through break after a publish that did not throw; a failure
                // is logged and continue retries the same file on S3 with no delay or limit.
                while (true)
                {
                    try
                    {
                        this.serviceAmazonS3.Publish(file);
                        log.InfoFormat("AWS Finished.");
                        message.AppendLine("AWS Finished.");
                    }
                    catch (Exception ex)
                    {
                        message.AppendLine("ERROR:" + ex.Message);
                        log.Error("AmazonS3 ERROR", ex);
                        continue;
                    }

                    break;
                }

                // Same retry pattern for OSS, entered only once S3 has accepted the file.
                while (true)
                {
                    try
                    {
                        this.serviceAliyunOSS.Publish(file);
                        log.InfoFormat("Aliyun Finished.");
                        message.AppendLine("Aliyun Finished.");
                    }
                    catch (Exception ex)
                    {
                        message.AppendLine("ERROR:" + ex.Message);
                        log.Error("AliyunOSS ERROR", ex);
                        continue;
                    }

                    break;
                }
            }

            log.InfoFormat("All Finished.");
            message.AppendLine("All Finished.");
        }
    }
}
