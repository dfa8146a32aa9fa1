/*
 * Reads and writes single bits of a byte array by bit position, either over a caller's array or
 * over the four bytes of an int.
 */
namespace Libra
{
    public class Bit
    {
        private byte[] m_SrcBytes;

        public Bit(byte[] bytes)
        {
            m_SrcBytes = bytes;
        }

        public Bit(int value)
        {
            m_SrcBytes = new byte[4];
            // Low byte first: the value 258 gives bytes 2, 1, 0, 0.
            m_SrcBytes[0] = (byte)(value);
            m_SrcBytes[1] = (byte)(value >> 8);
            m_SrcBytes[2] = (byte)(value >> 16);
            m_SrcBytes[3] = (byte)(value >> 24);
        }

        public bool this[int bitPos]
        {
            get
            {
                // Bit n lives in byte n / 8 at position n % 8; bit 10 is bit 2 of byte 1.
                int pos = bitPos / 8;
                int bPos = bitPos % 8;

                return ((this.m_SrcBytes[pos] & (1 << bPos)) == 0) ? false : true;
            }
            set
            {
                int pos = bitPos / 8;
                int bPos = bitPos % 8;

                if (value)
                {
                    m_SrcBytes[pos] |= (byte)(1 << bPos);
                }
                else {
                    m_SrcBytes[pos] &= (byte)(~(1 << bPos));
                }
            }
        }

        public byte[] ByteArray()
        {
            // Returns the same array the indexer writes to, not a copy.
            return this.m_SrcBytes;
        }
    }
}
