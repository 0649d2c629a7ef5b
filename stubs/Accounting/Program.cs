// Stand-in for the Dinero and e-conomic REST services (they can't be had here): a small HTTP server
// on 127.0.0.1 that does their work for the calls Lannonia makes. Everything it receives is kept
// under its data folder: dinero/files, dinero/vouchers, economics/vouchers, economics/attachments.
//   mono Accounting.exe <port> <data folder> <Dinero client id> <Dinero client secret>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace Accounting
{
    static class Program
    {
        static string data = "", clientId = "", clientSecret = "";
        static readonly HashSet<string> tokens = new HashSet<string>();

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5080;
            data = Path.GetFullPath(args.Length > 1 ? args[1] : "accounting");
            clientId = args.Length > 2 ? args[2] : "lannonia";
            clientSecret = args.Length > 3 ? args[3] : "hemmelig";
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"Listening on http://127.0.0.1:{port}/, data in {data}");
            while (true)
            {
                var context = listener.GetContext();
                int status;
                string reply;
                try
                {
                    (status, reply) = Handle(context.Request);
                }
                catch (Exception ex)
                {
                    (status, reply) = (400, Message(ex.Message));
                }
                byte[] bytes = Encoding.UTF8.GetBytes(reply);
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        static string Message(string text) => JsonSerializer.Serialize(new { message = text });

        static string Save(string folder, string name, byte[] content)
        {
            string dir = Path.Combine(data, folder);
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, name), content);
            return name;
        }

        static int Count(string folder) => Directory.Exists(Path.Combine(data, folder)) ? Directory.GetFiles(Path.Combine(data, folder)).Length : 0;

        static (int, string) Handle(HttpListenerRequest request)
        {
            byte[] body;
            using (var ms = new MemoryStream())
            {
                request.InputStream.CopyTo(ms);
                body = ms.ToArray();
            }
            string path = request.Url.AbsolutePath;
            string auth = request.Headers["Authorization"] ?? "";
            Match m;
            if (path == "/dineroapi/oauth/token")
            {
                string basic = auth.StartsWith("Basic ") ? Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6))) : "";
                if (basic != clientId + ":" + clientSecret || !Encoding.UTF8.GetString(body).Contains("grant_type=password"))
                    return (400, JsonSerializer.Serialize(new { error = "invalid_client" }));
                string token = Guid.NewGuid().ToString("N");
                // Tokens stay valid for the life of this process and never expire here. A real
                // OAuth token stops working once the expires_in of 3600 seconds has passed.
                tokens.Add(token);
                return (200, JsonSerializer.Serialize(new { access_token = token, token_type = "Bearer", expires_in = 3600 }));
            }
            if ((m = Regex.Match(path, @"^/v1/(\d+)/(files|vouchers/manuel)$")).Success)
            {
                if (!auth.StartsWith("Bearer ") || !tokens.Contains(auth.Substring(7)))
                    return (401, Message("Ikke godkendt"));
                if (m.Groups[2].Value == "files")
                {
                    string guid = Guid.NewGuid().ToString();
                    Save("dinero/files", guid + ".pdf", MultipartFile(request.ContentType, body));
                    return (201, JsonSerializer.Serialize(new { FileGuid = guid }));
                }
                var voucher = JsonDocument.Parse(body).RootElement;
                string date = voucher.TryGetProperty("voucherDate", out var d) ? d.GetString() : "";
                if (!DateTime.TryParseExact(date, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out _))
                    return (400, Message("voucherDate mangler eller er ikke en dato"));
                if (!voucher.TryGetProperty("lines", out var lines) || lines.ValueKind != JsonValueKind.Array || lines.GetArrayLength() == 0 ||
                    lines.EnumerateArray().Any(l => !l.TryGetProperty("accountNumber", out var a) || a.ValueKind != JsonValueKind.Number || !l.TryGetProperty("amount", out var b) || b.ValueKind != JsonValueKind.Number))
                    return (400, Message("lines skal have accountNumber og amount"));
                string guid2 = Guid.NewGuid().ToString();
                Save("dinero/vouchers", (Count("dinero/vouchers") + 1).ToString("0000") + ".json", body);
                return (201, JsonSerializer.Serialize(new { VoucherGuid = guid2, FirmaId = m.Groups[1].Value }));
            }
            string grant = request.Headers["X-AgreementGrantToken"] ?? "";
            if ((m = Regex.Match(path, @"^/journals/([^/]+)/vouchers$")).Success)
            {
                if (grant == "")
                    return (401, Message("X-AgreementGrantToken mangler"));
                var voucher = JsonDocument.Parse(body).RootElement;
                string year = voucher.GetProperty("accountingYear").GetProperty("year").GetString();
                int entries = voucher.GetProperty("entries").GetProperty("financeVouchers").GetArrayLength();
                if (entries == 0)
                    return (400, Message("Ingen posteringer"));
                int number = Count("economics/vouchers") + 1;
                Save("economics/vouchers", year + "-" + number + ".json", body);
                return (201, "[" + JsonSerializer.Serialize(new { entries = new { financeVouchers = new[] { new { voucher = new { voucherNumber = number, accountingYear = new { year } } } } } }) + "]");
            }
            if ((m = Regex.Match(path, @"^/journals/([^/]+)/vouchers/(\d+-\d+)/attachment/file$")).Success)
            {
                if (grant == "")
                    return (401, Message("X-AgreementGrantToken mangler"));
                if (!File.Exists(Path.Combine(data, "economics/vouchers", m.Groups[2].Value + ".json")))
                    return (404, Message("Bilag " + m.Groups[2].Value + " findes ikke"));
                Save("economics/attachments", m.Groups[2].Value + "-" + (Count("economics/attachments") + 1) + ".pdf", MultipartFile(request.ContentType, body));
                return (201, JsonSerializer.Serialize(new { voucher = m.Groups[2].Value, attached = true }));
            }
            return (404, Message("Ukendt adresse " + path));
        }

        /// <summary>The content of the first part of a multipart/form-data body.</summary>
        static byte[] MultipartFile(string contentType, byte[] body)
        {
            string boundary = "--" + Regex.Match(contentType ?? "", "boundary=\"?([^\";]+)\"?").Groups[1].Value;
            var latin1 = Encoding.GetEncoding(28591);
            string text = latin1.GetString(body);
            int start = text.IndexOf("\r\n\r\n", text.IndexOf(boundary, StringComparison.Ordinal), StringComparison.Ordinal) + 4;
            int end = text.IndexOf("\r\n" + boundary, start, StringComparison.Ordinal);
            if (boundary == "--" || start < 4 || end < start)
                throw new InvalidDataException("Ingen fil i forespørgslen");
            return latin1.GetBytes(text.Substring(start, end - start));
        }
    }
}
