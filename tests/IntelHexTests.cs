/*
 * Exercises IntelHex.Load by writing records to temporary files and loading them into small
 * buffers. Record builds one line with its checksum, WriteHex stores lines in a temp file, and
 * Load chains the two. The tests check where segment and linear address records place data
 * relative to the start address, which result code each malformed or incomplete file gives, and
 * how bytes falling outside the buffer are skipped.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HP25LP.Tests
{
    public class IntelHexTests
    {
        public const string End = ":00000001FF";

        /// <summary>
        /// One record with its checksum.
        /// </summary>
        public static string Record(int type, int address, params byte[] data)
        {
            // The checksum covers every byte of the record: length, both address bytes, type and
            // data. For Record(0, 0x10, 0xAB) the sum is 1 + 0x00 + 0x10 + 0 + 0xAB = 0xBC.
            int sum = data.Length + (address >> 8) + (address & 0xFF) + type;
            string s = String.Format(":{0:X2}{1:X4}{2:X2}", data.Length, address, type);
            foreach (byte b in data)
            {
                s += b.ToString("X2");
                sum += b;
            }
            // Casting the negated sum to byte gives its two's complement, so all bytes including
            // the checksum add up to zero modulo 256: 0x100 - 0xBC = 0x44, giving :01001000AB44.
            return s + ((byte)(-sum)).ToString("X2");
        }

        public static string WriteHex(params string[] lines)
        {
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, lines);
            return file;
        }

        static int Load(byte[] buffer, int start, int checkMode, params string[] lines)
        {
            return new IntelHex().Load(WriteHex(lines), ref buffer, start, checkMode);
        }

        [Fact]
        public void AddressRecordsPlaceTheData()
        {
            byte[] rom = new byte[16];
            // Segment 0x0100 puts the data at 0x1000 + 4.
            Assert.Equal(0, Load(rom, 0x1000, IntelHex.CHECKENDRECORD, Record(2, 0, 0x01, 0x00), Record(0, 4, 0xAA), End));
            Assert.Equal(0xAA, rom[4]);

            // A linear record sets the upper word and clears the segment.
            rom = new byte[16];
            // Without the clear, segment 0x0100 would add 0x1000 and put the byte at 0x11005, past
            // the 16 bytes; with it, 0x10000 + 5 minus the start lands at rom[5].
            Assert.Equal(0, Load(rom, 0x10000, IntelHex.CHECKENDRECORD, Record(2, 0, 0x01, 0x00), Record(4, 0, 0x00, 0x01), Record(0, 5, 0xBB), End));
            Assert.Equal(0xBB, rom[5]);
        }

        [Fact]
        public void ResultCodes()
        {
            byte[] rom = new byte[16];
            string data = Record(0, 0, 0x12);
            // Mode 0 asks for neither a start nor an end record, so each malformed file below
            // yields only its own code.
            Assert.Equal(IntelHex.NOFILE, new IntelHex().Load("/nonexistent/file.hex", ref rom, 0, 0));
            Assert.Equal(IntelHex.WRONGFORMAT, Load(rom, 0, 0, data.Substring(1)));
            Assert.Equal(IntelHex.WRONGFORMAT, Load(rom, 0, 0, ":0100"));
            // The length byte promises two data bytes, but only one byte follows the type.
            Assert.Equal(IntelHex.WRONGFORMAT, Load(rom, 0, 0, ":02000000AA"));
            // This record's correct checksum is 0xED (1 + 0x12 = 0x13), so 00 fails.
            Assert.Equal(IntelHex.WRONGCHECKSUM, Load(rom, 0, 0, data.Substring(0, data.Length - 2) + "00"));
            Assert.Equal(IntelHex.WRONGFORMAT, Load(rom, 0, 0, ":G1000000120D"));
            // Address 0x40 with start 0 lies past the 16-byte buffer.
            Assert.Equal(IntelHex.WRONGADDR, Load(rom, 0, 0, Record(0, 0x40, 0x12)));
            Assert.Equal(IntelHex.NOSTARTRECORD, Load(rom, 0, IntelHex.CHECKSTARTRECORD, data, End));
            Assert.Equal(IntelHex.NOENDRECORD, Load(rom, 0, IntelHex.CHECKENDRECORD, data));
            Assert.Equal(IntelHex.NOSTARTRECORD | IntelHex.NOENDRECORD, Load(rom, 0, IntelHex.CHECKSTARTRECORD | IntelHex.CHECKENDRECORD, data));
            // A type 3 record counts as the start record.
            Assert.Equal(0, Load(rom, 0, IntelHex.CHECKSTARTRECORD | IntelHex.CHECKENDRECORD, data, Record(3, 0, 0, 0, 0, 0), End));
        }

        [Fact]
        public void StraddlingRecordKeepsItsBytesInsideTheBuffer()
        {
            byte[] rom = new byte[16];
            // The buffer holds 0x10 to 0x1F. The first record spans 0x0E to 0x11, so only 3 and 4
            // land, at rom[0] and rom[1]; the second spans 0x1E to 0x21, so only 5 and 6 land, at
            // rom[14] and rom[15]. Both overruns report the one WRONGADDR flag.
            Assert.Equal(IntelHex.WRONGADDR, Load(rom, 0x10, IntelHex.CHECKENDRECORD, Record(0, 0x0E, 1, 2, 3, 4), Record(0, 0x1E, 5, 6, 7, 8), End));
            Assert.Equal(new byte[] { 3, 4 }, new[] { rom[0], rom[1] });
            Assert.Equal(new byte[] { 5, 6 }, new[] { rom[14], rom[15] });
            // Nothing spills into the bytes between.
            Assert.Equal(new byte[12], new ArraySegment<byte>(rom, 2, 12));
        }
    }
}
