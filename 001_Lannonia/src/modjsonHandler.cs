using System;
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

        public Task<string> PostJsonAsync(int mode, string url, string token, string body, string fileName = "", string pdf = "", string directPdfFile = "")
        {
            throw new NotImplementedException("modjsonHandler.PostJsonAsync: filled by the transfer issue");
        }
    }
}
