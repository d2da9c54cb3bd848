/*
 * Reads the app version and identifier lazily from the "appversioninfo" text resource. The first
 * access to either property runs Setup, which fills both fields, so later reads return the cached
 * strings.
 */
using UnityEngine;
// App Version info as specified in the package
public static class TrackedBundleVersion
{
    // Private Members
    private static string m_sIdentifier;
    private static string m_sVersion = null;

    public static string version
    {
        get
        {
            if (m_sVersion == null)
            {
                Setup();
            }

            return m_sVersion;
        }
    }

    public static string identifier
    {
        get
        {
            if (m_sIdentifier == null)
            {
                Setup();
            }

            return m_sIdentifier;
        }
    }

    /// <summary>
    /// Line one is the version and line two is the identifier. Trim drops a trailing carriage
    /// return when lines end in CRLF. A missing resource or a single-line file makes this throw.
    /// </summary>
    private static void Setup()
    {
        TextAsset versionInfo = (TextAsset)Resources.Load("appversioninfo", typeof(TextAsset));
        string[] lineList = versionInfo.text.Split('\n');

        m_sVersion = lineList[0].Trim();
        m_sIdentifier = lineList[1].Trim();
    }
}
