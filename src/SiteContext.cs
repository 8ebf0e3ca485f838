namespace KeyChecker
{
    // Everything VerdictFor needs to know about one Atom site. Passing this
    // around (instead of two loose bool fields) is what lets a key file that
    // is shared by several sites -- productsite.key is site-scoped, so a
    // multi-site server has one copy per site -- get a verdict that reflects
    // EVERY site that uses it, instead of just the last one scanned.
    /// <summary>
    /// Unset fields keep their defaults (false, 0, null), so an unfilled context is not serving
    /// SFTP and enables no algorithm.
    /// </summary>
    internal class SiteContext
    {
        public string SiteID;
        public string Name;       // <Site Name>; empty if not found
        public bool Enabled;      // <Site Status> = 1
        public bool SFTPEnabled;  // GlobalSiteData <SftpService> = 1
        // Bit values from Atom's SSHKeyAlgorithm option (same enumeration
        // as encryption.dat's SSH settings): 1 = DSA, 2 = RSA v1,
        // 64 = RSA v2 (the raw wire-format blob), 128 = AES key file,
        // 256 = OpenSSH-format blob.
        public int SSHKeyAlgorithm;
        // Bit values from Atom's SSHAuthTypes option: 2 = PasswordOrKey
        // (ExtraSecurity), 4 = Public key.
        public int SSHAuthTypes;

        /// <summary>
        /// Only bit 1 counts here; the 128 and 256 bits are not tested by any property.
        /// </summary>
        public bool DsaEnabled       => (SSHKeyAlgorithm & 0x01) != 0;
        /// <summary>
        /// Any of bits 2, 32 or 64 counts as RSA. For example, a value of 65 (1 + 64) makes both
        /// DsaEnabled and RsaEnabled true.
        /// </summary>
        public bool RsaEnabled       => (SSHKeyAlgorithm & (2 + 32 + 64)) != 0;
        /// <summary>
        /// A value of 1 gives false, while 2, 4 or 6 give true.
        /// </summary>
        public bool AllowsPubkeyAuth => (SSHAuthTypes & (2 + 4)) != 0;

        // A site's keys only matter while the site is actually serving
        // something that authenticates with them. Atom keeps <SftpService>
        // inside the *binary* GlobalSiteData blob, separate from the site's
        // own <Status>, so both have to be checked: a disabled site whose
        // bytes still advertise SFTP is reported as pending-only.
        public bool ServingSftp => Enabled && SFTPEnabled;
    }
}
