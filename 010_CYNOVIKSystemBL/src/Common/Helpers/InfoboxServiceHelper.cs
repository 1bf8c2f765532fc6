/*
 * Talks to an external infobox file service over HTTP with RestSharp: it downloads a file's bytes
 * by server id, uploads a stored attachment and records the id the server assigns, and deletes a
 * file by server id. Each public method first reads the service base URL from the INFOBOX /
 * InfoboxServiceUrl setting through RadixSettingHandler, throws when it is blank, and then builds
 * a new RestClient for that one call. Failures come back as a plain Exception carrying the
 * response content, and the bool results are only ever true, so callers have to catch rather than
 * test the result. The nested classes mirror the service's JSON envelope of Data, Errors and
 * Status.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.System.BL.Features.RadixSetting;
using CYNOVIK.System.BL.Radix.Infrastructure;
using CYNOVIK.System.BL.Radix.Infrastructure.Packages;
using RestSharp;
using Serilog;

namespace CYNOVIK.System.BL.Common.Helpers
{
    public static class InfoboxServiceHelper
    {
        #region Public Methods

        /// <summary>
        /// Daten vom InfoboxServiceUrl holen.
        /// </summary>
        /// <param name="context"> Datenbank. </param>
        /// <param name="packAcslib"> acs-packet. </param>
        /// <param name="currentUserResolverService"> Current User. </param>
        /// <param name="id"> Id der Datei am Server.</param>
        /// <param name="cancellationToken"> CancellationToken. </param>
        /// <returns> Daten der Datei. </returns>
        public static async Task<byte[]> GetInfoboxDatenFromService(SystemContext context,
                                                                           IPackAcslib packAcslib,
                                                                           ICurrentUserResolverService currentUserResolverService,
                                                                           string id, CancellationToken cancellationToken)
        {
            string baseUrl = await GetInfoboxServiceUrl(context, packAcslib, currentUserResolverService, cancellationToken);
            if (string.IsNullOrWhiteSpace(baseUrl))
            {
                // GetInfoboxServiceUrl returns "" when the setting is missing, empty or
                // whitespace, which lands here.
                throw new Exception("Infobox-Service URL was not found in Radix");
            }

            RestClient client = new RestClient(baseUrl);
            RestRequest request = new RestRequest("Infobox/Infobox/Get/{id}");
            request.AddUrlSegment("id", id);

            // The generic type only affects body deserialization; the success path uses the raw
            // body bytes.
            RestResponse<InfoboxServiceErrorResult> response = await client.ExecuteGetAsync<InfoboxServiceErrorResult>(request);
            // StatusCode 0 means no HTTP response arrived at all; any code from 1 to 399 counts as
            // success, e.g. 200 returns the bytes while 404 or 500 falls through to the throw.
            if (response.StatusCode != 0 && response.StatusCode < HttpStatusCode.BadRequest)
            {
                return response.RawBytes;
            }

            // The exception message is the raw response body, which can be null when nothing came
            // back, and the transport error, if any, becomes the inner exception.
            throw new Exception(response.Content, response.ErrorException);
        }

        /// <summary>
        /// Daten der Datenbank zum Server senden.
        /// </summary>
        /// <param name="context"> Datenbank. </param>
        /// <param name="packAcslib"> acs-packet. </param>
        /// <param name="currentUserResolverService"> Current User. </param>
        /// <param name="textdokdateien"> Anlagendb.</param>
        /// <param name="daten"> Daten der Datei. </param>
        /// <param name="cancellationToken"> CancellationToken. </param>
        /// <returns> Rückmeldung ob übertragen oder nicht. </returns>
        public static async Task<bool> SetInfoboxDatenFromService(SystemContext context,
                                                                         IPackAcslib packAcslib,
                                                                         ICurrentUserResolverService currentUserResolverService,
                                                                         TextdokDateienDb textdokdateien,
                                                                         byte[] daten,
                                                                         CancellationToken cancellationToken)
        {
            string baseUrl = await GetInfoboxServiceUrl(context, packAcslib, currentUserResolverService, cancellationToken);
            if (string.IsNullOrWhiteSpace(baseUrl))
            {
                throw new Exception("Infobox-Service URL was not found in Radix");
            }

            RestClient client = new RestClient(baseUrl);
            // The request is a multipart form with one file part and one "json" field holding the
            // upload metadata.
            RestRequest request = new RestRequest("Infobox/Infobox/Post", Method.Post);
            request.AddHeader("Content-Type", "multipart/form-data");

            List<InfoboxServiceFileUpload> uploads = new List<InfoboxServiceFileUpload>();
            // The helper turns the bytes into a local file to send and reports through
            // iscompressed whether it compressed them; that flag travels with the metadata as
            // Compressed.
            string zipFilePath = FileHelper.GetFileForUpload(daten, out bool iscompressed);

            // The file part is named after the attachment ID, the same value placed in TxdDatId of
            // the metadata entry.
            request.AddFile(textdokdateien.ID, zipFilePath);
            // The extension is sent without its dot, e.g. Dateiname "report.pdf" gives ".pdf" from
            // Path.GetExtension and "pdf" after TrimStart.
            uploads.Add(new InfoboxServiceFileUpload { CreateDate = (DateTime)textdokdateien.Datum, FileExtension = Path.GetExtension(textdokdateien.Dateiname).TrimStart('.'), FirmaId = textdokdateien.FirmaID, TxdDatId = textdokdateien.ID, Compressed = iscompressed });

            // The list is serialized with System.Text.Json and holds exactly one entry here.
            request.AddParameter("json", JsonSerializer.Serialize(uploads));

            RestResponse<InfoboxServiceResult<List<InfoboxServiceFileUploadResult>>> response = await client.ExecutePostAsync<InfoboxServiceResult<List<InfoboxServiceFileUploadResult>>>(request);
            // The local upload file is deleted before the status is checked, so it is removed on
            // the success branch and the error branch alike.
            File.Delete(zipFilePath);

            // Success needs a completed transport and exactly 200; e.g. a 201 or a connection
            // failure goes to the error branch.
            if(response.ResponseStatus == ResponseStatus.Completed && response.StatusCode == HttpStatusCode.OK)
            {
                // Each result overwrites ExtFileID, so with several results the last one wins; the
                // change is made only on the passed entity and this method does not save the
                // context.
                foreach(InfoboxServiceFileUploadResult upload in response.Data.Data)
                {
                    textdokdateien.ExtFileID = upload.Id;
                }

                return true;
            }
            else
            {
                // The message names the file and includes the response body; when a transport
                // exception exists, the next branch adds its text too.
                string fehler = $"Fehler beim Senden der Infoboxdatei [{textdokdateien.Dateiname}] an den Server [{response.Content}]";
                if(response.ErrorException != null)
                {
                    fehler = $"Fehler beim Senden der Infoboxdatei [{textdokdateien.Dateiname}] an den Server [{response.Content} - {response.ErrorException}]";
                }

                throw new Exception(fehler);
            }
        }

        /// <summary>
        /// Datei am Server löschen.
        /// </summary>
        /// <param name="context"> Datenbank. </param>
        /// <param name="packAcslib"> acs-packet. </param>
        /// <param name="currentUserResolverService"> Current User. </param>
        /// <param name="id"> Id der Datei am Server.</param>
        /// <param name="cancellationToken"> CancellationToken. </param>
        /// <returns> Rückmeldung ob gelöscht oder nicht. </returns>
        public static async Task<bool> DeleteInfoboxDatenFromService(SystemContext context,
                                                                           IPackAcslib packAcslib,
                                                                           ICurrentUserResolverService currentUserResolverService,
                                                                           string id,
                                                                           CancellationToken cancellationToken)
        {
            string baseUrl = await GetInfoboxServiceUrl(context, packAcslib, currentUserResolverService, cancellationToken);
            if (string.IsNullOrWhiteSpace(baseUrl))
            {
                throw new Exception("Infobox-Service URL was not found in Radix");
            }

            RestClient client = new RestClient(baseUrl);
            RestRequest request = new RestRequest("Infobox/Infobox/Delete/{id}", Method.Delete);
            request.AddUrlSegment("id", id);

            RestResponse<InfoboxServiceResult<List<string>>> response = await client.ExecuteAsync<InfoboxServiceResult<List<string>>>(request);

            // The whole response object is interpolated into the log entry, together with the
            // requested id.
            Log.Information($"Infobox/Infobox/Delete/{id} => {response}");

            // Only 200 counts as deleted; e.g. 204 or 404 leads to the exception below.
            if (response.StatusCode == HttpStatusCode.OK)
            {
                return true;
            }
            else
            {
                // ResponseStatus and StatusCode both appear so a transport failure (status code 0)
                // can be told apart from an HTTP error reply.
                string fehler = $"Fehler beim Löschen der Infoboxdatei am Server [{response.ResponseStatus}-{response.StatusCode} - {response.Content}]";
                if (response.ErrorException != null)
                {
                    fehler = $"Fehler beim Löschen der Infoboxdatei am Server [{response.ResponseStatus}-{response.StatusCode} - {response.Content} - {response.ErrorException}]";
                }

                throw new Exception(fehler);
            }
        }

        #endregion Public Methods


        #region Private Methods

        /// <summary>
        /// GetInfoboxServiceUrl.
        /// </summary>
        private static async Task<string> GetInfoboxServiceUrl(SystemContext context, IPackAcslib packAcslib, ICurrentUserResolverService currentUserResolverService, CancellationToken cancellationToken)
        {
            // A new handler is built on every lookup, so each public call reads the setting once.
            RadixSettingHandler objRadixSettingHandler = new RadixSettingHandler(context, packAcslib, currentUserResolverService);
            RadixSettingDto settinginfobox = await objRadixSettingHandler.Handle(new RadixSettingQuery { Section = "INFOBOX", Label = "InfoboxServiceUrl" }, cancellationToken);
            // The null-conditional covers a null setting DTO; null, empty and whitespace values
            // all fall through to "".
            if (!string.IsNullOrWhiteSpace(settinginfobox?.Value))
            {
                string infoboxserviceurl = settinginfobox.Value;
                return infoboxserviceurl;
            }

            return "";
        }

        #endregion Private Methods


        #region Helper-Klassen

        /// <summary>
        /// Implicit numbering makes Ok 0 and Error 1, so Ok is the default value of this enum.
        /// </summary>
        public enum InfoboxServiceStatus
        {
            Ok,
            Error
        }

        /// <summary>
        /// Error categories the service can report, numbered implicitly from Empty = 0 to Exception
        /// = 6.
        /// </summary>
        public enum InfoboxServiceErrorType
        {
            Empty,
            Validation,
            CantAssign,
            NotFound,
            Changed,
            Error,
            Exception
        }

        public class InfoboxServiceErrors
        {
            public List<InfoboxServiceError> Messages { get; set; }
        }

        public class InfoboxServiceError
        {
            public string Message { get; set; }
            public Exception Exception { get; set; }
            public string LogId { get; set; }

            public InfoboxServiceErrorType Type { get; set; }
        }

        /// <summary>
        /// Defaults make a body that lacks these fields read as Status Error with an empty message
        /// list instead of nulls.
        /// </summary>
        public class InfoboxServiceErrorResult
        {
            public InfoboxServiceErrors Errors { get; set; } = new()
            {
                Messages = []
            };
            public InfoboxServiceStatus Status { get; set; } = InfoboxServiceStatus.Error;
        }

        /// <summary>
        /// Generic success envelope; unlike the error result it has no initializers, so Status
        /// defaults to Ok and Errors to null.
        /// </summary>
        public class InfoboxServiceResult<TInfoboxServiceData>
        {
            /// <summary>
            /// Sets only Data, leaving Status at Ok and Errors null.
            /// </summary>
            public static InfoboxServiceResult<TInfoboxServiceData> Ok(TInfoboxServiceData result)
            {
                return new InfoboxServiceResult<TInfoboxServiceData>
                {
                    Data = result
                };
            }
            public TInfoboxServiceData Data { get; set; }
            public InfoboxServiceErrors Errors { get; set; }
            public InfoboxServiceStatus Status { get; set; }
        }

        /// <summary>
        /// One entry per uploaded file: the server-assigned Id and the attachment ID it belongs to.
        /// </summary>
        public class InfoboxServiceFileUploadResult
        {
            public string Id { get; set; }
            public string TxdDatId { get; set; }
        }

        /// <summary>
        /// Metadata for one uploaded file, sent inside the "json" form field.
        /// </summary>
        public class InfoboxServiceFileUpload
        {
            public string TxdDatId { get; set; }
            public string FirmaId { get; set; }
            public DateTime CreateDate { get; set; }
            public string FileExtension { get; set; }
            public bool Compressed { get; set; }
        }

        #endregion Helper-Klassen
    }
}
