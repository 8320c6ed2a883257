using System;
using System.Globalization;
using System.Linq;
using DVR.DetectRecordings.TS;
using Xunit;

namespace Tests.DVR
{
    public class PmtParserTests
    {
        // PMT of one programme (section_length 70, PCR PID 0x100): H.264 video 0x100, MPEG audio
        // "deu" 0x101, AC-3 "eng" 0x102, teletext 0x103, DVB subtitles 0x104, then the CRC.
        private const string PmtSection =
            "02 B0 46 00 01 C1 00 00 E1 00 F0 00 " +
            "1B E1 00 F0 00 " +
            "03 E1 01 F0 06 0A 04 64 65 75 00 " +
            "06 E1 02 F0 09 6A 01 00 0A 04 65 6E 67 00 " +
            "06 E1 03 F0 07 56 05 64 65 75 09 00 " +
            "06 E1 04 F0 0A 59 08 64 65 75 10 00 01 00 01 " +
            "CE 44 F0 C2";

        private static byte[] Bytes(string hex)
        {
            return hex.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(b => byte.Parse(b, NumberStyles.HexNumber)).ToArray();
        }

        // A 188-byte TS packet on PID 0x1000 with pointer field 0, the section at offset 5.
        private static byte[] Packet(string section)
        {
            byte[] tp = Enumerable.Repeat((byte)0xFF, TransportPacket.TSPacketLength).ToArray();
            byte[] head = Bytes("47 50 00 10 00 " + section);
            Array.Copy(head, tp, head.Length);
            return tp;
        }

        [Fact]
        public void ParsesHeaderAndEveryElementaryStream()
        {
            PmtParser pmt = new PmtParser(Packet(PmtSection), 5);

            Assert.Equal(70, pmt.Section_length);
            Assert.Equal(1, pmt.Program_number);
            Assert.Equal(0x100, pmt.PCR_Pid);
            Assert.Null(pmt.Program_info);
            Assert.Equal(new long[] { 0x100, 0x101, 0x102, 0x103, 0x104 }, pmt.Streams.Keys.OrderBy(k => k));
            int[][] expected = { new[] { 0x1B, 0x100, 0 }, new[] { 0x03, 0x101, 6 }, new[] { 0x06, 0x102, 9 }, new[] { 0x06, 0x103, 7 }, new[] { 0x06, 0x104, 10 } };
            foreach (int[] e in expected)
            {
                PMT_Stream s = pmt.Streams[e[1]];
                Assert.Equal(e[0], s.stream_type);
                Assert.Equal(e[1], s.elementary_PID);
                Assert.Equal(e[2], s.ES_info_length);
                Assert.NotNull(s.descriptor);
            }
        }

        [Fact]
        public void SkipsProgramInfoDescriptorsBeforeTheStreams()
        {
            // program_info_length 6 holds a CA descriptor; section_length 24 leaves room for one stream.
            PmtParser pmt = new PmtParser(Packet("02 B0 18 00 02 C1 00 00 E1 00 F0 06 09 04 06 04 E1 05 1B E1 00 F0 00 00 00 00 00"), 5);

            Assert.Equal(2, pmt.Program_number);
            Assert.NotNull(pmt.Program_info);
            Assert.Equal(new long[] { 0x100 }, pmt.Streams.Keys);
            Assert.Equal(0x1B, pmt.Streams[0x100].stream_type);
        }

        [Theory]
        [InlineData(35, new long[] { 0x100, 0x101 })]        // 0x102's descriptors run past the buffer
        [InlineData(31, new long[] { 0x100, 0x101 })]        // 0x102's 5-byte entry head is cut
        public void StopsAtAStreamEntryThatOverrunsTheBuffer(int sectionBytes, long[] pids)
        {
            byte[] tp = Bytes("47 50 00 10 00 " + PmtSection).Take(5 + sectionBytes).ToArray();

            PmtParser pmt = new PmtParser(tp, 5);

            Assert.Equal(pids, pmt.Streams.Keys.OrderBy(k => k));
        }
    }
}
