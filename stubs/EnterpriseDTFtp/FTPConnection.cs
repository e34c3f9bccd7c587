// Stand-in for EnterpriseDT.Net.Ftp.FTPConnection (edtFTPnet FTP client, not served by any registry): each call is
// handed on to System.Net.FtpWebRequest against ServerAddress/ServerPort with the given login, relative to the
// working directory kept here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace EnterpriseDT.Net.Ftp
{
    public class FTPConnection : IDisposable
    {
        private static readonly Regex UnixLine = new Regex(@"^(?<type>[-dlbcps])\S{9}\s+\d+\s+\S+\s+\S+\s+(?<size>\d+)\s+(?<month>\w{3})\s+(?<day>\d{1,2})\s+(?<timeOrYear>\d{1,2}:\d{2}|\d{4})\s+(?<name>.+)$");
        private static readonly Regex DosLine = new Regex(@"^(?<date>\d{2}-\d{2}-\d{2,4})\s+(?<time>\d{1,2}:\d{2}(AM|PM)?)\s+(?<sizeOrDir><DIR>|\d+)\s+(?<name>.+)$", RegexOptions.IgnoreCase);
        private readonly List<string> workingDirectory = new List<string>();

        public FTPConnection()
        {
            ServerPort = 21;
            TransferType = FTPTransferType.BINARY;
            Timeout = 30000;
        }

        public string ServerAddress { get; set; }

        public int ServerPort { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public FTPTransferType TransferType { get; set; }

        /// <summary>Milliseconds to wait for the server.</summary>
        public int Timeout { get; set; }

        public bool IsConnected { get; private set; }

        public string ServerDirectory
        {
            get { return "/" + string.Join("/", workingDirectory); }
        }

        /// <summary>Logs in once to check the server and the login; later calls log in again as FtpWebRequest does.</summary>
        public void Connect()
        {
            if (string.IsNullOrEmpty(ServerAddress))
                throw new FTPException("ServerAddress is not set.");
            workingDirectory.Clear();
            Run(WebRequestMethods.Ftp.PrintWorkingDirectory, string.Empty, null);
            IsConnected = true;
        }

        public void Close()
        {
            IsConnected = false;
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>True once the working directory is changed; a missing directory throws.</summary>
        public bool ChangeWorkingDirectory(string directory)
        {
            List<string> target = Resolve(directory, true);
            if (!ListOk(target))
                throw new FTPException("The directory " + directory + " does not exist on the server.");
            workingDirectory.Clear();
            workingDirectory.AddRange(target);
            return true;
        }

        public bool DirectoryExists(string directory)
        {
            return ListOk(Resolve(directory, true));
        }

        public void CreateDirectory(string directory)
        {
            Run(WebRequestMethods.Ftp.MakeDirectory, directory, null);
        }

        public void DeleteFile(string remoteFile)
        {
            Run(WebRequestMethods.Ftp.DeleteFile, remoteFile, null);
        }

        public bool Exists(string remoteFile)
        {
            try
            {
                Run(WebRequestMethods.Ftp.GetFileSize, remoteFile, null);
                return true;
            }
            catch (FTPException e) when (IsNotFound(e))
            {
                return false;
            }
        }

        public void UploadFile(string localPath, string remoteFile)
        {
            Run(WebRequestMethods.Ftp.UploadFile, remoteFile, request =>
            {
                using (FileStream source = File.OpenRead(localPath))
                using (Stream target = request.GetRequestStream())
                    source.CopyTo(target);
            });
        }

        public void DownloadFile(string localPath, string remoteFile)
        {
            using (FtpWebResponse response = Run(WebRequestMethods.Ftp.DownloadFile, remoteFile, null, keepResponse: true))
            using (Stream source = response.GetResponseStream())
            using (FileStream target = File.Create(localPath))
                source.CopyTo(target);
        }

        /// <summary>The entries of the working directory, read from the server's detailed listing.</summary>
        public FTPFile[] GetFileInfos()
        {
            List<FTPFile> files = new List<FTPFile>();
            using (FtpWebResponse response = Run(WebRequestMethods.Ftp.ListDirectoryDetails, string.Empty, null, keepResponse: true))
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    FTPFile file = ParseListing(line.TrimEnd());
                    if (file != null && file.Name != "." && file.Name != "..")
                        files.Add(file);
                }
            }
            return files.ToArray();
        }

        internal static FTPFile ParseListing(string line)
        {
            Match unix = UnixLine.Match(line);
            if (unix.Success)
            {
                string name = unix.Groups["name"].Value;
                bool link = unix.Groups["type"].Value == "l";
                if (link && name.Contains(" -> "))
                    name = name.Substring(0, name.IndexOf(" -> ", StringComparison.Ordinal));
                string when = unix.Groups["timeOrYear"].Value;
                DateTime modified;
                string stamp = unix.Groups["month"].Value + " " + unix.Groups["day"].Value + " " + (when.Contains(":") ? DateTime.Now.Year + " " + when : when + " 00:00");
                DateTime.TryParseExact(stamp, "MMM d yyyy H:mm", CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out modified);
                if (when.Contains(":") && modified > DateTime.Now.AddDays(1))
                    modified = modified.AddYears(-1);
                return new FTPFile(name, unix.Groups["type"].Value == "d", long.Parse(unix.Groups["size"].Value, CultureInfo.InvariantCulture), modified, line);
            }
            Match dos = DosLine.Match(line);
            if (dos.Success)
            {
                DateTime modified;
                DateTime.TryParse(dos.Groups["date"].Value + " " + dos.Groups["time"].Value, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out modified);
                bool dir = dos.Groups["sizeOrDir"].Value.Equals("<DIR>", StringComparison.OrdinalIgnoreCase);
                return new FTPFile(dos.Groups["name"].Value, dir, dir ? 0 : long.Parse(dos.Groups["sizeOrDir"].Value, CultureInfo.InvariantCulture), modified, line);
            }
            return null;
        }

        private bool ListOk(List<string> directory)
        {
            try
            {
                using (Run(WebRequestMethods.Ftp.ListDirectory, Combine(directory) + "/", null, keepResponse: true, absolute: true))
                    return true;
            }
            catch (FTPException e) when (IsNotFound(e))
            {
                return false;
            }
        }

        private static bool IsNotFound(FTPException e)
        {
            FtpWebResponse response = (e.InnerException as WebException)?.Response as FtpWebResponse;
            return response != null && (response.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable || response.StatusCode == FtpStatusCode.ActionNotTakenFilenameNotAllowed);
        }

        private List<string> Resolve(string path, bool fromWorkingDirectory)
        {
            List<string> parts = new List<string>();
            if (fromWorkingDirectory && !(path ?? string.Empty).StartsWith("/", StringComparison.Ordinal))
                parts.AddRange(workingDirectory);
            foreach (string part in (path ?? string.Empty).Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (part == ".")
                    continue;
                if (part == "..")
                {
                    if (parts.Count > 0)
                        parts.RemoveAt(parts.Count - 1);
                    continue;
                }
                parts.Add(part);
            }
            return parts;
        }

        private static string Combine(List<string> parts)
        {
            return string.Join("/", parts.ConvertAll(Uri.EscapeDataString));
        }

        private FtpWebResponse Run(string method, string path, Action<FtpWebRequest> send, bool keepResponse = false, bool absolute = false)
        {
            string relative = absolute ? path : Combine(Resolve(path, true));
            Uri uri = new Uri("ftp://" + ServerAddress + ":" + ServerPort.ToString(CultureInfo.InvariantCulture) + "/" + relative);
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(uri);
            request.Method = method;
            request.UseBinary = TransferType == FTPTransferType.BINARY;
            request.UsePassive = true;
            request.KeepAlive = false;
            request.Timeout = Timeout;
            if (!string.IsNullOrEmpty(UserName))
                request.Credentials = new NetworkCredential(UserName, Password);
            try
            {
                send?.Invoke(request);
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                if (keepResponse)
                    return response;
                response.Close();
                return null;
            }
            catch (WebException e)
            {
                FtpWebResponse response = e.Response as FtpWebResponse;
                throw new FTPException(response != null ? response.StatusDescription?.Trim() ?? e.Message : e.Message, e);
            }
        }
    }
}
