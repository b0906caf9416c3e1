/*
 * Talks HTTP to one device's web interface, using the device's Homepage as the base for every
 * relative request. It checks put.html for upload support, posts files there as multipart forms,
 * and deletes by relative URI. It also downloads the files named in api/reportList.json into a
 * local directory. Each instance owns an HttpClient and must be disposed.
 */
using Melbenex.Diagnostics;
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Threading;
using System.Threading.Tasks;

namespace Melbenex.Tam.Net
{
    sealed class DeviceWebService : IDisposable
    {
        static readonly Uri UploadSite = new Uri("put.html", UriKind.Relative);
        static readonly Uri ReportListPath = new Uri("api/reportList.json", UriKind.Relative);
        private const string UploadTargetNameForm = "filename";
        private const string UploadFilePathForm = "filepath";
        private readonly HttpClient _client;
        internal DeviceWebService(Uri baseAddress) => _client = new HttpClient { BaseAddress = baseAddress };

        /// <summary>
        /// Returns null for a device without a Homepage, so callers must check before use.
        /// </summary>
        public static DeviceWebService Create(TamDevice device)
            => device.Homepage is Uri uri ? new DeviceWebService(uri) : null;

        public void Dispose() => _client.Dispose();

        private const string JsonMediaType = "application/json";

        /// <summary>
        /// Reads only the headers and reports whether put.html answers with a success status. A
        /// transport failure is logged and counted as no support.
        /// </summary>
        public async Task<bool> GetTransferToDeviceSupportAsync()
        {
            try
            {
                using (var response = await _client.GetAsync(UploadSite, HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false))
                    return response.IsSuccessStatusCode;
            }
            catch (HttpRequestException ex)
            {
                Log.Complain(FormattableString.Invariant($"Failed to retrieve {new Uri(_client.BaseAddress, UploadSite)}."), ex);
                return false;
            }
        }

        /// <summary>
        /// Sends targetName in the "filename" field and the stream in the "filepath" field.
        /// Disposing the multipart content also disposes the StreamContent and, with it, source. A
        /// non-success status becomes an HttpRequestException carrying the reason phrase.
        /// </summary>
        public async Task TransferToDeviceAsync(Stream source, string targetName, CancellationToken ct)
        {
            // This does not leave an opportunity to report progress.
            using (var content = new MultipartFormDataContent
            {
                { new StringContent(targetName), UploadTargetNameForm},
                { new StreamContent(source), UploadFilePathForm}
            })
            using (var response = await _client.PostAsync(UploadSite, content, ct).ConfigureAwait(false))
            {
                if (!response.IsSuccessStatusCode)
                    throw new HttpRequestException(FormattableString.Invariant($"Transfer to device at {targetName} failed. {response.ReasonPhrase}"));
            }
        }

        /// <summary>
        /// targetName is resolved against the device's base address. A non-success status becomes
        /// an HttpRequestException.
        /// </summary>
        public async Task DeleteAsync(Uri targetName)
        {
            // This does not leave an opportunity to report progress.
            using (var response = await _client.DeleteAsync(targetName).ConfigureAwait(false))
            {
                if (!response.IsSuccessStatusCode)
                    throw new HttpRequestException(FormattableString.Invariant($"Deleting {targetName} on device failed. {response.ReasonPhrase}"));
            }
        }

        /// <summary>
        /// Fetches the report list, then downloads each listed file to the same relative path under
        /// destinationDirectory. Three answers become NotSupportedException before parsing: a 404,
        /// a media type other than JSON, and a JSON type carrying a version parameter. A malformed
        /// list becomes a TamException, and files that arrive empty are deleted after download.
        /// </summary>
        internal async Task SaveReportAsync(string destinationDirectory)
        {
            HttpResponseMessage response;
            using (var request = new HttpRequestMessage
            {
                RequestUri = ReportListPath,
                Method = HttpMethod.Get,
            })
            {
                // Ask for JSON because the regular RESTful DEX API is not compatible.
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(JsonMediaType));
                response = await _client.SendAsync(request).ConfigureAwait(false);
            }

            // Check for our device which doesn't provide a list.
            if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                throw new NotSupportedException("Device doesn't provide a list of report assets.");

            // Check for standard DEX device answering with a list of folders instead.
            var contentType = response.Content.Headers.ContentType;
            // A missing content type is taken as JSON. In that case the parameter check below
            // is skipped.
            if ((contentType?.MediaType ?? JsonMediaType) != JsonMediaType)
                throw new NotSupportedException($"Device doesn't provide list as {JsonMediaType}.");
            // Check for incompatible RESTful DEX activity answered without explicit header.
            if (contentType != null && contentType.Parameters.Contains(new NameValueHeaderValue("version")))
                throw new NotSupportedException($"Device REST API not compatible.");

            ReportPath[] reports;
            using (var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
            {
                var serializer = new DataContractJsonSerializer(typeof(ReportPath[]));
                try
                {
                    reports = (ReportPath[])serializer.ReadObject(stream);
                }
                catch (SerializationException ex)
                {
                    throw new TamException("Failed to interpret " + ReportListPath + ".", ex);
                }
            }

            foreach (var report in reports)
            {
                var reportFilePath = report.path;
                var devicePath = new Uri(reportFilePath, UriKind.Relative);
                // A listed path that leaves destinationDirectory aborts the whole save with a
                // TamException. Directories already created and files already downloaded stay in
                // place.
                var destinationFile = GetPathWithin(destinationDirectory, reportFilePath);
                var targetDirectory = Path.GetDirectoryName(destinationFile);
                if (!Directory.Exists(targetDirectory))
                    Directory.CreateDirectory(targetDirectory);

                using (var reportStream = await _client.GetStreamAsync(devicePath).ConfigureAwait(false))
                using (FileStream fileStream = File.Create(destinationFile))
                    await reportStream.CopyToAsync(fileStream).ConfigureAwait(false);

                var reportFile = new FileInfo(destinationFile);
                if (reportFile.Length == 0)
                    reportFile.Delete();
            }
        }

        /// <summary>
        /// Example: base C:\out and path logs/a.txt give C:\out\logs\a.txt. Path ../x resolves to
        /// C:\x, which does not start with C:\out\, so it throws. The trailing separator keeps a
        /// sibling such as C:\out2 from passing the prefix test. An empty or null base means the
        /// current directory.
        /// </summary>
        private static string GetPathWithin(string baseDirectory, string relativePath)
        {
            var root = Path.GetFullPath(string.IsNullOrEmpty(baseDirectory) ? "." : baseDirectory);
            var fullPath = Path.GetFullPath(Path.Combine(root, relativePath));
            var rootWithSeparator = root.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal)
                ? root
                : root + Path.DirectorySeparatorChar;
            if (!fullPath.StartsWith(rootWithSeparator, StringComparison.OrdinalIgnoreCase))
                throw new TamException("Failed to interpret " + ReportListPath + ": report path " + relativePath + " lies outside the destination directory.");
            return fullPath;
        }

        /// <summary>
        /// Matches list entries carrying a path member. Other members in an entry are ignored by
        /// the serializer.
        /// </summary>
        [DataContract]
        private sealed class ReportPath
        {
            [DataMember]
            public string path;
        }
    }
}
