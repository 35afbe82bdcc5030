/*
 * Loads, reads and saves numbered events on a host over HTTP, moving the event data as CSV text.
 * GetEventName returns the event name. GetEventData downloads an event, loads it into the shared
 * CoreModel and rebuilds its log. GetCsvBuffer returns the same download as numbered lines without
 * loading it. SetEventData uploads the writable parameters as a CSV file in a multipart form. All
 * of them share one HttpClient, held by the single static instance and released by Dispose.
 */
using EventEditor.Core.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Parameters = EventEditor.Core.Models.Parameters;

namespace EventEditor.HttpConnection {
    public class HttpClientSingleton : IDisposable {
        /// <summary>
        /// Created once when the type is initialised; the constructor is private, so every caller
        /// uses this instance and its one client.
        /// </summary>
        public static HttpClientSingleton Get { get; } = new HttpClientSingleton();

        private readonly HttpClient _client;

        public void Dispose() => this._client?.Dispose();

        /// <summary>
        /// A non-success status throws a plain Exception, and a body that deserializes to null
        /// throws NullReferenceException.
        /// </summary>
        public async Task<EventNameModel> GetEventName(string address) {
            HttpResponseMessage responce = await this._client.GetAsync("http://" + address + "/get_event_name.cgi").ConfigureAwait(false);
            if (responce.IsSuccessStatusCode) {
                return Utf8Json.JsonSerializer.Deserialize<EventNameModel>(await responce.Content.ReadAsStringAsync().ConfigureAwait(false)) ?? throw new NullReferenceException();
            } else {
                throw new Exception();
            }
        }

        public async Task GetEventData(string address, int eventNumber) {
            HttpResponseMessage responce = await this._client.GetAsync($"http://{address}/event.cgi?enum={eventNumber}").ConfigureAwait(false);
            if (responce.IsSuccessStatusCode) {
                string body = await responce.Content.ReadAsStringAsync().ConfigureAwait(false);
                // Information from earlier loads is cleared first, so the log that follows covers
                // only this download.
                CoreModel.Get.Container.ForEach(item => item.InformationClear());
                // Line numbers here start at 0: "a\r\nb" gives CsvData(0, "a") and CsvData(1,
                // "b").
                List<Parameters.CsvData> csv = body.Replace("\r\n", "\n").Split('\n').Select((value, line) => new Parameters.CsvData(line, value)).ToList();
                // Checked on the raw lines before deserializing, and it needs this exact command
                // text.
                bool sync = csv.Select(item => item.Command).Contains("Sync,FS1,Input Source,9");
                CoreModel.Get.Container.ForEach(item => item.Deserialize(csv));
                // Both knee sets share their commands and the older set reads them: hand them on.
                CoreModel.Get.Param.Video.Individuals.Values.ForEach(item => item.ColorProcess.Knee.CopyFrom36to38ForImport());
                CoreModel.Get.LogCollection.Clear();
                // These values are set after Deserialize, so they replace whatever the CSV gave
                // FS1's input source and the common UHD link, and they are marked writable.
                if (sync) {
                    CoreModel.Get.Param.Video.Individuals[TargetType.Fs1].Synchronizer.InputSource.Value
                        = FenveLia.FA9600.Enums.Video.InputSources.CROSS_CONVERTER;
                    CoreModel.Get.Param.Video.Individuals[TargetType.Fs1].Synchronizer.InputSource.IsWritable = true;
                    CoreModel.Get.Param.Video.Common.UhdLink.Value = FenveLia.FA9600.Enums.Video.InputUhdLink.LINK_B;
                    CoreModel.Get.Param.Video.Common.UhdLink.IsWritable = true;
                }
                List<Parameters.Information> infos = new();
                CoreModel.Get.Container.ForEach(item => infos.AddRange(item.InformationList));
                infos.Sort(new Parameters.InformationComparer());
                CoreModel.Get.LogCollection.AddRange(infos.Select(val => $"{val.LineNumber:D4}, {val.InfoType.ToString().PadRight(12)}, {val.Message}"));
            } else {
                throw new FileNotFoundException();
            }
        }

        /// <summary>
        /// The token cancels only the GET. The lines are built lazily as the caller enumerates
        /// them, numbered from 1 rather than 0.
        /// </summary>
        public async Task<IEnumerable<Parameters.CsvData>> GetCsvBuffer(string address, int eventNumber, CancellationToken token) {
            HttpResponseMessage responce = await this._client.GetAsync($"http://{address}/event.cgi?enum={eventNumber}", token).ConfigureAwait(false);
            if (responce.IsSuccessStatusCode) {
                string body = await responce.Content.ReadAsStringAsync().ConfigureAwait(false);
                return body.Replace("\r\n", "\n").Split('\n').Select((value, line) => new Parameters.CsvData((line + 1), value));
            } else {
                throw new FileNotFoundException();
            }
        }

        public async Task SetEventData(string address, int eventNumber) {
            List<string> lines = CoreModel.Get.GetWritableList().Select(item => item.Serialize()).ToList();
            // Each serialized line ends with CRLF and follows the header, so ["a","b"] adds
            // "a\r\nb\r\n".
            string csvText = CoreModel.Header + lines.Aggregate(string.Empty, (val, next) => {
                return val.IsEmpty() ? next + "\r\n" : val + next + "\r\n";
            });
            MultipartFormDataContent content = new();
            StringContent numberContent = new($"{eventNumber}");
            // With its Content-Type removed, the number part carries only its form-data
            // disposition.
            numberContent.Headers.Remove("Content-Type");
            content.Add(numberContent, "\"inum\"");
            StreamContent fileContent = new(new MemoryStream(Encoding.UTF8.GetBytes(csvText)));
            // The default disposition is swapped for one that names the field ifile and gives a
            // filename.
            fileContent.Headers.Remove("Content-Disposition");
            // For example, event 5 gives the filename fa9600_event005.csv.
            fileContent.Headers.Add("Content-Disposition", $"form-data; name=\"ifile\"; filename=\"fa9600_event{eventNumber:D3}.csv\"");
            fileContent.Headers.ContentType = MediaTypeHeaderValue.Parse("application/octet-stream");
            content.Add(fileContent);
            NameValueHeaderValue boundary = content.Headers.ContentType.Parameters.First(o => o.Name == "boundary");
            // The generated boundary is quoted, and this strips those quotes from the Content-Type
            // header value.
            boundary.Value = boundary.Value.Replace("\"", string.Empty);
            // An error status throws, so the caller reports the save as failed.
            (await this._client.PostAsync("http://" + address + "/event.cgi", content).ConfigureAwait(false)).EnsureSuccessStatusCode();
        }

        private HttpClientSingleton() {
            this._client = new();
            // Every request, including the upload, is cut off after 5 seconds.
            this._client.Timeout = TimeSpan.FromSeconds(5);
            this._client.DefaultRequestHeaders.Add("Connection", "close");
            // ServicePointManager is process-wide, so this setting reaches beyond this client.
            ServicePointManager.Expect100Continue = false;
        }
    }
}
