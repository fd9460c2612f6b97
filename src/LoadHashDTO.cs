/*
 * Bundles a version string, a one-byte device platform code, a hash of the whole build and a list
 * of per-file name and hash entries into one data contract for serialization. Every member is
 * marked required and given a fixed order from zero to three.
 */
using Sellerix.Types.Interfaces;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Sellerix.PlatformVersion.Common.DataTransferObjects
{
    [DataContract]
    public class LoadHashDTO: IBaseDTO
    {
        /// <summary>
        /// Платформа У+
        /// </summary>
        [DataMember(Order = 0, IsRequired = true)]
        public string Version { get; set; }
        /// <summary>
        /// Платформа устройства
        /// </summary>
        [DataMember(Order = 1, IsRequired = true)]
        public byte DevicePlatform { get; set; }
        /// <summary>
        /// Хэш сборки
        /// </summary>
        [DataMember(Order = 2, IsRequired = true)]
        public byte[] BuildHash { get; set; }
        /// <summary>
        /// Список хэшей всех файлов
        /// </summary>
        [DataMember(Order = 3, IsRequired = true)]
        public List<FileHashModel> FileHashes { get; set; }

        public LoadHashDTO() { }

        public LoadHashDTO(string version, byte devicePlatform, byte[] buildHash, List<FileHashModel> fileHashes)
        {
            Version = version;
            DevicePlatform = devicePlatform;
            BuildHash = buildHash;
            // The list is stored by reference, so later changes the caller makes to it show up
            // here.
            FileHashes = fileHashes;
        }
    }
}
