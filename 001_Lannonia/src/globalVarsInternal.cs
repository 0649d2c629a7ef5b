/*
 * Holds process-wide shared objects: one form, one initially hidden panel and a list of strings
 * named Agents.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Lannonia
{
    internal static class globalVarsInternal
    {
        public static Form viramaform = new Form();
        public static Panel viramapanel = new Panel() { Visible = false };
        public static List<string> Agents = new List<string>();

    }
}
