/*
 * Loads and validates one Tama program image as an array of 32-bit words. The words come either
 * from a file read with BinaryReader or from words embedded in the TAM configuration; an empty
 * path stands for no program at all. Each loading constructor runs CheckSizes against the parent
 * node's DownloadTarget capacity, then CheckBinary against the device's virtual machine and
 * register layout IDs, throwing TamException on any mismatch, and finally builds the DownloadInfo
 * text. File-backed instances keep their FileInfo so that IsCurrent can later tell whether the
 * file changed on disk.
 */
using JetBrains.Annotations;
using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Security;
using Melbenex.TriaLink;

namespace Melbenex.Tam
{
    /// <summary>
    /// Represents a Tama assembly of a Tama node at a specific address
    /// in a Tama device.
    /// </summary>
    public class TamaAssembly
    {
        /// <summary>
        /// Built from character codes; since BinaryReader.ReadInt32 reads little-endian, a valid
        /// file starts with the bytes 'T', 'a', 'm', 'a' in that order.
        /// </summary>
        private const int TAMA_PREFIX = 'a' << 24 | 'm' << 16 | 'a' << 8 | 'T';
        /// <summary>
        /// Word positions of the header fields that CheckBinary compares with the values the device
        /// reports.
        /// </summary>
        private const int VMID_INDEX = 1;
        private const int RLID_INDEX = 2;

        /// <summary>
        /// The minimal size of a valid Tama assembly image.
        /// </summary>
        private const int MINIMAL_SIZE = 4;

        /// <summary>
        /// Left unassigned when the path is empty, which IsEmpty relies on; GetBinaryData hands out
        /// this very array.
        /// </summary>
        [NotNull] // is requested occasionally
        private readonly int[] _binaryData;

        [CanBeNull] // is optional
        private readonly FileInfo _fileInfo;
        
        /// <summary>
        /// Multi-line summary of the image and its place in device memory. TamaNode.IsModified
        /// compares this text between the verified and the unverified assembly, so any difference
        /// in file name, length, modification time or memory use counts as a change.
        /// </summary>
        [NotNull]
        public string DownloadInfo => _downloadInfo;

        [NotNull] [SuppressMessage("ReSharper", "InconsistentNaming")]
        private readonly string _downloadInfo = string.Empty;

        /// <summary>
        /// Builds an image from words given directly by the configuration, with no file behind it,
        /// so IsCurrent stays true; e.g. referencePath "a.tma" gives the Path "(embedded with TAM
        /// configuration, originating from a.tma)".
        /// </summary>
        internal TamaAssembly(
            [NotNull] TamaNode tamaNode,
            [NotNull] Int32[] binaryData,
            [CanBeNull]string referencePath)
        {
            Parent = tamaNode;
            Path = "(embedded with TAM configuration";
            if (referencePath != null)
            {
                Path += ", originating from " + referencePath;
                ReferencePath = referencePath;
            }
            else
            {
                ReferencePath = string.Empty;
            }

            Path += ")";
            _binaryData = binaryData;

            // The array length is already counted in words, so no byte-to-word conversion is
            // needed here.
            int tmaLength = binaryData.Length;
            CheckSizes(tmaLength);
            CheckBinary();

            // Capacity of the target region in words; e.g. 100 words in a 4096-word region reports
            // "100 of 4096 units, 3996 free".
            var totalCapacity = Parent.DownloadTarget.Count;

            _downloadInfo = "\tFile:\t Embedded with TAM configuration" + Environment.NewLine +
                            "\tAddress:\t " + Parent.DownloadTarget.Address + Environment.NewLine +
                            "\tManager:\t " + Parent.Address + Environment.NewLine +
                            "\tMemory:\t " + tmaLength + " of " + totalCapacity + " units, " +
                            (totalCapacity - tmaLength) + " free" + Environment.NewLine;
        }

        /// <summary>
        /// Placeholder for "nothing known": chaining with a null path yields DownloadInfo "No Tama
        /// assembly" and no data, and onTarget only relabels Path to show that the device reported
        /// code of unknown origin.
        /// </summary>
        internal TamaAssembly([NotNull] TamaNode tamaNode, bool onTarget)
            : this(tamaNode, null, false)
        {
            if (onTarget) Path = "(Tama Assembly with unknown origin)";
            ReferencePath = string.Empty;
        }

        /// <summary>
        /// Reads a file-backed image; a null or empty path yields the empty instance and returns
        /// before DownloadTarget or the device are touched.
        /// </summary>
        internal TamaAssembly([NotNull] TamaNode tamaNode, [CanBeNull] string tamaFilePath, bool viaConfiguration = false)
        {
            Parent = tamaNode;
            Path = tamaFilePath ?? string.Empty;
            ViaConfiguration = viaConfiguration;
            ReferencePath = Path;
            if (string.IsNullOrEmpty(Path))
            {
                _downloadInfo = "No Tama assembly";
                return;
            }

            _fileInfo = GetFileInfo(Path);
            if (!_fileInfo.Exists) throw new TamException("File not found: " + Path + ".");

            // the assembly can be huge (GByte)!
            long fileLength = _fileInfo.Length; 
            // Only lengths up to Int32.MaxValue bytes pass, so the int casts below cannot
            // overflow.
            long maxSize = Int32.MaxValue;
            if(fileLength > maxSize) throw new TamException(
                string.Format(CultureInfo.InvariantCulture, "The Tama assembly [size={0}] is too large to handle [max size={1}]: {2}.", fileLength, maxSize, Path));
            // Counts whole 32-bit words; e.g. 1000 bytes give 250 words, and a trailing partial
            // word is dropped here but rejected by the alignment check below.
            int tmaLength = (int)(fileLength / sizeof(int));

            // Runs before the alignment check, so a 10-byte file (2 words) fails with the size
            // message even though it is also misaligned.
            CheckSizes(tmaLength);
            // Shifting back by two and comparing detects lengths not divisible by four; e.g. 18
            // bytes give 4 words, 16 != 18, so the file is rejected.
            int tmaIndex = (int)fileLength >> 2;

            // Check the files length:
            if ((tmaIndex << 2) != fileLength) throw new TamException(
                "Not a Tama assembly file: " + Path + ".");

            // read binary into memory
            _binaryData = new Int32[tmaLength];

            // The stream is opened read-only with FileShare.Read and closed by the using block;
            // each read failure is rewrapped with the file path.
            using (var readAssembly = new BinaryReader(OpenTamaFile(Path)))
            {
                // read binary data
                for (int index = 0; index < tmaIndex; index++)
                {
                    try
                    {
                        _binaryData[index] = readAssembly.ReadInt32();
                    }
                    catch(IOException exception)
                    {
                        throw new TamException("Failed to read the Tama assembly file " + Path + ".", exception);
                    }
                }
            }
            // Validation waits until the whole file is in memory because the checksum check is
            // handed the complete word array.
            CheckBinary();

            var totalCapacity = Parent.DownloadTarget.Count;
            _downloadInfo = 
                "\tFile:\t " + _fileInfo.FullName + Environment.NewLine +
                 "\tLength:\t " + fileLength + " bytes " + Environment.NewLine +
                 "\tModified:\t " + _fileInfo.LastWriteTime.ToShortDateString() + " " + _fileInfo.LastWriteTime.ToShortTimeString() + Environment.NewLine +
                 "\tAddress:\t " + Parent.DownloadTarget.Address + Environment.NewLine +
                 "\tManager:\t " + Parent.Address + Environment.NewLine +
                 "\tMemory:\t " + tmaLength + " of " + totalCapacity + " units, " + (totalCapacity - tmaLength) + " free" + Environment.NewLine;
        }

        /// <summary>
        /// Indicates whether data held in this instance are (still) synchronous
        /// with the data held in the drive.
        /// </summary>
        internal Boolean IsCurrent
        {
            get
            {
                // Embedded and empty instances have no file that could go stale, so they always
                // count as current.
                if (_fileInfo == null) return true;
                try
                {
                    // FileInfo caches its attributes, so the old timestamp is captured before
                    // Refresh reloads them; a file rewritten after loading yields a new
                    // LastWriteTime and false, and a deleted or unreadable file also gives false.
                    DateTime lastWriteTime = _fileInfo.LastWriteTime;
                    _fileInfo.Refresh();
                    return _fileInfo.Exists && _fileInfo.LastWriteTime == lastWriteTime;
                }
                catch (IOException)
                {
                    return false;   
                }
            }
        }

        /// <summary>
        /// Gets the full path from which this Tama assembly is read.
        /// </summary>
        /// <remarks><note type="implementation">Even if the client passes <c>null</c> instead of an empty string,
        /// the path is never <c>null</c>.</note></remarks>
        [NotNull]
        public string Path { get; }

        [CanBeNull]
        internal string ReferencePath { get; }

        /// <summary>
        /// Indicates whether this code was set with TAM configuration
        /// (with a call to <see cref="TamaNode.SetCode(int[],string)"/>).
        /// </summary>
        internal bool ViaConfiguration { get; }

        /// <summary>
        /// Gets the Tama Assembly's Tama node.
        /// </summary>
        [NotNull]
        public TamaNode Parent { get; }

        /// <summary>
        /// Gets a value indicating whether the Tama program is backed on disk.
        /// </summary>
        public Boolean IsBackedOnDisk => _fileInfo != null;

        /// <summary>
        /// Gets a value indicating whether this instance has no binary data.
        /// </summary>
        public Boolean IsEmpty => string.IsNullOrEmpty(Path) && _binaryData == null;

        /// <summary>
        /// Rejects an image larger than the download region or smaller than MINIMAL_SIZE words,
        /// which also guarantees that indices 0 to 2 exist for CheckBinary; codeSize is in 32-bit
        /// words.
        /// </summary>
        private void CheckSizes(Int32 codeSize)
        {
            int totalCapacity = Parent.DownloadTarget.Count;
            if (totalCapacity < codeSize)
            {
                throw new TamException(string.Format(CultureInfo.InvariantCulture, "The code memory [size={0}] cannot accomodate the Tama assembly [size={1}]: {2}.", totalCapacity, codeSize, Path));
            }

            if (codeSize < MINIMAL_SIZE) throw new TamException(
                "Not a Tama assembly file: " + Path + ".");
        }

        /// <summary>
        /// The checks run in a fixed order (prefix, virtual machine ID, register layout ID, then
        /// checksum), so the first one that fails decides the message.
        /// </summary>
        private void CheckBinary()
        {
            // Check if the file is a Tama assembly file:
            if (TAMA_PREFIX != _binaryData[0]) throw new TamException("Not a Tama assembly file: " + Path + ".");

            UInt32 parsedVmId = new TamValue32(_binaryData[VMID_INDEX]).AsUInt32;
            UInt32 vmId = Parent.Device.TamaVirtualMachineId;
            if (parsedVmId != vmId)
            {
                // A device ID of zero gets its own message, since it points to an ID that could
                // not be read rather than to a program built for another machine.
                if (vmId == 0) throw new TamException(string.Format(CultureInfo.InvariantCulture, "The target Tama virtual machine ID {0} is illegal or could not be read out: {1}.", vmId, Path));
                throw new TamException(string.Format(CultureInfo.InvariantCulture, "Tama assembly with wrong Tama virtual machine target ID {0}; expected {1}: {2}.", parsedVmId, vmId, Path));
            }

            UInt32 parsedRegisterLayoutId = new TamValue32(_binaryData[RLID_INDEX]).AsUInt32;
            UInt32 registerLayoutId = Parent.Device.RegisterLayoutId;
            
            if (parsedRegisterLayoutId != registerLayoutId) throw new TamException(
                string.Format(CultureInfo.InvariantCulture, "Tama assembly with wrong register layout ID {0}; expected {1}: {2}.", parsedRegisterLayoutId, registerLayoutId, Path));

            if (!ChecksumCalculator.CheckCheckSum(_binaryData)) // check the CheckSum
                throw new TamException("Checksum changed. The file is corrupted: " + Path + ".");
        }

        /// <summary>
        /// Converts the exceptions the FileInfo constructor can raise for a bad path into a
        /// TamException carrying the original as inner exception; any other exception propagates
        /// unchanged.
        /// </summary>
        private static FileInfo GetFileInfo(string tamaFilePath)
        {
            FileInfo fileInfo = null;
            Exception exception = null;
            try
            {
                fileInfo = new FileInfo(tamaFilePath);
            }
            catch (ArgumentException ex)
            {
                exception = ex;
            }
            catch (PathTooLongException ex)
            {
                exception = ex;
            }
            catch (UnauthorizedAccessException ex)
            {
                exception = ex;
            }
            catch (SecurityException ex)
            {
                exception = ex;
            }
            catch (NotSupportedException ex)
            {
                exception = ex;
            }

            if (exception != null)
                throw new TamException(
                    string.Format(CultureInfo.InvariantCulture, "Failed to get the file info of Tama assembly {0}.",
                        tamaFilePath), exception);
            return fileInfo;
        }

        /// <summary>
        /// Same pattern for opening the file; IOException also covers a missing file or a sharing
        /// conflict.
        /// </summary>
        private static FileStream OpenTamaFile(string tamaFilePath)
        {
            FileStream fileStream = null;
            Exception exception = null;
            try
            {
                fileStream = File.Open(tamaFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
            }
            catch (ArgumentException ex)
            {
                exception = ex;
            }
            catch (IOException ex)
            {
                exception = ex;
            }
            catch (UnauthorizedAccessException ex)
            {
                exception = ex;
            }
            catch (NotSupportedException ex)
            {
                exception = ex;
            }

            if (exception != null)
                throw new TamException(
                    string.Format(CultureInfo.InvariantCulture, "Failed to open Tama assembly file {0}.",
                        tamaFilePath), exception);
            return fileStream;
        }

        /// <summary>
        /// Returns the internal array itself, not a copy, so callers such as TamaNode.DoDownload
        /// see the words exactly as loaded; it is null for the empty instance.
        /// </summary>
        public int[] GetBinaryData()
        {
            return _binaryData;
        }
    }
}
