/*
 * Converts floats to byte arrays in several word orders, and computes and checks the two-byte
 * CRC-16 that ends each frame. The float helpers all start from BitConverter output, so their byte
 * orders assume a little-endian host. Callers append the CRCCalc result themselves. IsRightData
 * validates a received frame by recomputing that CRC over all but its last two bytes.
 */
using System;
using System.Linq;

namespace VELDAREN.OBDELIA.NORSARIO.Function
{
    public class PublicFunc
    {
        public static byte[] ConvertIntToByte(int value) => BitConverter.GetBytes(value);

        /// <summary>
        /// 转换浮点=>字节
        /// </summary>
        public static byte[] FloatToByte(float f) => BitConverter.GetBytes(f);

        /// <summary>
        /// 转换浮点=>字节(BADC)
        /// </summary>
        public static byte[] FloatToBADC(float f)
        {
            byte[] bytes = FloatToByte(f);

            byte[] perAry = new byte[bytes.Length];

            // Swaps the bytes inside each 16-bit half; for 1f on a little-endian host, 00 00 80 3F
            // becomes 00 00 3F 80.
            perAry[0] = bytes[1];
            perAry[1] = bytes[0];
            perAry[2] = bytes[3];
            perAry[3] = bytes[2];

            return perAry;
        }

        /// <summary>
        /// 转换浮点=>字节(CDAB)
        /// </summary>
        public static byte[] FloatToCDAB(float f)
        {
            byte[] bytes = FloatToByte(f);

            byte[] perAry = new byte[bytes.Length];

            // Swaps the two 16-bit halves and keeps each half's byte order, so 00 00 80 3F becomes
            // 80 3F 00 00.
            perAry[0] = bytes[2];
            perAry[1] = bytes[3];
            perAry[2] = bytes[0];
            perAry[3] = bytes[1];

            return perAry;
        }

        /// <summary>
        /// 转换浮点=>字节(DCBA)
        /// </summary>
        public static byte[] FloatToDCBA(float f)
        {
            byte[] bytes = FloatToByte(f);

            byte[] perAry = new byte[bytes.Length];

            // Reverses all four bytes, giving the big-endian form 3F 80 00 00 for 1f.
            perAry[0] = bytes[3];
            perAry[1] = bytes[2];
            perAry[2] = bytes[1];
            perAry[3] = bytes[0];

            return perAry;
        }

        // 定义CRC校验查询值 
        public static byte[] CRCCalc(byte[] data)
        {
            int crc;
            // This is the reflected CRC-16 used by Modbus RTU, with initial value 0xFFFF and
            // polynomial 0xA001; an empty array yields FF FF.
            crc = 0xffff;
            // 预置16位crc寄存器，初值全部为1
            for (int i = 0; i < data.Length; i++)
            {
                // 循环计算每个数据
                crc = crc ^ data[i];
                for (int j = 0; j < 8; j++)
                {
                    // 判断右移出的是不是1，如果是1则与多项式进行异或。
                    int temp = crc & 0x0001;
                    crc = crc >> 1;
                    // Shifting a value of at most 0xFFFF already clears bit 15, so this mask and
                    // the one below only keep the register within 16 bits.
                    crc = crc & 0x7fff;
                    if (temp == 1)
                    {
                        crc = crc ^ 0xA001;
                        // 异或多项式
                    }

                    crc = crc & 0xffff;
                }
                // 对一个uchar八个位都进行检查一遍
            }

            // The low byte comes first, so the result can be appended straight after the frame
            // bytes.
            return new[] { (byte)((crc >> 0) & 0xFF), (byte)((crc >> 8) & 0xFF) };
        }

        public static byte[] CRCCalc(byte[] data, int offset, int length)
        {
            // LINQ copies the slice; an offset or length past the end gives a shorter slice
            // instead of throwing.
            byte[] newData = data.Skip(offset).Take(length).ToArray();

            return CRCCalc(newData);
        }

        public static bool IsRightData(byte[] data)
        {
            // The last two bytes are taken as the received CRC and compared with one recomputed
            // over everything before them.
            var b0 = data.Skip(data.Length - 2).Take(2).ToArray();
            var b1 = CRCCalc(data, 0, data.Length - 2);

            return ByteArrayIsEqual(b0, b1);
        }

        private static bool ByteArrayIsEqual(byte[] data1, byte[] data2)
        {
            if (data1.Length != data2.Length)
            {
                return false;
            }

            if ((data1 == null) || (data2 == null))
            {
                return false;
            }

            // Compares byte by byte and returns at the first mismatch.
            for (int i = 0; i < data1.Length; i++)
            {
                if (data1[i] != data2[i])
                {
                    return false;
                }
            }

            return true;
        }
    }
}
