/*
 * Builds two 17-byte command frames with the same fixed layout, addressed to the configured slave.
 * Each frame is the address byte, function byte 0x10, the four KBCommandAddress bytes, the length
 * byte 0x08, two floats in BADC order, and a trailing CRC from PublicFunc. The init frame carries
 * 1 and 0. The verify frame carries the caller's value and 0.
 */
using System;
using System.Linq;
using VELDAREN.OBDELIA.NORSARIO.Base;
using VELDAREN.OBDELIA.NORSARIO.Function;

namespace VELDAREN.OBDELIA.NORSARIO.XPH
{
    public class COD : BaseDevice
    {
        /// <summary>
        /// Both commands use this; it sits between the function byte and the length byte.
        /// </summary>
        private static readonly byte[] KBCommandAddress = { 0x11, 0x00, 0x00, 0x04 };

        /// <summary>
        /// Matches the eight data bytes of the two four-byte floats that follow.
        /// </summary>
        private static readonly byte[] KBCommandLength = { 0x08 };

        public COD(int vIntSlaveAddress)
        {
            SlaveAddress = vIntSlaveAddress;
        }

        public byte[] GetCODInitCommand()
        {
            // Convert.ToByte throws OverflowException if SlaveAddress is outside 0 to 255.
            byte[] vMachineAddr = new byte[1] { Convert.ToByte(this.SlaveAddress) };
            byte[] KBCommand = new byte[1] { 0x10 };
            byte[] vfunction = PublicFunc.FloatToBADC(1f);
            byte[] voption = PublicFunc.FloatToBADC(0f);

            var vcommands = vMachineAddr.Concat(KBCommand).Concat(KBCommandAddress)
                 .Concat(KBCommandLength)
                 .Concat(vfunction)
                 .Concat(voption);

            byte[] txData = vcommands.ToArray();

            byte[] crc = PublicFunc.CRCCalc(txData);

            // The CRC covers the 15 bytes before it, giving 17 bytes in total.
            return txData.Concat(crc).ToArray();
        }

        /// <summary>
        /// KB验证
        /// </summary>
        public byte[] GetCODVerifyCommand(float vFltCODValue)
        {
            byte[] vMachineAddr = new byte[1] { Convert.ToByte(this.SlaveAddress) };
            byte[] KBCommand = new byte[1] { 0x10 };
            // Only the first float varies; a value of 1 produces the same frame as
            // GetCODInitCommand.
            byte[] vValue = PublicFunc.FloatToBADC(vFltCODValue);
            byte[] vOption = PublicFunc.FloatToBADC(0f);

            var vAddrConcatCommand = vMachineAddr.Concat(KBCommand);
            var vCommand = vAddrConcatCommand.Concat(KBCommandAddress).Concat(KBCommandLength);
            var vCommandConcatValue = vCommand.Concat(vValue);
            var vfinalCommand = vCommandConcatValue.Concat(vOption);

            byte[] txData = vfinalCommand.ToArray();

            byte[] crc = PublicFunc.CRCCalc(txData);

            return txData.Concat(crc).ToArray();
        }
    }
}
