using System;
using System.Collections.Generic;

namespace Lannonia
{
    static class Const
    {
        /// <summary>The program version.</summary>
        public const int Version = 1;
        /// <summary>The version of the stored settings; a change resets the colour theme once.</summary>
        public const int GlobalVersion = 1;
    }

    static class commun
    {
        /// <summary>The request kinds of modjsonHandler.PostJsonAsync.</summary>
        public static class CallBackModes
        {
            public const int PostDINERO_GetAccessToken = 0;
            public const int PostDineroFilesfromPDF = 1;
            public const int PostDINERO_Voucher_Manuel = 2;
            public const int PostEconomics_Voucher = 3;
            public const int PostEconomics_Attachment = 4;
        }
    }

    /// <summary>The kinds of voucher, stored as (int)BevisType: 1 credit note, 2 other shop, 3 gift card.</summary>
    public enum BevisTyper { Tilgodeseddel = 1, AndreButikker = 2, Gavekort = 3 }

    public enum CreateOfCode { Print, PDF }

    static class DecimalExtensions
    {
        public static int CompareZero(this decimal x)
        {
            return modUtils.CompareZero(x);
        }
    }

    /// <summary>
    /// Named bits over one int; bit i is names[i]. Until bits are set (a stored value other than 0,
    /// or setBit), the default mask ("111101": names[0] on, ...) gives them.
    /// </summary>
    public class BitHandler
    {
        private int bits;
        private readonly string[] names;

        public BitHandler(int bits, string[] names, string defaultMask)
        {
            this.names = names;
            this.bits = bits;
            if (bits == 0)
                for (int i = 0; i < defaultMask.Length && i < names.Length; i++)
                    if (defaultMask[i] == '1')
                        this.bits |= 1 << i;
        }

        public int Bits
        {
            get { return bits; }
        }

        public bool getBit(string name)
        {
            int i = Array.IndexOf(names, name);
            return i >= 0 && (bits & (1 << i)) != 0;
        }

        public void setBit(string name, bool value)
        {
            int i = Array.IndexOf(names, name);
            if (i < 0)
                return;
            bits = value ? bits | (1 << i) : bits & ~(1 << i);
        }
    }

    /// <summary>Rows of values gathered for a list: newCache starts a row, set adds a value, saveCache keeps it.</summary>
    public class modDataCache
    {
        public List<List<object>> Rows = new List<List<object>>();
        private List<object> row = new List<object>();

        public void newCache() { row = new List<object>(); }
        public void set(int value) { row.Add(value); }
        public void set(string value) { row.Add(value); }
        public void saveCache() { Rows.Add(row); }
    }

    /// <summary>The sale on the till.</summary>
    static class tabelPOS
    {
        public class POSData
        {
            public decimal SalgEfterRabat;
        }

        public static POSData posDATA = new POSData();
    }
}

namespace Lannonia
{
    /// <summary>The .NET 5+ string methods the files call, for net48.</summary>
    static class StringExtensions
    {
        public static string[] Split(this string s, string separator, StringSplitOptions options = StringSplitOptions.None)
        {
            return s.Split(new[] { separator }, options);
        }

        public static string Replace(this string s, string oldValue, string newValue, StringComparison comparison)
        {
            return System.Text.RegularExpressions.Regex.Replace(s, System.Text.RegularExpressions.Regex.Escape(oldValue), newValue.Replace("$", "$$"),
                comparison == StringComparison.OrdinalIgnoreCase || comparison == StringComparison.CurrentCultureIgnoreCase || comparison == StringComparison.InvariantCultureIgnoreCase
                    ? System.Text.RegularExpressions.RegexOptions.IgnoreCase : System.Text.RegularExpressions.RegexOptions.None);
        }
    }
}
