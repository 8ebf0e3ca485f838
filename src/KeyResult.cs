using System.Collections.Generic;

namespace KeyChecker
{
    // One scanned key plus its verdict(s).
    internal class KeyResult
    {
        public string Source { get; }
        public string Description { get; }
        public List<string> Problems { get; }
        public bool IsInfo { get; }
        /// <summary>
        /// A result counts as active until a caller sets this to false.
        /// </summary>
        public bool IsActive { get; set; } = true;
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        public string ExposureReason { get; set; } = "";

        // Atom metadata copied off the parsed productsite.key (null for
        // native GlobalScape encodings, where no such record exists).
        // Enabled   -> the <Enabled> element of the key record; a
        //              disabled key is never used for authentication.
        // Algorithm -> Atom's Algorithm attribute, e.g. "RSA".
        public bool? Enabled    { get; set; }
        public string Algorithm { get; set; }

        // SHA256 fingerprint of the key blob, so rows that carry the same
        // key under several <Key> records can be recognised as one key.
        public string Fingerprint { get; set; }

        /// <summary>
        /// Results are verdicts unless isInfo is passed as true.
        /// </summary>
        public KeyResult(string source, string description,
                         List<string> problems, bool isInfo = false)
        {
            Source = source;
            Description = description;
            // The caller's list is stored as is, not copied, so later changes to that list show up
            // in this result.
            Problems = problems;
            IsInfo = isInfo;
        }
    }
}
