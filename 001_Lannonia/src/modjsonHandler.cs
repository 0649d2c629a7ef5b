using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace Lannonia
{
    /// <summary>Reads the JSON replies of the accounting services and sends their requests.</summary>
    public class modjsonHandler
    {
        private JsonElement root;
        private bool parsed;

        /// <summary>Parses a reply; an unparsable one leaves nothing to read.</summary>
        public void jsonCode(string json)
        {
            try
            {
                root = JsonDocument.Parse(json ?? "").RootElement.Clone();
                parsed = true;
            }
            catch (JsonException)
            {
                parsed = false;
            }
        }

        /// <summary>A top-level value of the reply, or def when it is absent or unparsable.</summary>
        public string getString(string key, string def)
        {
            if (!parsed || root.ValueKind != JsonValueKind.Object || !root.TryGetProperty(key, out JsonElement value))
                return def;
            return value.ValueKind == JsonValueKind.String ? value.GetString() : value.GetRawText();
        }

        /// <summary>
        /// Where LANNONIA_ACCOUNTING_URL is set (e.g. http://127.0.0.1:5080), the scheme and host of
        /// each URL are replaced by it, so the calls reach that server.
        /// </summary>
        public static string Target(string url)
        {
            string server = Environment.GetEnvironmentVariable("LANNONIA_ACCOUNTING_URL") ?? "";
            if (server == "")
                return url;
            var uri = new Uri(url);
            return server.TrimEnd('/') + uri.PathAndQuery;
        }

        /// <summary>
        /// Sends the request of a mode (commun.CallBackModes) and returns the reply's text, "" when
        /// the request fails: Dinero's token (form body, Basic token), file (multipart PDF, Bearer)
        /// and manual voucher (JSON, Bearer); e-conomic's voucher (3, JSON) and attachment (4,
        /// multipart PDF), both with the agreement grant token.
        /// </summary>
        public async Task<string> PostJsonAsync(int mode, string url, string token, string body, string fileName = "", string pdf = "", string directPdfFile = "")
        {
            try
            {
                using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) })
                using (var request = new HttpRequestMessage(HttpMethod.Post, Target(url)))
                {
                    if (mode == commun.CallBackModes.PostDINERO_GetAccessToken)
                    {
                        request.Headers.Authorization = new AuthenticationHeaderValue("Basic", token);
                        request.Content = new StringContent(body, Encoding.UTF8, "application/x-www-form-urlencoded");
                    }
                    else if (mode == commun.CallBackModes.PostDineroFilesfromPDF || mode == commun.CallBackModes.PostEconomics_Attachment)
                    {
                        var file = new ByteArrayContent(File.ReadAllBytes(directPdfFile != "" ? directPdfFile : pdf));
                        file.Headers.ContentType = new MediaTypeHeaderValue("application/pdf");
                        request.Content = new MultipartFormDataContent { { file, "file", fileName } };
                    }
                    else
                        request.Content = new StringContent(body, Encoding.UTF8, "application/json");
                    if (mode == commun.CallBackModes.PostEconomics_Voucher || mode == commun.CallBackModes.PostEconomics_Attachment)
                        request.Headers.Add("X-AgreementGrantToken", token);
                    else if (mode != commun.CallBackModes.PostDINERO_GetAccessToken)
                        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                    using (var response = await client.SendAsync(request))
                        return await response.Content.ReadAsStringAsync();
                }
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
