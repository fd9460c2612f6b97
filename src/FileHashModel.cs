/*
 * Pairs one file's name with its hash as a data contract, with both members serialized in a fixed
 * order and marked required.
 */
using Sellerix.Types.Interfaces;
using System.Runtime.Serialization;

namespace Sellerix.PlatformVersion.Common.DataTransferObjects
{
    [DataContract]
    public class FileHashModel: IBaseDTO
    {
        /// <summary>
        /// Имя файла
        /// </summary>
        [DataMember(Order = 0, IsRequired = true)]
        public string Name { get; set; }
        /// <summary>
        /// Хэш файла
        /// </summary>
        [DataMember(Order = 1, IsRequired = true)]
        public byte[] Hash { get; set; }

        /// <summary>
        /// The parameterless constructor leaves both Name and Hash null until they are set.
        /// </summary>
        public FileHashModel() { }

        public FileHashModel(string name, byte[] hash)
        {
            Name = name;
            Hash = hash;
        }
    }
}
