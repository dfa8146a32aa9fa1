/*
 * Reads fixed-size values from a byte array at a cursor passed by ref, and advances the cursor by
 * each value's size; it also offers bit tests on uint flags. Multi-byte values are copied out and
 * decoded with BitConverter, so they follow the platform's byte order. Reading past the array end
 * throws IndexOutOfRangeException.
 */
using System;
using System.Text;

public static class ByteUtil
{
    // 基础类型长度
    public const int BYTE_LEN = 1;
    public const int USHORT_LEN = 2;
    public const int UINT_LEN = 4;
    public const int LONG_LEN = 8;
    public const int FLOAT_LEN = 4;
    public const int INT_LEN = 4;
    public const int SHORT_LEN = 2;

    // 位运算
    public static bool GetBit(uint value, int index)
    {
        // ORing in the bit leaves the value unchanged only when that bit was already set; e.g.
        // value 5, index 2: 5|4 = 5, so the result is true.
        uint newValue = (value | ((uint)1 << index));
        return value == newValue;
    }

    /// <summary>
    /// Returns the value with bit index set or cleared; e.g. value 5, index 0, false gives 4.
    /// </summary>
    public static uint SetBit(uint value, int index, bool boolean)
    {
        if (boolean)
        {
            value |= ((uint)1 << index);
        }
        else
        {
            value &= ~(((uint)1 << index));
        }
        return value;
    }

    /// <summary>
    /// Unpacks the lowest length bits, least significant first: value 6, length 3 gives [false,
    /// true, true].
    /// </summary>
    public static bool[] ToBitArray(uint value, int length)
    {
        bool[] result = new bool[length];
        for (int i = 0; i < length; i++)
        {
            result[i] = ((value & 1) == 1);
            value = value >> 1;
        }
        return result;
    }

    // 读取数据
    public static int ReadSignedInt(byte[] bytes, ref int startIndex)
    {
        byte[] newBytes = new byte[UINT_LEN];
        for (int i = 0; i < UINT_LEN; i++)
        {
            newBytes[i] = bytes[startIndex + i];
        }

        startIndex += UINT_LEN;
        return BitConverter.ToInt32(newBytes, 0);
    }

    public static byte ReadUnsignedByte(byte[] bytes, ref int startIndex)
    {
        byte temp = bytes[startIndex];
        startIndex = startIndex + BYTE_LEN;
        return temp;
    }
    
    public static bool ReadBoolean(byte[] bytes, ref int startIndex)
    {
        byte temp = bytes[startIndex];
        startIndex = startIndex + BYTE_LEN;
        return Convert.ToBoolean(temp);
    }

    /// <summary>
    /// Decodes two bytes as an unsigned 16-bit value but widens it to uint, so the result stays
    /// within 0 to 65535.
    /// </summary>
    public static uint ReadUnsignedShort(byte[] bytes, ref int startIndex)
    {
        byte[] newBytes = new byte[USHORT_LEN];
        for (int i = 0; i < USHORT_LEN; i++)
        {
            newBytes[i] = bytes[startIndex + i];
        }

        startIndex += USHORT_LEN;
        return BitConverter.ToUInt16(newBytes, 0);
    }

    public static uint ReadUnsignedInt(byte[] bytes, ref int startIndex)
    {
        byte[] newBytes = new byte[UINT_LEN];
        for (int i = 0; i < UINT_LEN; i++)
        {
            newBytes[i] = bytes[startIndex + i];
        }

        startIndex += UINT_LEN;
        return BitConverter.ToUInt32(newBytes, 0);
    }

    public static int ReadSignedShort(byte[] bytes, ref int startIndex)
    {
        byte[] newBytes = new byte[SHORT_LEN];
        for (int i = 0; i < SHORT_LEN; i++)
        {
            newBytes[i] = bytes[startIndex + i];
        }

        startIndex += SHORT_LEN;
        return BitConverter.ToInt16(newBytes, 0);
    }

    public static float ReadFloat(byte[] bytes, ref int startIndex)
    {
        byte[] newBytes = new byte[FLOAT_LEN];
        for (int i = 0; i < FLOAT_LEN; i++)
        {
            newBytes[i] = bytes[startIndex + i];
        }

        startIndex += FLOAT_LEN;
        return BitConverter.ToSingle(newBytes, 0);
    }

    /// <summary>
    /// Decodes a fixed-width UTF-8 field of length bytes and ignores trailing zero padding; the
    /// cursor still advances by the full length.
    /// </summary>
    public static string ReadUTFByte(byte[] bytes, int length, ref int startIndex)
    {
        byte[] valueBytes = new byte[length];
        for (int i = 0; i < length; i++)
        {
            valueBytes[i] = bytes[startIndex + i];
        }

        int endIndex = 0;
        // Counts zero bytes from the end until the first nonzero one; for a 4-byte field ending in
        // two zeros, endIndex is 2 and only the first two bytes are decoded.
        for (int i = valueBytes.Length - 1; i >= 0; i--)
        {
            if (valueBytes[i] == 0x0000)
                endIndex++;
            else
                break;
        }

        startIndex += length;
        return Encoding.UTF8.GetString(valueBytes, 0, valueBytes.Length - endIndex);
    }
}
