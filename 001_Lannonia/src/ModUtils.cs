/*
 * Static helpers for a WinForms point-of-sale style application, grouped around a few flows. Form
 * helpers walk a control tree, recursing into Panels: they save and restore field text as a
 * "Name=Text^" string, set tab order and first focus, apply theme colours from GlobalVars.Vars,
 * and find buttons by hotkey. Date helpers turn loose user input into "dd-MM-yyyy" strings, using
 * 1969-01-01 and 2099-01-01 as empty markers. ReturnBarCode builds article barcodes with the price
 * inside, and returnVarenummer parses them back. Other helpers check voucher codes, work out
 * prices and encode EAN-13 and Code 128 barcode text.
 */
namespace Lannonia;

using System.Data;
using System.Drawing;
using System.Text;
using Microsoft.Data.SqlClient;

internal class modUtils
{
    /// <summary>
    /// Saves the outer bounds first, then puts them back after the style change and layout pass, so
    /// the window keeps its position and outer size and the client area takes up the difference.
    /// </summary>
    public static void SetFormBorderStyleKeepOuterSize(Form form, FormBorderStyle newStyle)
    {
        var originalBounds = form.Bounds;

        form.FormBorderStyle = newStyle;

        form.PerformLayout();

        form.Bounds = originalBounds;
    }

    public static string Encrypt(string input)
    {
        // Each character is XORed with the key character at the same position modulo the key
        // length, and the result is Base64 of its UTF-8 bytes. Applying the same XOR to the
        // decoded text gives the input back. Empty input returns an empty string.
        var key = "ENCRYPTION_KEY_PLACEHOLDER";
        var sb = new StringBuilder();
        for (var i = 0; i < input.Length; i++)
            sb.Append((char)(input[i] ^ key[i % key.Length]));
        return Convert.ToBase64String(Encoding.UTF8.GetBytes(sb.ToString()));
    }

    /// <summary>
    /// Only direct children are read, not controls inside panels. Each TextBoxField or ComboBox
    /// adds "Name=Text^", so the result always ends with '^' unless there are no such controls.
    /// LoadControlData reads this format.
    /// </summary>
    public static string SaveControlData(Control C)
    {
        var s = "";
        foreach (Control control in C.Controls)
        {
            if (control is TextBoxField)
                s = s + control.Name + "=" + control.Text + "^";
            if (control is ComboBox)
                s = s + control.Name + "=" + control.Text + "^";
        }

        return s;
    }


    public static void LoadControlData(Control C, string p)
    {
        // A trailing empty segment after the last '^' has no '=', so the length check skips it.
        var an = p.Split("^", StringSplitOptions.None);
        foreach (var s in an)
        {
            // Splits at the first '=' only, so a value that itself contains '=' is restored whole.
            var an2 = s.Split(new[] { '=' }, 2);
            if (an2.Length == 2)
                foreach (Control control in C.Controls)
                {
                    if (control is TextBoxField && control.Name == an2[0])
                        control.Text = an2[1];
                    if (control is ComboBox && control.Name == an2[0])
                    {
                        var aCC = (ComboBox)control;
                        // An exact text match selects that item. If no item matches, the combo box
                        // keeps its current selection.
                        var num = aCC.FindStringExact(an2[1]);
                        if (num >= 0) aCC.SelectedIndex = num;
                    }
                }
        }
    }

    public static string HomeDir(string name)
    {
        // Returns the path of the given name inside the folder of the running executable. If that
        // folder can't be found, the name is returned relative to the current directory.
        return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath) ?? "", name);
    }

    /// <summary>
    /// Recurses into Panels only, so a StorageViewer inside another container type is not closed.
    /// </summary>
    public static void CloseStorageView(Control F)
    {
        foreach (Control control in F.Controls)
        {
            if (control is StorageViewer)
                ((StorageViewer)control).CloseViewer();
            if (control is Panel) CloseStorageView(control);
        }
    }

    /// <summary>
    /// Returns the given percentage of the amount, rounded to two decimals; for example, 100 at 25
    /// gives 25.00.
    /// </summary>
    public static decimal MomsAndel(decimal salg, decimal Moms)
    {
        return Math.Round(salg * (Moms / 100), 2);
    }

    /// <summary>
    /// Subtracts the percentage share of the gross amount, so 100 at 25 gives 75.00. It does not
    /// divide by 1.25.
    /// </summary>
    public static decimal exMoms(decimal salg, decimal Moms)
    {
        var salg1 = MomsAndel(salg, Moms);
        return Math.Round(salg - salg1, 2);
    }

    public static string EncodeBase64(string plainText)
    {
        return Convert.ToBase64String(Encoding.UTF8.GetBytes(plainText));
    }


    public static string StringNoNull(object p)
    {
        // The catch covers a ToString override that throws; null and a null ToString result both
        // become "".
        try
        {
            if (p == null) return "";
            return p.ToString() ?? "";
        }
        catch
        {
            return "";
        }
    }

    /// <summary>
    /// Walks back from the end and collects the trailing run of ASCII letters and digits, compared
    /// in lower case. "Hans Jensen" gives "Jensen". If the last character is already outside the
    /// set, as in "abc!", the whole text is returned.
    /// </summary>
    public static string LastNameInText(string T)
    {
        var S = "";
        var L = T.ToLower();
        for (var x = T.Length - 1; x >= 0; x--)
        {
            var validChars = "qwertyuiopasdfghjklzxcvbnm0123456789";
            if (!validChars.Contains(L[x])) break;
            S = T[x] + S;
        }

        return S == "" ? T : S;
    }

    /// <summary>
    /// Same as LastNameInText but takes the leading run: "Ole-Bent" gives "Ole", and "-x" gives
    /// "-x" because the run is empty.
    /// </summary>
    public static string FirstNameInText(string T)
    {
        var S = "";
        var L = T.ToLower();
        for (var x = 0; x < T.Length; x++)
        {
            var validChars = "qwertyuiopasdfghjklzxcvbnm0123456789";
            if (!validChars.Contains(L[x])) break;
            S = S + T[x];
        }

        return S == "" ? T : S;
    }

    /// <summary>
    /// "Kunder AS K" gives the alias "K". Without " AS ", the text after the first dot is returned,
    /// so "dbo.Kunder" gives "Kunder". The match on " AS " is case-sensitive and must not be at
    /// position 0.
    /// </summary>
    public static string stripDatabaseName(string DBN)
    {
        try
        {
            var Inx = DBN.IndexOf(" AS ");
            if (Inx > 0)
            {
                DBN = DBN.Substring(Inx + 4).Trim();
                return DBN;
            }

            Inx = DBN.IndexOf('.');
            if (Inx >= 0)
                return DBN.Substring(Inx + 1);
            return DBN;
        }
        catch
        {
            return "";
        }
    }

    /// <summary>
    /// Moves the date to 23:59:59 on the same day so it can serve as an inclusive upper bound.
    /// </summary>
    public static DateTime ShortDateLate(DateTime D)
    {
        return new DateTime(D.Year, D.Month, D.Day, 23, 59, 59);
    }

    public static DateTime stringToDate(string q, bool shortDate, bool dateAllowedEmpty, bool ifEmptyReturnLarge)
    {
        var s = shortDate ? "dd-MM-yyyy" : "dd-MM-yyyy HH:mm:ss";
        // returnEmpty is passed as false, so empty input comes back as the 1969-01-01 marker (or
        // now, if empty is not allowed). ifEmptyReturnLarge then swaps that marker for 2099-01-01
        // before the string is parsed back.
        q = stringToStringDate(q, shortDate, dateAllowedEmpty, false);
        if (q == new DateTime(1969, 1, 1).ToString(s) && ifEmptyReturnLarge)
            q = new DateTime(2099, 1, 1).ToString(s);
        return DateTime.Parse(q);
    }

    public static string DateToStringDate(DateTime D, bool shortDate, bool returnEmpty)
    {
        var s = shortDate ? "dd-MM-yyyy" : "dd-MM-yyyy HH:mm:ss";


        var item = D.ToString(s);
        // Only an exact midnight value of either marker is blanked. A marker date with a time of
        // day still prints.
        if (returnEmpty)
        {
            if (D.Equals(new DateTime(1969, 1, 1))) item = "";
            if (D.Equals(new DateTime(2099, 1, 1))) item = "";
        }

        return item;
    }

    /// <summary>
    /// Input that doesn't parse and has only digits is expanded: up to two digits become day plus
    /// current month ("15" becomes "15-&lt;MM&gt;"), three or four digits are split after two
    /// ("1503" becomes "15-03"). Longer digit strings are tried unchanged. Dates before 1969-01-01
    /// count as empty.
    /// </summary>
    public static string stringToStringDate(string q, bool shortDate, bool dateAllowedEmpty, bool returnEmpty)
    {
        var item = "";
        DateTime inputDate;
        var dateFormat = shortDate ? "dd-MM-yyyy" : "dd-MM-yyyy HH:mm:ss";
        if (!DateTime.TryParse(q, out inputDate))
        {
            if (isNumericOnly(q))
            {
                if (q.Length <= 2)
                    q = q + "-" + DateTime.Now.ToString("MM");
                else if (q.Length <= 4)
                    q = q[..2] + "-" + q[2..];
                if (DateTime.TryParse(q, out inputDate))
                    item = inputDate.ToString(dateFormat);
            }
        }
        else
        {
            item = inputDate.ToString(dateFormat);
        }

        if (item != "" && DateTime.TryParse(item, out inputDate) && inputDate < new DateTime(1969, 1, 1))
            item = "";
        // The order of these checks matters. If empty is not allowed, the result becomes now.
        // Otherwise it becomes the 1969 marker unless returnEmpty is set. With returnEmpty, both
        // marker dates become "".
        if (item == "" && !dateAllowedEmpty) item = DateTime.Now.ToString(dateFormat);
        if (item == "" && !returnEmpty) item = new DateTime(1969, 1, 1).ToString(dateFormat);
        if (item == new DateTime(1969, 1, 1).ToString(dateFormat) && returnEmpty) item = "";
        if (item == new DateTime(2099, 1, 1).ToString(dateFormat) && returnEmpty) item = "";
        return item;
    }

    public static bool isNumericOnly(string s)
    {
        // The empty string counts as not numeric, so callers such as isEAN13 reject it.
        if (s == "") return false;
        var numbers = "0123456789";
        for (var i = 0; i < s.Length; i++)
            if (numbers.IndexOf(s[i]) < 0)
                return false;
        return true;
    }


    /// <summary>
    /// Uses a ±0.0001 tolerance: 0 means negative, 1 means about zero and 2 means positive. For
    /// example, 0.00005m returns 1.
    /// </summary>
    public static int CompareZero(decimal x)
    {
        if (x < -0.0001m)
            return 0;
        return x > 0.0001m ? 2 : 1;
    }

    /// <summary>
    /// Splits "key=value" at the first '='. "a=b=c" gives "a" here and "b=c" from getVALUE. Without
    /// '=', both return "".
    /// </summary>
    public static string getCMD(string X)
    {
        var Z = X.IndexOf("=");
        return Z >= 0 ? X.Substring(0, Z) : "";
    }

    public static string getVALUE(string X)
    {
        var Z = X.IndexOf("=");
        return Z >= 0 ? X.Substring(Z + 1) : "";
    }

    /// <summary>
    /// Applies the percentage discount to the total for all units before rounding: 10.00 × 3 at 15
    /// gives 25.50.
    /// </summary>
    public static decimal calcMinusDiscount(decimal salgspris, int antal, decimal rabat)
    {
        var price1 = salgspris * antal;
        var dif = price1 * rabat / 100;
        return Math.Round(price1 - dif, 2);
    }

    /// <summary>
    /// Cost times markup is turned into a price ending in .95. If the whole part ends in 0, it
    /// drops by 0.05 (200 gives 199.95). Otherwise .95 is added (123.4 gives 123.95). If the units
    /// digit is not 9, the price is raised to the next 9 when that adds under 10% (123.95 becomes
    /// 129.95). 25.95 would need +4, which is about 15%, so it stays. A cost that is not positive
    /// returns 0.
    /// </summary>
    public static decimal calculateMarkup(decimal cost, decimal markup)
    {
        var result = decimal.Zero;
        var endresult = decimal.Zero;
        if (CompareZero(cost) == 2)
        {
            result = cost * markup;
            if (Math.Truncate(result) % 1000 == decimal.Zero || Math.Truncate(result) % 100 == decimal.Zero ||
                Math.Truncate(result) % 10 == decimal.Zero)
                result = Math.Truncate(result) - 0.05m;
            else
                result = Math.Truncate(result) + 0.95m;
            endresult = Math.Truncate(result);
            endresult -= Math.Truncate(endresult / 10) * 10;
            if (endresult != 9)
            {
                endresult = 9 - endresult;
                var forskel = endresult / result;
                if (forskel < 0.1m) result += endresult;
            }
        }

        // Prices above about 1000 are rounded to the nearest hundred minus one, as whole numbers.
        // 1249.95 becomes 1199, because 49 < 51. 1259.95 becomes 1299.
        if (result > 999.951m)
        {
            var rounded = Math.Truncate(result);
            if (Math.Abs(Math.Truncate(rounded / 100) * 100 - rounded) < 51)
                rounded = Math.Truncate(rounded / 100) * 100;
            else
                rounded = Math.Truncate(rounded / 100) * 100 + 100;
            result = rounded - decimal.One;
        }

        return result;
    }


    public static decimal stringToDecimal(string T)
    {
        var result = decimal.Zero;
        try
        {
            // Parses with the current culture. Null, empty or malformed text all give 0 because
            // the exception is swallowed.
            result = decimal.Parse(T ?? "0");
        }
        catch
        {
        }

        return result;
    }

    public static string decimalToString(decimal d)
    {
        try
        {
            // Formats with no group separator and two decimals in the current culture. The "0,00"
            // fallback is only reached through the catch.
            return d.ToString("###0.00");
        }
        catch
        {
        }

        return "0,00";
    }

    public static string decimalToNiceString(decimal d)
    {
        try
        {
            return d.ToString("#,##0.00");
        }
        catch
        {
        }

        return "0,00";
    }

    public static int stringToInt(string T)
    {
        var result = 0;
        try
        {
            // Null becomes 0 through the "0" default, and any parse failure or overflow also
            // returns 0.
            result = int.Parse(T ?? "0");
        }
        catch
        {
        }

        return result;
    }

    /// <summary>
    /// Pads with '0' in front, or at the end when front is false, until the length reaches L. A
    /// string already at or past L is returned unchanged.
    /// </summary>
    public static string ReturnNulPadString(string P, int L, bool front = true)
    {
        while (P.Length < L)
        {
            P = front ? "0" + P : P + "0";
        }

        return P;
    }


    /// <summary>
    /// Accepts 12 or 13 digits. A 12-digit number is changed in the caller's variable to 13 digits
    /// with a leading '0', so callers see the padded form.
    /// </summary>
    public static bool isEAN13(ref string Varenummer)
    {
        if (!isNumericOnly(Varenummer)) return false;
        if (Varenummer.Length == 12)
        {
            Varenummer = "0" + Varenummer;
            return true;
        }

        if (Varenummer.Length == 13) return true;
        return false;
    }

    /// <summary>
    /// The price's decimal separator is removed, the business code is put in front, and zeros are
    /// added on the right to 10 characters, then the current MMyy is appended. For code "AB", 12.50
    /// gives "AB12500000" plus MMyy.
    /// </summary>
    public static string KonvertToKostKode(decimal StykPris)
    {
        var Kost = StykPris.ToString("0.00");
        Kost = Kost.Replace(",", "");
        Kost = Kost.Replace(".", "");
        Kost = tabelData.BusinessCode + Kost;
        Kost = ReturnNulPadString(Kost, 10, false);
        return Kost + DateTime.Now.ToString("MMyy");
    }

    /// <summary>
    /// Reads a scanned code. 12 or 13 digits give the article number with price 0. 18 digits get a
    /// "BO" prefix. 20 digits split into a 13-digit article and a 7-digit price in hundredths, so
    /// "57012345678900001995" gives 19.95. The ref outputs are only written on the paths that set
    /// them.
    /// </summary>
    public static string returnVarenummer(string Barcode, ref decimal Salgspris, ref bool Negativ)
    {
        if (isNumericOnly(Barcode))
        {
            if (isEAN13(ref Barcode))
            {
                Salgspris = decimal.Zero;
                return Barcode;
            }

            if (Barcode.Length == 18) return "BO" + Barcode;
            if (Barcode.Length == 20)
            {
                Salgspris = decimal.Parse(Barcode.Substring(13, 7)) / 100;
                return Barcode.Substring(0, 13).ToLower();
            }
        }

        // An "A" code holds a 6-digit record id and a 7-digit price in hundredths. The id is
        // looked up through tabelVare, and the stored Varenummer is returned. If the lookup fails,
        // parsing moves on to the separator forms.
        if (Barcode.StartsWith("A") && Barcode.Length == 14)
        {
            var P1 = Barcode.Substring(1, 6);
            var P2 = Barcode.Substring(7, 7);
            if (isNumericOnly(P1) && isNumericOnly(P2))
            {
                var QL = new tabelVare();
                var varestorage = new StorageDataWorker(null);
                if (QL.load(int.Parse(P1), varestorage, "Varenummer"))
                {
                    var P = decimal.Parse(P2);
                    P = P / 100;
                    Negativ = false;
                    Salgspris = P;
                    return varestorage.activeRow.getString("Varenummer");
                }
            }
        }

        // "article#price" gives a positive price, and "article!price" below sets Negativ. The
        // separator must have at least two characters before it, and a 12-digit article part is
        // padded to 13.
        var Inx = Barcode.IndexOf("#", 0);
        if (Inx > 1)
        {
            var P1 = Barcode.Substring(0, Inx);
            var P2 = Barcode.Substring(Inx + 1);
            if (isNumericOnly(P2))
            {
                Salgspris = decimal.Parse(P2) / 100;
                Negativ = false;
                isEAN13(ref P1);
                return P1.ToLower();
            }
        }

        Inx = Barcode.IndexOf("!", 0);
        if (Inx > 1)
        {
            var P1 = Barcode.Substring(0, Inx);
            var P2 = Barcode.Substring(Inx + 1);
            if (isNumericOnly(P2))
            {
                Salgspris = decimal.Parse(P2) / 100;
                Negativ = true;
                isEAN13(ref P1);
                return P1.ToLower();
            }
        }

        return Barcode;
    }

    /// <summary>
    /// Builds the codes returnVarenummer reads. A positive price of up to 7 digits on an EAN
    /// article becomes 13+7 digits: "5701234567890" at 19.95 gives "57012345678900001995". Other
    /// cases use '#' or '!' with the price in hundredths.
    /// </summary>
    public static string ReturnBarCode(string Varenummer, decimal StykPris, bool PriceInBarCode, bool Negativ = false)
    {
        if (!PriceInBarCode) return Varenummer;
        var Nummer = StykPris.ToString("0.00");
        Nummer = Nummer.Replace(",", "");
        Nummer = Nummer.Replace(".", "");
        // Because of short-circuiting, isEAN13 only pads a 12-digit number when the first two
        // tests pass. A negative price keeps the number as given.
        if (Nummer.Length <= 7 && !Negativ && isEAN13(ref Varenummer))
            return Varenummer + ReturnNulPadString(Nummer, 7);
        return !Negativ ? Varenummer + "#" + Nummer : Varenummer + "!" + Nummer;
    }

    /// <summary>
    /// Makes a one-digit check character, "1" to "9", from a weighted sum of character positions
    /// modulo 9 plus 1. testForBevis compares it with the last character of a voucher code.
    /// </summary>
    public static string CalculateModulusBevis(string V)
    {
        var allowedChars = "QWERTYUIOPASDFGHJKLZXCVBNMÆØÅ1234567890";
        long inx = 0;
        for (var x = 0; x < V.Length; x++)
        {
            var char1 = V[x];
            var pos = allowedChars.IndexOf(char1.ToString()) + 2;
            long val1 = allowedChars[x];
            inx += pos * val1;
        }

        inx = inx % 9 + 1;
        return inx.ToString("0");
    }

    /// <summary>
    /// Voucher codes are upper-cased first. Two letters give the shop code, then '1' or '3' picks
    /// the type, and a shop code other than BusinessCode gives AndreButikker. BC is written as soon
    /// as the length check passes, even if the code is rejected later. The other ref outputs are
    /// only set on success.
    /// </summary>
    public static bool testForBevis(string code, ref BevisTyper bevistype, ref int number, ref decimal value,
        ref string BC)
    {
        code = code.ToUpper();
        if (code.Length < 9) return false;
        BC = code.Substring(0, 2);
        var allowedLetters = "QWERTYUIOPÅASDFGHJKLÆØZXCVBNM";
        if (!allowedLetters.Contains(BC[..1])) return false;
        if (!allowedLetters.Contains(BC[1..2])) return false;
        BevisTyper bevis_type;
        if (code.Substring(2, 1) == "1")
            bevis_type = BevisTyper.Tilgodeseddel;
        else if (code.Substring(2, 1) == "3")
            bevis_type = BevisTyper.Gavekort;
        else
            return false;
        if (BC != tabelData.BusinessCode) bevis_type = BevisTyper.AndreButikker;

        // The plain form has exactly eight digits after the type, as in "AB112345678". It carries
        // a number and no value.
        if (code.Substring(3, 1) != "V")
        {
            var an = code.Substring(3);
            if (an.Length != 8) return false;
            if (!isNumericOnly(an)) return false;
            bevistype = bevis_type;
            number = int.Parse(an);
            value = decimal.Zero;
            return true;
        }

        // In the 'V' form, the digit after 'V' gives the length n of the number that follows. The
        // rest is the value in hundredths plus one check digit. "AB1V3042" + "1995" + check gives
        // number 42 and value 19.95. n = 0 fails because "" doesn't parse.
        if (!int.TryParse(code.Substring(4, 1), out var number1) || 5 + number1 > code.Length) return false;
        var input1 = code.Substring(5, number1);
        if (!int.TryParse(input1, out var _)) return false;
        var S = code.Substring(5 + number1);
        if (S.Length < 3) return false;
        var s2 = S.Substring(S.Length - 1);
        S = S.Substring(0, S.Length - 1);
        if (!int.TryParse(S, out number1)) return false;
        if (s2 != CalculateModulusBevis(code.Substring(0, code.Length - 1))) return false;
        bevistype = bevis_type;
        number = int.Parse(input1);
        value = decimal.Parse(S) / 100;
        return true;
    }

    public static string stringbetweenValues(string value, string a1, string a2, string def)
    {
        // Returns the text between the end of the first a1 and the first a2, or def when the
        // markers are missing or out of order.
        var num1 = value.IndexOf(a1) + a1.Length - 1;
        var num2 = value.IndexOf(a2);
        return num1 < num2 && num1 >= 0 && num2 >= 0 ? value.Substring(num1 + 1, num2 - (num1 + 1)) : def;
    }

    /// <summary>
    /// "a[12]" gives 12. It returns 0 when the markers are missing or reversed. Non-numeric text
    /// between them makes int.Parse throw.
    /// </summary>
    public static int betweenValue(string value, string a1 = "[", string a2 = "]")
    {
        var num1 = value.IndexOf(a1);
        var num2 = value.IndexOf(a2);
        return num1 < num2 && num1 >= 0 && num2 >= 0
            ? int.Parse(value.Substring(num1 + 1, num2 - (num1 + 1)))
            : 0;
    }

    public static string stringBetweenValue(string value, string a1 = "(", string a2 = ")")
    {
        var num1 = value.IndexOf(a1);
        var num2 = value.IndexOf(a2);
        return num1 < num2 && num1 >= 0 && num2 >= 0 ? value.Substring(num1 + 1, num2 - (num1 + 1)) : "";
    }

    /// <summary>
    /// Compares in lower case and returns the index of the first match, or -1 for no match or a
    /// null array.
    /// </summary>
    public static int FindStringInList(string a, string[] s)
    {
        if (s == null) return -1;
        for (var p = 0; p < s.Length; p++)
            if (a.ToLower() == s[p].ToLower())
                return p;
        return -1;
    }

    /// <summary>
    /// TextBoxField always counts, and plain TextBox only when andTextBox is set. Null gives false.
    /// </summary>
    public static bool isTextBoxField(Control C, bool andTextBox = false)
    {
        if (C == null) return false;
        if (C is TextBoxField) return true;
        if (andTextBox && C is TextBox) return true;
        return false;
    }

    public static bool isCheckBoxField(Control C, bool andCheckBox = false)
    {
        if (C == null) return false;
        if (C is CheckBoxField) return true;
        if (andCheckBox && C is CheckBox) return true;
        return false;
    }

    /// <summary>
    /// Finds the first Danish-style 8-digit number in free text. Spaces inside a run are skipped,
    /// so "+45 12 34 56 78." gives "12345678". Any other character ends the run. A run of 8 or more
    /// keeps its +45 or 0045 prefix stripped only if exactly 8 digits remain. Longer runs are
    /// dropped.
    /// </summary>
    public static string FindMobilNummerIBesked(string input)
    {
        var result = "";
        var CurrentNumber = "";
        try
        {
            while (input.Length > 0)
            {
                var c = input[0];
                input = input.Substring(1);
                // A plus starts a number, so a "+45" prefix can be taken off below.
                if (char.IsDigit(c) || c == '+' && CurrentNumber == "")
                {
                    CurrentNumber += c;
                    continue;
                }

                if (c == ' ')
                    continue;
                if (CurrentNumber.Length >= 8)
                {
                    if (CurrentNumber.StartsWith("+45")) CurrentNumber = CurrentNumber.Substring(3);
                    if (CurrentNumber.StartsWith("0045")) CurrentNumber = CurrentNumber.Substring(4);
                    if (CurrentNumber.Length == 8) return CurrentNumber;
                }

                CurrentNumber = "";
            }

            // A run that reaches the end of the text is checked here without the length gate.
            if (CurrentNumber.StartsWith("+45")) CurrentNumber = CurrentNumber.Substring(3);
            if (CurrentNumber.StartsWith("0045")) CurrentNumber = CurrentNumber.Substring(4);
            if (CurrentNumber.Length == 8) result = CurrentNumber;
        }
        catch
        {
            result = "";
        }

        return result;
    }

    /// <summary>
    /// Sort keys are group, then Top and Left padded to six digits, then name. "01" fields sort
    /// before "02" buttons, top to bottom and then left to right. The shared tab counter continues
    /// across calls. index turns to 1 once the first field has received focus.
    /// </summary>
    private static void tabOrderControl(Control C, ref int tab, ref int index)
    {
        var S = new List<string>();
        foreach (Control control in C.Controls)
        {
            if (isTextBoxField(control, true)) S.Add("01" + string.Format("{0:D6}", control.Top) + "\\" +
                                                      string.Format("{0:D6}", control.Left) + "\\" + control.Name);
            if (isCheckBoxField(control, true)) S.Add("01" + string.Format("{0:D6}", control.Top) + "\\" +
                                                      string.Format("{0:D6}", control.Left) + "\\" + control.Name);
            if (control is Button) S.Add("02" + string.Format("{0:D6}", control.Top) + "\\" +
                                         string.Format("{0:D6}", control.Left) + "\\" + control.Name);
            if (control is ComboBoxWindow)
                S.Add("01" + string.Format("{0:D6}", control.Top) + "\\" +
                      string.Format("{0:D6}", control.Left) + "\\" + control.Name);
            if (control is ComboBox)
                S.Add("01" + string.Format("{0:D6}", control.Top) + "\\" +
                      string.Format("{0:D6}", control.Left) + "\\" + control.Name);
        }

        S.Sort();
        foreach (var currentItem in S)
        {
            var Name = currentItem.Split("\\", StringSplitOptions.None)[2];
            foreach (Control control in C.Controls)
            {
                if ((!isTextBoxField(control, true) && !isCheckBoxField(control, true) && !(control is Button) &&
                     !(control is ComboBox)) ||
                    !(Name == control.Name)) continue;
                control.TabIndex = tab++;
                if (index == 0 && (isTextBoxField(control, true) || isCheckBoxField(control, true) ||
                    control is ComboBoxWindow))
                {
                    control.Focus();
                    index = 1;
                }

                break;
            }
        }
    }

    /// <summary>
    /// The parent's own controls are numbered before any Panel children, recursing depth-first. Tab
    /// numbers and the focus flag carry across all levels.
    /// </summary>
    public static void tabAndInitializeControlsLoop(Control C, ref int tab, ref int index)
    {
        tabOrderControl(C, ref tab, ref index);
        foreach (Control control in C.Controls)
            if (control is Panel)
                tabAndInitializeControlsLoop(control, ref tab, ref index);
    }

    public static void tabAndInitializeControls(Control C)
    {
        var tab = 0;
        var index = 0;
        tabAndInitializeControlsLoop(C, ref tab, ref index);
    }

    /// <summary>
    /// Lists direct children that report isDatabaseField, comma-separated, with the first character
    /// of each name dropped. CheckBoxFields "xName" and "xCity" give "Name,City". The order follows
    /// the Controls collection.
    /// </summary>
    public static string createFieldList(Control C)
    {
        var S = "";
        foreach (Control control in C.Controls)
        {
            if (isCheckBoxField(control))
            {
                var CBF = (CheckBoxField)control;
                if (CBF.isDatabaseField())
                {
                    if (S != "") S += ",";
                    S += CBF.Name.Substring(1, CBF.Name.Length - 1);
                }
            }

            if (!isTextBoxField(control)) continue;
            {
                var TBF = (TextBoxField)control;
                if (!TBF.isDatabaseField()) continue;
                if (S != "") S += ",";
                S += TBF.Name.Substring(1, TBF.Name.Length - 1);
            }
        }

        return S;
    }

    /// <summary>
    /// Searches depth-first through Panels and skips hidden buttons. Without shift, Key must equal
    /// the text inside the button's parentheses, as in "F2" in "Save (F2)". With shift, the Tag
    /// must equal "+" plus Key. The first match wins.
    /// </summary>
    public static Control FindButtonControl(Control C, string Key, bool shift)
    {
        if (C == null) return null;
        foreach (Control control in C.Controls)
        {
            if (control is Button)
            {
                if (!control.Visible)
                {
                }
                else if (!shift)
                {
                    var S = stringBetweenValue(control.Text, "(", ")");
                    if (Key == S) return control;
                }
                else
                {
                    if (control.Tag != null)
                    {
                        var S = control.Tag.ToString() ?? "";
                        if ("+" + Key == S) return control;
                    }
                }
            }

            if (control is Panel)
            {
                var B = FindButtonControl(control, Key, shift);
                if (B != null) return B;
            }
        }

        return null;
    }

    /// <summary>
    /// Centres on globalVarsInternal.viramaform's client area: a 1000×800 area and a 400×300 dialog
    /// give an offset of (300, 250). Panels use that offset directly, and other controls add the
    /// form's Location. Coordinates beyond ±10000 are reset to 0, and exceptions are ignored.
    /// </summary>
    public static void centerDialog(Control F)
    {
        try
        {
            if (!F.IsDisposed)
            {
                var V = globalVarsInternal.viramaform;
                var x = V.ClientSize.Width / 2 - F.ClientSize.Width / 2;
                var y = V.ClientSize.Height / 2 - F.ClientSize.Height / 2;
                if (F is Panel)
                    F.Location = new Point(x, y);
                else
                    F.Location = new Point(V.Location.X + x, V.Location.Y + y);
                if (F.Top < -10000) F.Top = 0;
                if (F.Left < -10000) F.Left = 0;
                if (F.Top > 10000) F.Top = 0;
                if (F.Left > 10000) F.Left = 0;
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Needs exactly 12 digits, otherwise it returns "". The check digit weights digits at odd
    /// indexes by 3 and the rest by 1: "400638133393" gives 23×3 + 20 = 89, so the check digit is
    /// 1. The 13 digits then become a character string.
    /// </summary>
    public static string EAN13(string input)
    {
        if (input.Length != 12 || !long.TryParse(input, out _))
            return "";
        var sum = 0;
        for (var i = 11; i >= 0; i -= 2)
            sum += int.Parse(input[i].ToString());
        sum *= 3;
        for (var i = 10; i >= 0; i -= 2)
            sum += int.Parse(input[i].ToString());
        var checksum = (10 - sum % 10) % 10;
        input += checksum;
        var result = new StringBuilder();
        int firstDigit = int.Parse(input.Substring(0, 1)),
            secondDigit = int.Parse(input.Substring(1, 1));
        // Digits 2 to 6 are each shifted into one of two letter ranges, picked per position by the
        // first digit through the sets below. Digits 7 to 12 use a third range after '*'.
        result.Append((char)('A' + secondDigit));
        for (var i = 2; i <= 6; ++i)
        {
            var checkEncoding = false;
            switch (i)
            {
                case 2:
                    checkEncoding = firstDigit <= 3;
                    break;
                case 3:
                    checkEncoding = new[] { 0, 4, 7, 8 }.Contains(firstDigit);
                    break;
                case 4:
                    checkEncoding = new[] { 0, 1, 4, 5, 9 }.Contains(firstDigit);
                    break;
                case 5:
                    checkEncoding = new[] { 0, 2, 5, 6, 7 }.Contains(firstDigit);
                    break;
                case 6:
                    checkEncoding = new[] { 0, 3, 6, 8, 9 }.Contains(firstDigit);
                    break;
            }

            var digit = int.Parse(input.Substring(i, 1));
            result.Append((char)(checkEncoding ? 65 + digit : 75 + digit));
        }

        result.Insert(0, input.Substring(0, 1));
        result.Append('*');
        for (var i = 7; i <= 12; ++i)
        {
            var digit = int.Parse(input.Substring(i, 1));
            result.Append((char)(97 + digit));
        }

        result.Append('+');
        return result.ToString();
    }

    /// <summary>
    /// Text outside printable ASCII, apart from 'Ë', returns "". Runs of digits are packed two per
    /// character. The checksum weights the start character by 1 and each later character by its
    /// position, modulo 103. "1234" gives 'Ò', ',', 'B', then 105 + 12×1 + 34×2 = 185, 185 mod 103
    /// = 82, giving check 'r', then 'Ó'.
    /// </summary>
    public static string Code128(string input)
    {
        if (string.IsNullOrEmpty(input))
            return "";
        foreach (var num in input)
            if (num is < (char)32 or > '~' && num != 'Ë')
                return "";
        var result = new StringBuilder();
        var charsMode = true;
        var index = 0;
        while (index < input.Length)
        {
            if (charsMode)
            {
                // Switches to packed digits only when enough digits lie ahead: 4 at the start and
                // 6 in the middle. Otherwise characters are copied one by one after the start 'Ñ'.
                var count = index == 0 || index + 3 == input.Length ? 4 : 6;
                if (IsNextDigits(input, index, count))
                {
                    result.Append(index == 0 ? 'Ò' : 'Ì');
                    charsMode = false;
                }
                else if (index == 0)
                {
                    result.Append('Ñ');
                }
            }

            if (!charsMode)
            {
                if (IsNextDigits(input, index, 2))
                {
                    var num = int.Parse(input.Substring(index, 2));
                    var ch = num < 95 ? num + 32 : num + 105;
                    result.Append((char)ch);
                    index += 2;
                }
                else
                {
                    result.Append('Í');
                    charsMode = true;
                }
            }

            if (!charsMode) continue;
            result.Append(input[index]);
            ++index;
        }

        var checksum = 0;
        for (var index1 = 0; index1 < result.Length; ++index1)
        {
            var code = result[index1];
            var num = code < 127 ? code - 32 : code - 105;
            checksum = (checksum + (index1 == 0 ? num : index1 * num)) % 103;
        }

        var checkChar = (char)(checksum < 95 ? checksum + 32 : checksum + 105);
        result.Append(checkChar);
        result.Append('Ó');
        return result.ToString();
    }

    /// <summary>
    /// Returns false if the run would pass the end of the input.
    /// </summary>
    private static bool IsNextDigits(string input, int start, int count)
    {
        if (start + count > input.Length)
            return false;
        for (var index = 0; index < count; ++index)
            if (!char.IsDigit(input[start + index]))
                return false;
        return true;
    }

    /// <summary>
    /// Colours are read from hex strings in GlobalVars.Vars. Only square buttons, or buttons tagged
    /// "AlsoMe", get button colours. Bordered text boxes get the field colour, and others get the
    /// form colour. LannoniaForm is tested before Form, so it gets the main colour.
    /// </summary>
    public static void setFormColor(Control C)
    {
        if (C is Button)
            if (C.Height == C.Width || (C.Tag ?? "").ToString() == "AlsoMe")
            {
                C.BackColor = ColorTranslator.FromHtml(GlobalVars.Vars.ButtonColor);
                C.ForeColor = ColorTranslator.FromHtml(GlobalVars.Vars.ButtonfontColor);
                C.Invalidate();
            }

        if (C is ListBox || C is StorageViewer || C is TextBox || C is TextBoxField || C is formMAIN ||
            C is Panel || C is Form || C is ComboBox)
            C.ForeColor = ColorTranslator.FromHtml(GlobalVars.Vars.fontColor);

        if (C is StorageViewer || C is TextBox || C is TextBoxField || C is ComboBox || C is CheckBoxField ||
            C is CheckBox)
        {
            if (C != null)
            {
                if (C is TextBox || C is TextBoxField)
                {
                    if (((TextBox)C).BorderStyle == BorderStyle.Fixed3D)
                        C.BackColor = ColorTranslator.FromHtml(GlobalVars.Vars.FieldColorWindow);
                    else
                        C.BackColor = ColorTranslator.FromHtml(GlobalVars.Vars.formColor);
                }

                if (C is StorageViewer)
                {
                    var storageViewer = (StorageViewer)C;
                    storageViewer.BackColor = ColorTranslator.FromHtml(GlobalVars.Vars.FieldColorWindow);
                    storageViewer.HeaderColor = ColorTranslator.FromHtml(GlobalVars.Vars.formColor);
                }

                if (C is ComboBox) C.BackColor = ColorTranslator.FromHtml(GlobalVars.Vars.FieldColorWindow);

                if (C is CheckBox || C is CheckBoxField)
                    C.BackColor = ColorTranslator.FromHtml(GlobalVars.Vars.formColor);
            }
        }
        else if (C is formMAIN)
        {
            C.BackColor = ColorTranslator.FromHtml(GlobalVars.Vars.mainColor);
            if (globalVarsInternal.viramapanel != null)
                globalVarsInternal.viramapanel.BackColor = ColorTranslator.FromHtml(GlobalVars.Vars.mainColor);
        }
        else if (C is PanelWindow)
        {
            ((PanelWindow)C).setColor();
        }
        else if (C is ListBox || C is ListView)
        {
            C.BackColor = ColorTranslator.FromHtml(GlobalVars.Vars.panelColorWindow);
        }
        else if (C is Panel)
        {
            C.BackColor = ColorTranslator.FromHtml(GlobalVars.Vars.formColor);
        }
        else if (C is LannoniaForm)
        {
            C.BackColor = ColorTranslator.FromHtml(GlobalVars.Vars.mainColor);
        }
        else if (C is Form)
        {
            C.BackColor = ColorTranslator.FromHtml(GlobalVars.Vars.formColor);
        }

        // A PanelWindow colours itself through setColor, so its children are not visited here.
        if (C is PanelWindow) return;
        if (C != null)
            foreach (Control control in C.Controls)
                setFormColor(control);
    }

    public static string ColorToHex(Color C)
    {
        // Alpha is dropped: Color.Orange gives "#FFA500".
        return $"#{C.R:X2}{C.G:X2}{C.B:X2}";
    }

    public static Color getColor(int index)
    {
        var colors = new[]
        {
            Color.Red, Color.Green, Color.Blue, Color.Yellow, Color.Cyan, Color.Magenta, Color.Orange, Color.Purple,
            Color.Lime, Color.Teal, Color.Pink, Color.Brown, Color.Olive, Color.Navy, Color.Maroon, Color.Aqua,
            Color.Gold, Color.DarkGreen, Color.Indigo, Color.Turquoise
        };
        // Indexes above 19 use the last of the 20 colours.
        if (index > 19) index = 19;

        return colors[index];
    }
}
