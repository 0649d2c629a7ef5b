using static Lannonia.modmain;
using static System.Windows.Forms.MessageBoxButtons;

namespace Lannonia;

internal class modAndreButikker
{
    string[] butiksdata =
    [
        ""
    ];

    public string getBC()
    {
        return butiksdata[0].Trim();
    }

    //=========================================================================

    public string getID()
    {
        return butiksdata[1].Trim();
    }

    //=========================================================================

    public string getName()
    {
        return butiksdata[2].Trim();
    }

    //=========================================================================

    public string getCode()
    {
        return butiksdata[3].Trim();
    }

    //=========================================================================

    public bool IsButikInGroup(
        string
            BevisNumber) // Tjekker om stregkoden i en bilagets stregkode kan være indkøbt hos en af "samarbejds-forretningerne"
    {
        // BevisNumber; første gang det er et købsbevis, gennem dialogboks og label-strip, er det et ID-nr 
        // med 13 cifre og er i det tilfælde normeret, til et identisk nr med 14 cifre. Refereres til med stor N.
        // Anden gang det hentes, er det stregkodenVisning, som kan være af enhver længde. Med lille n

        string Skema;
        string ButikCode;

        // Without a found shop there is no code, and the length test below gives false.
        string C = butiksdata.Length > 3 ? getCode() : "";
        // Index 2 is read below, so at least three characters are needed.
        if (BevisNumber.Length < 3)
        {
            return false;
        }

        if (MyCode.Length != 6) // Sikkerhed; skal være 6
        {
            return false;
        }

        if (C.Length != 6) // Sikkerhed
        {
            return false;
        }

        string x = BevisNumber[2] + "";

        // The third character picks the half of both six-digit codes to compare: '3' takes the
        // first three digits, '1' the last three. With MyCode "120340", a shop code "005300" and a
        // '3', "120" is checked against "005" and gives false.
        if (x == 3 + "")
        {
            Skema = MyCode.Substring(0, 3);
            C = C.Substring(0, 3);
        }
        else if (x == 1 + "")
        {
            Skema = MyCode.Substring(3, 3);
            C = C.Substring(3, 3);
        }
        else
        {
            return false; // Ikke en 3-taller eller en 1-taller
        }

        for (var i = 0; i < 3; i++)
        {
            ButikCode = Skema.Substring(i, 1);
            // A '0' marks an empty slot, so it never counts as a match even when the other code
            // holds a '0'.
            if (ButikCode != "0")
            {
                if (C.Contains(ButikCode)) // Her findes stregkoden
                {
                    return true;
                }
            }
        }

        return false;
    }

    private static string ButiksData { get; set; } = "";
    public static string MyID = "";
    public static string MyCode = "";

    public bool FindButik(string BC)
    {
        if (ButiksData == "")
        {
            // The list can be loaded while this shop's own code is missing from it; the lookup
            // below then goes on as it does once the list is held.
            if (!LoadButiksData() && ButiksData == "")
            {
                return false;
            }
        }

        // Clears any earlier match first, so a failed lookup never leaves the previous shop's
        // fields in place.
        butiksdata = ";".Split(';');
        var p = ButiksData.IndexOf("[" + BC + "]");
        if (p >= 0)
        {
            var b = ButiksData.Substring(p);
            var Lines = b.Split(["\r\n", "\n", "\r"], StringSplitOptions.None);
            if (Lines.Length > 0)
            {
                b = Lines[0];
                if (b != "")
                {
                    butiksdata = b.Split(';');
                    // IndexOf can find the tag anywhere in a line, so the first field must equal
                    // the tag exactly, and four fields are needed for getCode.
                    if (butiksdata[0].Trim() == "[" + BC + "]")
                    {
                        if (butiksdata.Length >= 4)
                        {
                            return true;
                        }
                    }
                }
            }
        }

        return false;
    }

    public bool LoadButiksData()
    {
        modInternet.HTTPFileFetcher HTTPFF =
            new modInternet.HTTPFileFetcher(
                "https://shoplist.example/info/groups.txt"
            );
        ButiksData = HTTPFF.FetchTextFile();

        // A download without this marker is treated the same as a failed fetch.
        if (ButiksData.IndexOf("[BUTIKSLISTE]") == -1)
        {
            ButiksData = "";
        }

        if (ButiksData == "")
        {
            subformSvarBoks.Svar(null!,
                "Kunne ikke hente liste med samarbejdsbutikker.",
                "", OK);
            return false;
        }

        // A separate instance keeps this object's own fields untouched. ButiksData is already
        // filled here, so FindButik does not load again.
        modAndreButikker A = new modAndreButikker();
        if (A.FindButik(
                tabelData.BusinessCode))
        {
            MyCode = A.getCode();
            MyID = A.getID();
            // Succeeds only with a six-digit own code, which IsButikInGroup requires.
            return MyCode.Length == 6;
        }

        return false;
    }
}
