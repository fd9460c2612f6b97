/*
 * Pins the XML wire contract of LoadHashDTO: a fixed report is serialized, its element names and
 * order are checked, it is read back and compared, and deleting any one member must make reading
 * fail. The shared static serializer and the Write and Names helpers feed every test.
 */
using Sellerix.PlatformVersion.Common.DataTransferObjects;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;
using Xunit;

namespace Sellerix.PlatformVersion.Common.Tests
{
    public class WireContractTests
    {
        private static readonly DataContractSerializer Serializer = new DataContractSerializer(typeof(LoadHashDTO));

        private static LoadHashDTO Report()
        {
            return new LoadHashDTO("1.2", 3, new byte[] { 1, 2 }, new List<FileHashModel>
            {
                new FileHashModel("a.txt", new byte[] { 4 }),
                new FileHashModel("b.txt", new byte[] { 5, 6 })
            });
        }

        private static XElement Write(LoadHashDTO report)
        {
            var stream = new MemoryStream();
            Serializer.WriteObject(stream, report);
            // Rewind after writing, otherwise XElement.Load starts at the stream end.
            stream.Position = 0;
            return XElement.Load(stream);
        }

        private static string[] Names(XElement element)
        {
            // Only local names are compared, so the contract namespace does not matter.
            return element.Elements().Select(e => e.Name.LocalName).ToArray();
        }

        [Fact]
        public void ReportRoundTripsWithMembersInOrder()
        {
            var message = Write(Report());

            Assert.Equal(new[] { "Version", "DevicePlatform", "BuildHash", "FileHashes" }, Names(message));
            Assert.All(message.Elements().Last().Elements(), file => Assert.Equal(new[] { "Name", "Hash" }, Names(file)));
            // Equivalent compares member values, since each Report() call builds a new instance.
            Assert.Equivalent(Report(), Serializer.ReadObject(message.CreateReader()));
        }

        [Theory]
        [InlineData("Version")]
        [InlineData("DevicePlatform")]
        [InlineData("BuildHash")]
        [InlineData("FileHashes")]
        [InlineData("Name")]
        [InlineData("Hash")]
        public void MessageLackingRequiredMemberIsRefused(string member)
        {
            var message = Write(Report());
            // First removes only the earliest match, so Name and Hash are dropped from the a.txt
            // entry alone.
            message.Descendants().First(e => e.Name.LocalName == member).Remove();

            Assert.Throws<SerializationException>(() => Serializer.ReadObject(message.CreateReader()));
        }
    }
}
