/*
 * Builds three sample sites and one key result by hand and prints what each exposes: the derived
 * DSA, RSA, public key and SFTP flags for sites, and the defaults and problems for the key result.
 */
using System;
using System.Collections.Generic;

namespace KeyChecker
{
    // Fills a few sites and one key result, then prints what each derives.
    internal static class Program
    {
        private static void Main()
        {
            // Main sets key algorithm 65 and auth types 4, Old sets 1 and 1, and the third site is
            // left unfilled; going by the tests, 65 gives both DSA and RSA, while 1 gives DSA
            // only.
            var sites = new[]
            {
                new SiteContext { SiteID = "1", Name = "Main", Enabled = true, SFTPEnabled = true,
                                  SSHKeyAlgorithm = 65, SSHAuthTypes = 4 },
                new SiteContext { SiteID = "2", Name = "Old", SFTPEnabled = true,
                                  SSHKeyAlgorithm = 1, SSHAuthTypes = 1 },
                new SiteContext(),
            };
            foreach (var site in sites)
                Console.WriteLine($"site {site.SiteID ?? "-"} '{site.Name}': DSA {site.DsaEnabled}, RSA {site.RsaEnabled}, " +
                                  $"public key {site.AllowsPubkeyAuth}, serving SFTP {site.ServingSftp}");

            var problems = new List<string>();
            var result = new KeyResult("site.key", "RSA 1024-bit key", problems)
            {
                Algorithm = "RSA", Enabled = true, Fingerprint = "SHA256:example",
            };
            // This is added after construction, so it appears in the output only if the result
            // keeps the caller's list, as the tests expect.
            problems.Add("key is shorter than 2048 bits");
            Console.WriteLine($"{result.Source}: {result.Description}; info {result.IsInfo}, active {result.IsActive}, " +
                              $"exposure '{result.ExposureReason}', problems: {string.Join(", ", result.Problems)}");
        }
    }
}
