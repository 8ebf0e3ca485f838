/*
 * Pins down the derived flags of SiteContext and the list handling and defaults of KeyResult with
 * xUnit facts and theories. Each site test sets only the properties under test and leaves the rest
 * at their defaults.
 */
using System.Collections.Generic;
using Xunit;

namespace KeyChecker
{
    public class KeyCheckerTests
    {
        [Fact]
        public void KeyResultKeepsTheCallersProblemsListAndItsDefaults()
        {
            var problems = new List<string>();
            var result = new KeyResult("site.key", "RSA key", problems);
            // This is added after construction; the assert below expects Problems to show it, so
            // the result must read this same list.
            problems.Add("weak");

            Assert.Equal(new[] { "weak" }, result.Problems);
            Assert.False(result.IsInfo);
            Assert.True(result.IsActive);
            Assert.Equal("", result.ExposureReason);
        }

        [Fact]
        public void UnfilledSiteServesAndEnablesNothing()
        {
            var site = new SiteContext();

            Assert.False(site.DsaEnabled || site.RsaEnabled || site.AllowsPubkeyAuth || site.ServingSftp);
        }

        /// <summary>
        /// Bit 1 enables DSA, and bits 2, 32 and 64 each enable RSA; 65 is 64 plus 1 and so enables
        /// both, while 384, from 128 plus 256, enables neither.
        /// </summary>
        [Theory]
        [InlineData(1, true, false)]
        [InlineData(2, false, true)]
        [InlineData(32, false, true)]
        [InlineData(64, false, true)]
        [InlineData(65, true, true)]
        [InlineData(128 + 256, false, false)]
        public void KeyAlgorithmBits(int bits, bool dsa, bool rsa)
        {
            var site = new SiteContext { SSHKeyAlgorithm = bits };

            Assert.Equal(dsa, site.DsaEnabled);
            Assert.Equal(rsa, site.RsaEnabled);
        }

        [Theory]
        [InlineData(1, false)]
        [InlineData(2, true)]
        [InlineData(4, true)]
        public void PubkeyAuthBits(int bits, bool allowed)
        {
            // Bit 1 alone does not allow public key auth, while 2 and 4 each do.
            Assert.Equal(allowed, new SiteContext { SSHAuthTypes = bits }.AllowsPubkeyAuth);
        }

        [Theory]
        [InlineData(true, true, true)]
        [InlineData(true, false, false)]
        [InlineData(false, true, false)]
        public void ServingSftpNeedsSiteAndService(bool enabled, bool sftp, bool serving)
        {
            // Only a site that is both enabled and SFTP-enabled counts as serving.
            Assert.Equal(serving, new SiteContext { Enabled = enabled, SFTPEnabled = sftp }.ServingSftp);
        }
    }
}
