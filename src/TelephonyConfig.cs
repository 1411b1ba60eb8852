/*
 * Holds small shared types and string constants for phone and fax keywords: a label/value pair,
 * two enums with 0/1 states, and a newline-separated keyword list with its key names.
 */
namespace App.Keywords
{
    /// <summary>
    /// Because this is a struct, a default instance has both Label and Value null.
    /// </summary>
    internal struct LabelPair
    {
        internal string Label;
        internal string Value;
    }

    internal enum UpdateMode
    {
        Disabled = 0,
        Enabled = 1,
    }

    internal enum ScanState
    {
        Idle = 0,
        Active = 1,
    }

    internal static class TelephonyConfig
    {
        /// <summary>
        /// Each line is one entry, and the list includes blank lines. The header lines end in a
        /// colon, but so do several plain keywords such as "t:" and "fono:", so a colon alone does
        /// not mark a header. The final "End:" has no trailing newline.
        /// </summary>
        internal const string TagDefinitions =
            "PhoneTagsUpdater:\n" +
            "Telephone\n" +
            "Phone\n" +
            "Tel\n" +
            "toll free\n" +
            "toll-free\n" +
            "Toll Free\n" +
            "Toll-Free\n" +
            "Mobile\n" +
            "\n" +
            "Voice\n" +
            "Direct\n" +
            "Ph\n" +
            "Call\n" +
            "Support\n" +
            "Contact no\n" +
            "t:\n" +
            "contact\n" +
            "f:\n" +
            "m:\n" +
            "cell\n" +
            "telefax\n" +
            "fono\n" +
            "fono:\n" +
            "Helpline:\n" +
            "\n" +
            "FaxTagsUpdater:\n" +
            "Fax\n" +
            "Facsimile\n" +
            "Fx\n" +
            "End:";
        internal const string PhoneTags = "phoneTags";
        internal const string FaxTags = "faxTags";
        internal const string BlockUrls = "blockURLs";
        internal const string MustUrls = "mustURLs";
        internal const string Extensions = "extensions";
    }
}
