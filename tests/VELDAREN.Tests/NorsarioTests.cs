/*
 * Checks the Modbus frames that COD builds, and PublicFunc's CRC and float byte orders, without a
 * device. The assembly attribute turns off parallel runs for every test class in the assembly, so
 * tests that share the database and HikvisionClient's static settings run one at a time.
 */
using VELDAREN.OBDELIA.NORSARIO.Function;
using VELDAREN.OBDELIA.NORSARIO.XPH;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VELDAREN.Tests
{
    public class NorsarioTests
    {
        [Fact]
        public void InitCommandIsAddressFunctionRegistersTwoBadcFloatsAndCrc()
        {
            byte[] frame = new COD(1).GetCODInitCommand();

            // 1.0f is 0x3F800000; the BADC order puts its low word first, giving 00 00 3F 80,
            // followed by 0.0f as four zeros.
            byte[] body = { 0x01, 0x10, 0x11, 0x00, 0x00, 0x04, 0x08, 0x00, 0x00, 0x3F, 0x80, 0x00, 0x00, 0x00, 0x00 };
            Assert.Equal(body, frame[..15]);
            Assert.Equal(PublicFunc.CRCCalc(body), frame[15..]);
        }

        [Fact]
        public void VerifyCommandIsSeventeenBytesWithValidCrc()
        {
            byte[] frame = new COD(2).GetCODVerifyCommand(12.5f);

            Assert.Equal(17, frame.Length);
            // 12.5f is 0x41480000, so after address 0x02 the first float reads 00 00 41 48.
            Assert.Equal(new byte[] { 0x02, 0x10, 0x11, 0x00, 0x00, 0x04, 0x08, 0x00, 0x00, 0x41, 0x48, 0x00, 0x00, 0x00, 0x00 }, frame[..15]);
            Assert.True(PublicFunc.IsRightData(frame));
        }

        [Fact]
        public void VerifyCommandRejectsAddressOutsideOneByte()
        {
            // The address byte must come from a checked conversion, so 256 and -1 throw instead of
            // wrapping.
            Assert.Throws<OverflowException>(() => new COD(256).GetCODVerifyCommand(1f));
            Assert.Throws<OverflowException>(() => new COD(-1).GetCODVerifyCommand(1f));
        }

        [Fact]
        public void CrcIsModbusLowByteFirstAndChecksFrames()
        {
            byte[] frame = { 0x01, 0x03, 0x00, 0x00, 0x00, 0x0A, 0xC5, 0xCD };

            // The CRC 0xCDC5 is sent low byte first as C5 CD; the offset-and-count overload reads
            // the same six bytes.
            Assert.Equal(new byte[] { 0xC5, 0xCD }, PublicFunc.CRCCalc(frame[..6]));
            Assert.Equal(new byte[] { 0xC5, 0xCD }, PublicFunc.CRCCalc(frame, 0, 6));
            Assert.True(PublicFunc.IsRightData(frame));
            frame[3] = 0x01;
            Assert.False(PublicFunc.IsRightData(frame));
            // A frame too short to hold a CRC gives false instead of throwing.
            Assert.False(PublicFunc.IsRightData(new byte[] { 0x01 }));
        }

        [Fact]
        public void FloatByteOrders()
        {
            // -123.456f is 0xC2F6E979.
            Assert.Equal(new byte[] { 0x79, 0xE9, 0xF6, 0xC2 }, PublicFunc.FloatToByte(-123.456f));
            Assert.Equal(new byte[] { 0xE9, 0x79, 0xC2, 0xF6 }, PublicFunc.FloatToBADC(-123.456f));
            Assert.Equal(new byte[] { 0xF6, 0xC2, 0x79, 0xE9 }, PublicFunc.FloatToCDAB(-123.456f));
            Assert.Equal(new byte[] { 0xC2, 0xF6, 0xE9, 0x79 }, PublicFunc.FloatToDCBA(-123.456f));
        }
    }
}
