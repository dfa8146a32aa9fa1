using System;
using System.IO;
using System.IO.Compression;

/// <summary>
/// A growable byte buffer with its own read position. Writes always append at the end, reads start
/// at the front and move forward, and every number is little-endian, as ByteUtil reads them.
/// </summary>
public class ByteArray
{
    private byte[] _buffer = new byte[64];
    private int _length;
    private int _position;

    public ByteArray() { }

    /** 总字节数，不论已读多少 */
    public int Length
    {
        get { return _length; }
    }

    #region write
    /// <summary>
    /// Appends the whole array.
    /// </summary>
    public void WriteBytes(byte[] bytes)
    {
        WriteBytes(bytes, 0);
    }

    /// <summary>
    /// Appends bytes from index offset of the source array to its end; an offset of 0 appends it
    /// all.
    /// </summary>
    public void WriteBytes(byte[] bytes, int offset)
    {
        Append(bytes, offset, bytes.Length - offset);
    }

    /// <summary>
    /// Appends every byte of the other buffer, whatever its read position.
    /// </summary>
    public void WriteBytes(ByteArray bytes)
    {
        Append(bytes._buffer, 0, bytes._length);
    }

    /// <summary>
    /// Writes the low 16 bits; 0x12345 is written as 0x45, 0x23.
    /// </summary>
    public void WriteUnsignedShort(uint value)
    {
        EnsureCapacity(_length + ByteUtil.USHORT_LEN);
        _buffer[_length++] = (byte)value;
        _buffer[_length++] = (byte)(value >> 8);
    }

    public void WriteUnsignedInt(uint value)
    {
        EnsureCapacity(_length + ByteUtil.UINT_LEN);
        _buffer[_length++] = (byte)value;
        _buffer[_length++] = (byte)(value >> 8);
        _buffer[_length++] = (byte)(value >> 16);
        _buffer[_length++] = (byte)(value >> 24);
    }
    #endregion

    #region read
    /// <summary>
    /// Each reader checks that enough bytes are left before it moves the position, so a short
    /// read throws EndOfStreamException and leaves the position where it was.
    /// </summary>
    public uint ReadUnsignedByte()
    {
        CheckAvailable(ByteUtil.BYTE_LEN);
        return _buffer[_position++];
    }

    public uint ReadUnsignedShort()
    {
        CheckAvailable(ByteUtil.USHORT_LEN);
        return ByteUtil.ReadUnsignedShort(_buffer, ref _position);
    }

    public int ReadSignedInt()
    {
        CheckAvailable(ByteUtil.INT_LEN);
        return ByteUtil.ReadSignedInt(_buffer, ref _position);
    }

    public float ReadFloat()
    {
        CheckAvailable(ByteUtil.FLOAT_LEN);
        return ByteUtil.ReadFloat(_buffer, ref _position);
    }

    /// <summary>
    /// Reads a fixed-length UTF-8 field with ByteUtil.ReadUTFByte: trailing zero bytes are padding
    /// and are dropped, and the position always moves by the full length.
    /// </summary>
    public string ReadUTFByte(int length)
    {
        CheckAvailable(length);
        return ByteUtil.ReadUTFByte(_buffer, length, ref _position);
    }

    /// <summary>
    /// Copies the next length bytes into the front of bytes.
    /// </summary>
    public void ReadBytes(byte[] bytes, int length)
    {
        CheckAvailable(length);

        Buffer.BlockCopy(_buffer, _position, bytes, 0, length);
        _position += length;
    }
    #endregion

    /// <summary>
    /// Inflates the whole content as one zlib block (2-byte header, deflate data, Adler-32) and
    /// replaces the content with the result; reading then starts from its first byte.
    /// </summary>
    public void UnCompress()
    {
        using (MemoryStream input = new MemoryStream(_buffer, 0, _length, false))
        using (ZLibStream zlib = new ZLibStream(input, CompressionMode.Decompress))
        using (MemoryStream output = new MemoryStream())
        {
            zlib.CopyTo(output);
            _buffer = output.ToArray();
        }

        _length = _buffer.Length;
        _position = 0;
    }

    private void Append(byte[] bytes, int offset, int count)
    {
        EnsureCapacity(_length + count);
        Buffer.BlockCopy(bytes, offset, _buffer, _length, count);
        _length += count;
    }

    private void EnsureCapacity(int size)
    {
        if (size <= _buffer.Length)
            return;

        int newSize = Math.Max(_buffer.Length * 2, size);
        Array.Resize(ref _buffer, newSize);
    }

    private void CheckAvailable(int count)
    {
        if (count < 0 || _position + count > _length)
            throw new EndOfStreamException("ByteArray: " + count + " bytes wanted, " + (_length - _position) + " left");
    }
}
