using System;
using System.IO;
using System.Threading.Tasks;
using DVR.DetectRecordings.TS;

namespace Server
{
    public static class Actions
    {
        /// <summary>
        /// A preview is the start of a recording: its first PreviewLength bytes (the whole file when
        /// it is shorter), kept in a local folder under the same relative name as in the DVR folder.
        /// </summary>
        public static class RepairPreviews
        {
            /// <summary>
            /// Whole transport packets of either packet size.
            /// </summary>
            private const int PreviewLength = TransportPacket.TSPacketLength * TransportPacket.M2TSPacketLength * 250;

            /// <summary>
            /// Makes, in the background, each preview of folderDvr that folderLocal lacks or holds
            /// with another length, and remembers the two folders as the last sample.
            /// </summary>
            public static void Start(string folderDvr, string folderLocal)
            {
                ControlsTools.SetLastSample(folderDvr, folderLocal);
                Task.Run(() => Run(folderDvr, folderLocal));
            }

            private static void Run(string folderDvr, string folderLocal)
            {
                try
                {
                    int made = 0;
                    foreach (string file in Directory.GetFiles(folderDvr, "*", SearchOption.AllDirectories))
                    {
                        string preview = folderLocal + "\\" + file.Substring(folderDvr.Length).TrimStart('\\');
                        long length = Math.Min(new FileInfo(file).Length, PreviewLength);
                        if (File.Exists(preview) && new FileInfo(preview).Length == length) continue;

                        Directory.CreateDirectory(Path.GetDirectoryName(preview));
                        using (FileStream source = File.OpenRead(file))
                        using (FileStream target = File.Create(preview))
                        {
                            byte[] buffer = new byte[81920];
                            int read;
                            for (long left = length; left > 0 && (read = source.Read(buffer, 0, (int)Math.Min(buffer.Length, left))) > 0; left -= read)
                                target.Write(buffer, 0, read);
                        }
                        made++;
                    }
                    Log.Info("Repair previews: " + made + " previews of " + folderDvr + " made in " + folderLocal);
                }
                catch (Exception exc)
                {
                    Log.Error("Repair previews: " + exc.Message);
                }
            }
        }
    }
}
