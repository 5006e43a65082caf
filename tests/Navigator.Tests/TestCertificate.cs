/*
 * Creates the test certificate at most once per user store and hands out its serial number. Ensure
 * first asks Find whether a usable certificate already exists. If none does, it runs a fixed
 * sequence of openssl and certmgr commands in a throwaway directory, then checks the stores again.
 * A lock serializes callers, so concurrent tests do not generate and import two certificates.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace Navigator.Tests
{
    /// <summary>
    /// Puts a self-signed test certificate with its private key in the current user's "My" store
    /// (and in its trusted roots, so a verify of the certificate passes), made with openssl and
    /// imported with Mono's certmgr as the README describes, and gives its serial number.
    /// </summary>
    internal static class TestCertificate
    {
        /// <summary>
        /// Must equal the CN given to openssl below, because Find matches certificates on this
        /// simple name.
        /// </summary>
        private const string Name = "Navigator Test Signer";
        private static readonly object Gate = new object();

        public static string Ensure()
        {
            lock (Gate)
            {
                string serial = Find();
                if (serial != null)
                    return serial;
                // A fresh directory per run keeps the fixed relative file names from clashing. The
                // finally block deletes it whether or not a command fails.
                string dir = Path.Combine(Path.GetTempPath(), "navcert-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                try
                {
                    Run(dir, "openssl", "req -x509 -newkey rsa:2048 -nodes -days 3650 -subj \"/CN=" + Name + "/O=Navigator Tests\" -keyout key.pem -out cert.pem");
                    Run(dir, "openssl", "x509 -in cert.pem -outform DER -out cert.cer");
                    // The export password must match the "-p test" given to certmgr when the key
                    // is imported below.
                    Run(dir, "openssl", "pkcs12 -export -in cert.pem -inkey key.pem -out cert.pfx -passout pass:test -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1");
                    Run(dir, "certmgr", "-add -c My cert.cer");
                    Run(dir, "certmgr", "-importKey -c -p test My cert.pfx");
                    // Find also requires the thumbprint in the current user's Root store. If this
                    // step leaves it out, Ensure ends in the exception below.
                    Run(dir, "certmgr", "-add -c Trust cert.cer");
                }
                finally
                {
                    Directory.Delete(dir, true);
                }
                // A second Find confirms the import. A null result means the commands succeeded
                // but no matching certificate with its key is visible.
                return Find() ?? throw new InvalidOperationException("The test certificate did not reach the store.");
            }
        }

        /// <summary>The serial number of a test certificate that has its key in "My" and is trusted.</summary>
        private static string Find()
        {
            // A certificate counts only if it has the test name, has its private key, and has a
            // thumbprint found in Root. The first such certificate's serial is returned. Both
            // stores are closed even when one is returned early.
            X509Store my = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            X509Store root = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            my.Open(OpenFlags.ReadOnly);
            root.Open(OpenFlags.ReadOnly);
            try
            {
                foreach (X509Certificate2 cert in my.Certificates)
                {
                    if (cert.GetNameInfo(X509NameType.SimpleName, false) == Name && cert.HasPrivateKey
                        && root.Certificates.Find(X509FindType.FindByThumbprint, cert.Thumbprint, false).Count > 0)
                        return cert.SerialNumber;
                }
                return null;
            }
            finally
            {
                my.Close();
                root.Close();
            }
        }

        /// <summary>
        /// Runs a tool in the working directory and throws on a non-zero exit code. The message
        /// carries the full command line and all captured output.
        /// </summary>
        private static void Run(string dir, string file, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, arguments)
            {
                WorkingDirectory = dir,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process process = Process.Start(info))
            {
                // Closing standard input gives any prompting tool end-of-input instead of leaving
                // it waiting.
                process.StandardInput.Close();
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new InvalidOperationException(file + " " + arguments + " failed: " + output);
            }
        }
    }
}
