/*
 * Feeds hand-built transport packets to one RadioFrameChecker and reads its verdict with Frame()
 * afterwards. Packet copies the given header bytes to the front of a buffer of TSPacketLength
 * bytes filled with 0xFF, so the checker always receives full-length packets. The checker keeps
 * its state across calls, so each test reads the verdict only after a whole sequence of packets.
 */
using System;
using System.Globalization;
using System.Linq;
using DVR.DetectRecordings.TS;
using Xunit;

namespace Tests.DVR
{
    public class RadioFrameCheckerTests
    {
        // The start of a 188-byte TS packet; the rest is 0xFF fill.
        private static byte[] Packet(string hex)
        {
            byte[] tp = Enumerable.Repeat((byte)0xFF, TransportPacket.TSPacketLength).ToArray();
            byte[] head = hex.Split(' ').Select(b => byte.Parse(b, NumberStyles.HexNumber)).ToArray();
            Array.Copy(head, tp, head.Length);
            return tp;
        }

        private const string Pat = "47 40 00 10 00 00 B0 0D 00 01 C1 00 00 00 01 F0 00 2A B1 04 B2";
        private const string AudioPesStart = "47 41 01 10 00 00 01 C0 00 00 80 80 05 21 00 05 BF 21 FF FD 84 00";
        private const string AudioContinuation = "47 01 01 11 00 00 01 C0";

        [Fact]
        public void ReportsRadioOnceAPayloadUnitStartsWithAPesStartCode()
        {
            RadioFrameChecker checker = new RadioFrameChecker();

            checker.CheckTransportPacket(Packet(Pat));
            checker.CheckTransportPacket(Packet(AudioContinuation));
            // With only the PAT and a continuation packet fed so far, nothing is reported yet.
            Assert.Equal(FrameType.NoFrame, checker.Frame());

            checker.CheckTransportPacket(Packet(AudioPesStart));
            // A later packet without a PES start does not reset the verdict: the Radio found at
            // the start packet is still reported after it.
            checker.CheckTransportPacket(Packet(Pat));
            Assert.Equal(FrameType.Radio, checker.Frame());
        }

        [Fact]
        public void LooksForTheStartCodeBehindTheAdaptationField()
        {
            RadioFrameChecker checker = new RadioFrameChecker();

            // PES start behind a 7-byte adaptation field with a PCR
            checker.CheckTransportPacket(Packet("47 41 00 30 07 10 00 00 AF C8 7E 00 00 00 01 E0 00 00"));

            Assert.Equal(FrameType.Radio, checker.Frame());
        }
    }
}
