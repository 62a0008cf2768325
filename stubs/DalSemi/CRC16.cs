// Stand-in for DalSemi.Utils.CRC16 of the 1-Wire adapter API: the 1-Wire CRC-16
// (x^16 + x^15 + x^2 + 1, bits taken low first, start value 0), result 0..65535.
namespace DalSemi.Utils
{
    public static class CRC16
    {
        public static int compute(byte[] data)
        {
            return compute(data, 0, data.Length);
        }

        public static int compute(byte[] data, int off, int len)
        {
            int crc = 0;
            for (int i = off; i < off + len; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
            return crc;
        }
    }
}
