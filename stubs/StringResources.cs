// Stand-in for the program's hidden strings. The original texts are kept hidden and are not
// decoded here: every id is given back as its own decimal number, so labels, messages, header
// texts and attribute names all show as numbered placeholders. The open-file filter is the one
// exception in form: a filter must read "description|pattern" or the window can't be built, so its
// placeholder is its number as the description, with the all-files pattern.
using System.Globalization;

namespace CS_Parts_From_Excel__ML057_
{
    internal static class StringResources
    {
        private const int OpenFileFilterId = 25127;

        public static string GetString(int id)
        {
            string text = id.ToString(CultureInfo.InvariantCulture);
            return id == OpenFileFilterId ? text + "|*.*" : text;
        }
    }
}
