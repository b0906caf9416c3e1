/*
 * Parses one text line of the S-record format into a record type, an address and data bytes, and
 * writes a record back out as such a line. The internal constructor checks the type digit, the
 * byte count, every hex field and the checksum, and stores the address width of code/data records
 * on the containing block. Write later reads that block width to choose the type digit and the
 * address length. The public constructor builds a record from values and checks only the record
 * type.
 */
using System;
using System.Globalization;
using System.IO;

namespace Melbenex.IO.Srec {
  /// <summary>
  /// A S-record data item.
  /// </summary>
  public sealed class SRecord {
    /// <summary>
    /// Data bytes only, without address or checksum; the public constructor stores the caller's
    /// array and GetData returns that same array, with no copy.
    /// </summary>
    readonly byte[] _data;

    /// <summary>
    /// Field widths are counted in hex characters, two per byte.
    /// </summary>
    private const int TYPE_SIZE = 2;
    private const int BYTE_COUNT_SIZE = 2;
    private const int CHECKSUM_SIZE = 2;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="block">Container.</param>
    /// <param name="rawData">Raw string.</param>
    internal SRecord(SRecordBlock block, string rawData) {
      // Any characters before the last 'S' are ignored; hex digits never contain 'S', so the last
      // one is the type marker.
      var typeIndex = rawData.LastIndexOf('S');
      if (typeIndex == -1) {
        throw new InvalidDataException("Each S-record must begin with a S-record type.");
      }
      // Minimum length is type, byte count, a two-byte address and checksum, that is typeIndex +
      // 10 characters.
      if (rawData.Length < typeIndex + TYPE_SIZE + BYTE_COUNT_SIZE + (2 << 1) + CHECKSUM_SIZE) {
        throw new InvalidDataException("The S-record is too short.");
      }

      int addressWidth;
      bool isCodeData;
      // https://en.wikipedia.org/wiki/SREC_%28file_format%29#General_lines
      switch (rawData[typeIndex + 1]) {
      case '0':
        RecordType = SRecordTypes.Header;
        addressWidth = 2;
        isCodeData = false;
        break;
      case '1':
        RecordType = SRecordTypes.Data;
        addressWidth = 2;
        isCodeData = true;
        break;
      case '2':
        RecordType = SRecordTypes.Data;
        addressWidth = 3;
        isCodeData = true;
        break;
      case '3':
        RecordType = SRecordTypes.Data;
        addressWidth = 4;
        isCodeData = true;
        break;
      case '5':
        RecordType = SRecordTypes.Count;
        // 2 byte count due to position in file.
        addressWidth = 2;
        isCodeData = false;
        break;
      case '7':
        RecordType = SRecordTypes.Termination;
        addressWidth = 4;
        isCodeData = true;
        break;
      case '8':
        RecordType = SRecordTypes.Termination;
        addressWidth = 3;
        isCodeData = true;
        break;
      case '9':
        RecordType = SRecordTypes.Termination;
        addressWidth = 2;
        isCodeData = true;
        break;
      default:
        throw new InvalidDataException("S-records must have a type identifier from the set [01235789].");
      }

      // Code/data and termination records fix the block width; header and count records always use
      // two address bytes and leave the block untouched.
      if (isCodeData) {
        // A block width of zero means no code/data record has been read yet, so the first one sets
        // it and every later one must match it.
        if (block.AddressWidth != addressWidth && block.AddressWidth != 0) {
          throw new InvalidDataException("All code/data S-records must have the same address width.");
        }
        block.AddressWidth = addressWidth;
      }

      byte byteCount;
      try {
        byteCount = byte.Parse(rawData.Substring(typeIndex + 2, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
      }
      catch (FormatException ex) {
        throw new InvalidDataException("The byte count field must be a hexadecimal value.", ex);
      }
      // The byte count covers address, data and checksum bytes, which is half the hex characters
      // after the count field. For example, an S1 record with two address bytes, three data bytes
      // and a checksum has count 06 and twelve characters after it, and 12 >> 1 = 6 passes.
      if ((rawData.Length - typeIndex - (TYPE_SIZE + BYTE_COUNT_SIZE)) >> 1 != byteCount) {
        throw new InvalidDataException("The length of the S-record must conform with its specified byte count.");
      }

      // The sum takes in the byte count, every address byte and every data byte; only its low byte
      // is compared.
      var checksum = (int)byteCount;

      for (var i = 0; i != addressWidth; i++) {
        byte addressComponent;
        try {
          addressComponent = byte.Parse(rawData.Substring(typeIndex + TYPE_SIZE + BYTE_COUNT_SIZE + (i << 1), 2),
                NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
        }
        catch (FormatException ex) {
          throw new InvalidDataException("The address field must be a hexadecimal value.", ex);
        }
        checksum += addressComponent;
        // Address bytes are big-endian: "1234" gives 0x12, then (0x12 << 8) + 0x34 = 0x1234.
        Address = (Address << 8) + addressComponent;
      }

      // From here on addressWidth counts hex characters instead of bytes.
      addressWidth <<= 1;
      if (addressWidth > 4 && rawData.Length < typeIndex + addressWidth + TYPE_SIZE + BYTE_COUNT_SIZE + CHECKSUM_SIZE) {
        throw new InvalidDataException("The S-record is too short.");
      }

      // Removes the address bytes and the one checksum byte from the byte count: for a two-byte
      // address (4 characters) (2 + 4) >> 1 = 3, so a count of 6 leaves 3 data bytes.
      var dataLength = byteCount - ((2 + addressWidth) >> 1);
      var dataIndex = typeIndex + TYPE_SIZE + BYTE_COUNT_SIZE + addressWidth;
      _data = new byte[dataLength];
      for (var i = 0; i < _data.Length; i++) {
        try {
          var b = byte.Parse(rawData.Substring(dataIndex + (i << 1), 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
          _data[i] = b;
          checksum += b;
        }
        catch (FormatException ex) {
          throw new InvalidDataException("The data field must only contain hexadecimal values.", ex);
        }
      }

      byte controlChecksum;
      try {
        // The checksum is always the last two characters, whose position the byte count check
        // above has already tied to the count.
        controlChecksum = byte.Parse(rawData.Substring(rawData.Length - CHECKSUM_SIZE), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
      }
      catch (FormatException ex) {
        throw new InvalidDataException("The checksum field must be a hexadecimal value.", ex);
      }

      // The stored checksum is the ones' complement of the low byte of the sum; a sum of 0xF5
      // needs a stored 0x0A.
      if ((byte)~controlChecksum != (checksum & 0xFF)) {
        throw new InvalidDataException("The S-record checksum must be correct.");
      }
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="recordType">See <see cref="RecordType"/>.</param>
    /// <param name="address">See <see cref="Address"/>.</param>
    /// <param name="data">
    /// See <see cref="GetData"/>.
    /// </param>
    public SRecord(SRecordTypes recordType, int address, params byte[] data) {
      // Only the four named record types are accepted.
      switch (recordType) {
      case SRecordTypes.Header:
      case SRecordTypes.Data:
      case SRecordTypes.Count:
      case SRecordTypes.Termination:
        break;
      default:
        ArgumentExceptionHelper.ThrowOutOfRange(nameof(recordType), recordType, "Expect a single enum value.");
        break;
      }
      RecordType = recordType;
      Address = address;
      _data = data;
    }


    /// <summary>
    /// Gets the address.
    /// </summary>
    /// <value>
    /// The address.
    /// </value>
    public int Address { get; private set; }

    /// <summary>
    /// Gets the type of the record.
    /// </summary>
    /// <value>
    /// The type of the record.
    /// </value>
    public SRecordTypes RecordType { get; private set; }


    /// <summary>
    /// Writes one line: 'S', type digit, byte count, address, data and checksum. Data and
    /// termination records take their digit and address length from block.AddressWidth, so the
    /// block width must be set before writing them.
    /// </summary>
    internal void Write(StreamWriter streamWriter, SRecordBlock block) {
      char recordType;
      switch (RecordType) {
      case SRecordTypes.Header:
        recordType = '0';
        break;
      case SRecordTypes.Data:
        switch (block.AddressWidth) {
        case 2:
          recordType = '1';
          break;
        case 3:
          recordType = '2';
          break;
        case 4:
          recordType = '3';
          break;
        default:
          recordType = '4';
          break;
        }
        break;
      case SRecordTypes.Count:
        recordType = '5';
        break;
      case SRecordTypes.Termination:
        switch (block.AddressWidth) {
        case 2:
          recordType = '9';
          break;
        case 3:
          recordType = '8';
          break;
        case 4:
          recordType = '7';
          break;
        default:
          recordType = '6';
          break;
        }
        break;
      default:
        recordType = 'A';
        break;
      }

      // Address length in bytes: two for header and count records, the block width for all others.
      var byteCount = RecordType == SRecordTypes.Header || RecordType == SRecordTypes.Count ? 2 : block.AddressWidth;
      // Byte count is data bytes plus address bytes plus one checksum byte.
      var dataLength = (byte)(_data.Length + byteCount + 1);
      var checksum = dataLength;
      // All four bytes of Address are added; bytes above the address width add zero when the
      // address fits that width.
      checksum += (byte)(Address & 0x000000FF);
      checksum += (byte)((Address & 0x0000FF00) >> 8);
      checksum += (byte)((Address & 0x00FF0000) >> 16);
      checksum += (byte)((Address & 0xFF000000) >> 24);

      // The address is written as twice byteCount hex digits, padded with leading zeros.
      streamWriter.Write("S{0}{1:X2}{2:X" + (byteCount << 1) + "}", recordType, dataLength, Address);
      foreach (var b in _data) {
        streamWriter.Write(b.ToString("X2", CultureInfo.InvariantCulture));
        checksum += b;
      }

      // For an S1 record with Address 0x1234 and data {0xAB}: count 4, sum 4 + 0x34 + 0x12 + 0xAB
      // = 0xF5, and ~0xF5 gives 0x0A, so the line is "S1041234AB0A".
      streamWriter.WriteLine(((byte)~checksum).ToString("X2", CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// The data.
    /// </summary>
    /// <returns>The data.</returns>
    public byte[] GetData() => _data;
  }
}
