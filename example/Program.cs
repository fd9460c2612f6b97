// An example caller of the library: writes a build report for files, or reads one from stdin.
using Sellerix.PlatformVersion.Common.DataTransferObjects;
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;

namespace Sellerix.PlatformVersion.Example
{
    public static class Program
    {
        /// <summary>
        /// Any argument selects write mode: args[0] is the version, args[1] a byte device platform,
        /// later arguments file paths; otherwise a report is read from stdin.
        /// </summary>
        public static int Main(string[] args)
        {
            var serializer = new DataContractSerializer(typeof(LoadHashDTO));
            if (args.Length > 0)
            {
                // Each entry keeps only the file name without its directory, plus the SHA-256 of
                // the whole file contents.
                var files = args.Skip(2).Select(path => new FileHashModel(Path.GetFileName(path), SHA256.HashData(File.ReadAllBytes(path)))).ToList();
                // Build hash is SHA-256 over the file hashes joined in argument order, so two
                // files feed 64 bytes and reordering paths changes the result.
                var buildHash = SHA256.HashData(files.SelectMany(file => file.Hash).ToArray());
                serializer.WriteObject(Console.OpenStandardOutput(), new LoadHashDTO(args[0], byte.Parse(args[1]), buildHash, files));
                return 0;
            }
            try
            {
                var report = (LoadHashDTO)serializer.ReadObject(Console.OpenStandardInput());
                Console.WriteLine($"version {report.Version}, device platform {report.DevicePlatform}, build hash {Convert.ToHexStringLower(report.BuildHash)}");
                foreach (var file in report.FileHashes)
                {
                    Console.WriteLine($"{Convert.ToHexStringLower(file.Hash)}  {file.Name}");
                }
                return 0;
            }
            catch (SerializationException error)
            {
                Console.Error.WriteLine(error.Message);
                // Only serialization failures give exit code 1; other exceptions are not caught
                // here.
                return 1;
            }
        }
    }
}
