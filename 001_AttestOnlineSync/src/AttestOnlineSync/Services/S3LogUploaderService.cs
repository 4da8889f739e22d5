/*
 * Uploads the application's log files to storage through signed URLs, then files older logs away.
 * Handle copies the log folder into a temporary folder and asks the service for one upload URL per
 * copied file. It uploads from the copies and deletes them. Finally it moves every log whose path
 * lacks today's date stamp into an OldLogs subfolder.
 */
using MiviMex.Controllers;
using MiviMex.Models.S3;
using MiviMex.Services;
using AttestOnlineSync.DataTypes;
using AttestOnlineSync.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace AttestOnlineSync.Services
{
    public class S3LogUploaderService
    {
        async public Task Handle(Profile profile)
        {
            var logFolder = FilesystemHelper.GetApplicationFolder(Defs.ApplicationFolders.Logs);
            var target = Path.Combine(FilesystemHelper.GetApplicationFolder(Defs.ApplicationFolders.Tmp), @"LogsToUpload");
            // Uploads read from a snapshot, not the live log folder; only top-level files are
            // copied, so the OldLogs subfolder is left out.
            Copy(logFolder, target);

            //get signed url and upload
            var files = Directory.GetFiles(target);

            var objectsToCreateUploadUrlsFor = new List<S3ObjectUploadRequest>();
            // Maps each returned file name back to its local copy; names are unique because they
            // all come from one folder.
            var dic = files.ToDictionary(x => Path.GetFileName(x), x => x);
            files.ToList().ForEach(x => objectsToCreateUploadUrlsFor.Add(new S3ObjectUploadRequest()
            {
                FileName = Path.GetFileName(x),
                Type = 4,
            }));

            var awsUrlsAndFiles = await new AttachmentsControllerV1().Post(objectsToCreateUploadUrlsFor, profile.APIKey, profile.Endpoint);
            foreach (var awsUrlAndFile in awsUrlsAndFiles)
            {
                new AttachmentS3Uploader().UploadObject(awsUrlAndFile.SignedUrl, dic[awsUrlAndFile.FileName]);
            }

            //Remove target folder
            if (Directory.Exists(target))
            {
                Directory.Delete(target, true);
            }

            //Move logs not from today to the old logs folder
            var logFiles = Directory.GetFiles(logFolder);
            var oldLogsFolder = Path.Combine(FilesystemHelper.GetApplicationFolder(Defs.ApplicationFolders.Logs), @"OldLogs");
            Directory.CreateDirectory(oldLogsFolder);
            foreach (var logFile in logFiles)
            {
                // The whole path is checked against today's date formatted as yyyyMMdd, so only
                // files carrying today's stamp stay in place.
                if (!logFile.Contains(DateTime.Now.ToString("yyyyMMdd")))
                {
                    var destination = Path.Combine(oldLogsFolder, Path.GetFileName(logFile));
                    // File.Move does not overwrite, so an earlier file of the same name in OldLogs
                    // is removed first.
                    if (File.Exists(destination))
                    {
                        File.Delete(destination);
                    }
                    File.Move(logFile, destination);

                    var tmpFolder = FilesystemHelper.GetApplicationFolder(Defs.ApplicationFolders.Tmp);
                    if (Directory.Exists(tmpFolder))
                    {
                        Directory.Delete(tmpFolder, true);
                    }
                }
            }
        }

        private void Copy(string sourceDir, string targetDir)
        {
            // A target left from an earlier run is removed, so File.Copy does not fail on existing
            // names and no stale file gets uploaded.
            if (Directory.Exists(targetDir))
            {
                Directory.Delete(targetDir, true);
            }
            Directory.CreateDirectory(targetDir);
            foreach (string file in Directory.GetFiles(sourceDir))
                File.Copy(file, Path.Combine(targetDir, Path.GetFileName(file)));
        }
    }
}
