/*
 * Holds hooks and defaults shared by the converter and the XML table: an optional logging
 * callback, an optional per-entry validation test, a default language and table name, and the key
 * hash function. Both hooks are static and stay null until a caller assigns them, so by default
 * logging and validation do nothing.
 */
namespace StringTableToBinary
{
    public static class StringTableToBinaryGlobal
    {
        public delegate bool StringEntryTest(string key, string text, out string message);

        public static void Log(string message)
        {
            if (LoggingDelegate != null)
            {
                LoggingDelegate(message);
            }
        }

        // Copied the java 6 string hashing algorithm
        public static int GetHashCode(string text)
        {
            int hash = 0;
            for (int i = 0; i < text.Length; ++i)
            {
                // This equals hash * 31 + character. For "ab": 97, then 97*31+98 = 3105. Long keys
                // wrap around in the default unchecked arithmetic.
                hash = ((hash << 5) - hash) + text[i];
            }
            return hash;
        }

        public static bool TestStrings(ParsedXmlStringEntry[] entries)
        {
            // Stops at the first entry that fails and logs the test's message.
            if (StringTest != null)
            {
                for (int i = 0; i < entries.Length; ++i)
                {
                    string message;
                    if (!StringTest(entries[i].id, entries[i].localized, out message))
                    {
                        Log(message);
                        return false;
                    }
                }
            }
            return true;
        }

        public static System.Action<string> LoggingDelegate = null;
        public static StringEntryTest StringTest = null;
        public static string DefaultLanguage = "ENG_US";
        public static string DefaultTableName = "StringTable";
    }
}
