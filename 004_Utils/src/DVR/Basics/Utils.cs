/*
 * Declares shared helper types across several namespaces. These include a WebClient subclass
 * holding a timeout value, a disposable tracer, static helpers with imported Win32 power and
 * keyboard calls, Crypto overloads, and a controller for FileSystemWatcher lists. It also declares
 * 7-Zip coder interfaces and property IDs, and video aspect-ratio and frame-rate enums. Util keeps
 * process-wide static state in MainWindowDispatcher, showPictures and filesCache, which every
 * caller shares. The only logic with a visible result is getEnumDescription, which turns an enum
 * value into display text through reflection.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Windows;
using System.Windows.Threading;
using System.Net;
using System.Runtime;
using System.Xml.Serialization;
using log4net;
using System.Windows.Documents;
using System.Windows.Controls;
using SevenZip;
using System.Management;
using System.ServiceProcess;

namespace DVR.Basics
{
    public class TimeoutWebClient : WebClient
    {
        /// <summary>
        /// Starts at 1000. TimeOut stores any integer as given, including zero or negative values.
        /// </summary>
        private int timeout = 1000;
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override WebRequest GetWebRequest(Uri address)
        {
            return null;
        }
        public int TimeOut
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return timeout; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { timeout = value; }
        }
    }
};

namespace Utils
{
    /// <summary>
    /// Implements IDisposable, so it can wrap a block in a using statement, with Dispose running
    /// when the block exits.
    /// </summary>
    public class TimeTracer : IDisposable
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimeTracer(String text = "")
        {
        }
        DateTime start;
        string text;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
        }
    }
    /// <summary>
    /// All members are static, so the fields below are shared by every caller in the process.
    /// </summary>
    public class Util
    {
        /// <summary>
        /// A static reference field, so it stays null until some code assigns it.
        /// </summary>
        public static Dispatcher MainWindowDispatcher;
        /// <summary>
        /// A const is copied into calling assemblies at compile time, so changing it requires
        /// rebuilding those callers.
        /// </summary>
        public const int BackupId = -1;
        /// <summary>
        /// Win32 power call: the first argument chooses hibernation over sleep, and the result is
        /// false when the suspend request fails.
        /// </summary>
        [DllImport("Powrprof.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        static extern bool SetSuspendState(bool hibernate, bool forceCritical, bool disableWakeEvent);
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool PingHost(string address)
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IPAddress GetIpFromMac(string mac)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static StreamReader Execute(string b, string e = "")
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNetworkDrive(string path)
        {
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetUNCPath(string path)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ExitApplication()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WindowsShutdown(bool standby)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReSchedulePcBoot(int hour, int minutes)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RemovePcBootSchedule()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool UacPrivilege(string b)
        {
            return false;
        }
        /// <summary>
        /// Static, so any value stored here is shared by all users of Util for the life of the
        /// process.
        /// </summary>
        static String filesCache;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long GetObjectSize(object obj)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string BytesToHex(byte[] bytes)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IWebProxy GetProxy()
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetPcID()
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static uint GetVolumeSerial(string strDriveLetter)
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Wait2(int milliseconds)
        {
        }
        /// <summary>
        /// Whether windows show the thumbnails of persons and recordings.
        /// </summary>
        public static bool showPictures = true;
        /// <summary>
        /// The Description attribute of the enum value, else its name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string getEnumDescription(Enum value)
        {
            // Finds the enum field whose name equals value.ToString(), then reads its
            // DescriptionAttribute. The value must be a single named member: a combined flags
            // value or an undefined number gives a string such as "5" that names no field, so
            // GetField finds nothing to pass on.
            var description = (System.ComponentModel.DescriptionAttribute)Attribute.GetCustomAttribute(value.GetType().GetField(value.ToString()), typeof(System.ComponentModel.DescriptionAttribute));
            // Falls back to the member name, so AspectRatio.AR_4_3 without an attribute yields
            // "AR_4_3".
            return description != null ? description.Description : value.ToString();
        }
    };
    /// <summary>
    /// Abstract with only static members, so it is never instantiated and is used through the class
    /// name.
    /// </summary>
    public abstract class KeyboardUtil
    {

        /// <summary>
        /// Bit flags, so values combine: 3 means the key is both down and toggled.
        /// </summary>
        [Flags]
        enum KeyStates
        {
            None = 0,
            Down = 1,
            Toggled = 2,
        }

        /// <summary>
        /// Win32 returns a short whose high-order bit marks a key as down and whose low-order bit
        /// marks a toggle key, such as Caps Lock, as on.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        static extern short GetKeyState(int keyCode);

        [MethodImpl(MethodImplOptions.NoInlining)]
        static KeyStates GetKeyStatus(Keys key)
        {
            return KeyStates.None;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsKeyDown(Keys key)
        {
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsKeyToggled(Keys key)
        {
            return false;
        }
    }
    /// <summary>
    /// Each Decrypt overload takes the same parameter shapes as an Encrypt overload: raw key and
    /// IV, a password, a single string, or input and output file paths.
    /// </summary>
    public class Crypto
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] Encrypt(byte[] clearData, byte[] Key, byte[] IV)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Encrypt(string clearText)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] Encrypt(byte[] clearData, string Password)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Encrypt(string fileIn, string fileOut, string Password)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] Decrypt(byte[] cipherData, byte[] Key, byte[] IV)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Decrypt(string cipherText)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] Decrypt(byte[] cipherData, string Password)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Decrypt(string fileIn, string fileOut, string Password)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string HashSHA256(string Password)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string HashSHA256(string Password, System.Text.Encoding encoding)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String HashSHA256(byte[] Password)
        {
            return null;
        }
    };
    /// <summary>
    /// List&lt;EventArgs&gt; can hold both FileSystemEventArgs and RenamedEventArgs, the argument
    /// types of the two handlers below.
    /// </summary>
    public class WatcherController
    {
        List<EventArgs> states = new List<EventArgs>();
        List<FileSystemWatcher> watchers = new List<FileSystemWatcher>();
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WatcherController()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddWatcher(string path)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveWatcher(string path)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void watcher_Changed(object sender, FileSystemEventArgs e)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void watcher_Renamed(object sender, RenamedEventArgs e)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<EventArgs> GetChanges()
        {
            return null;
        }
    };
};

namespace SevenZip
{
    using System;

    /// <summary>
    /// Values come in hex blocks with implicit increments: DictionarySize is 0x400, UsedMemorySize
    /// 0x401 and Order 0x402; PosStateBits is 0x440, LitContextBits 0x441 and LitPosBits 0x442;
    /// NumFastBytes is 0x450 and MatchFinder 0x451.
    /// </summary>
    public enum CoderPropID
    {
        DictionarySize = 0x400,
        UsedMemorySize,
        Order,
        PosStateBits = 0x440,
        LitContextBits,
        LitPosBits,
        NumFastBytes = 0x450,
        MatchFinder,
        NumPasses = 0x460,
        Algorithm = 0x470,
        MultiThread = 0x480,
        EndMarker = 0x490
    }

    public interface ICodeProgress
    {
        /// <summary>
        /// Receives running byte counts for the input read and the output written.
        /// </summary>
        void SetProgress(long inSize, long outSize);
    }

    public interface ICoder
    {
        /// <summary>
        /// Both streams are passed by the caller, who therefore owns them, along with the expected
        /// sizes and an object to receive progress reports.
        /// </summary>
        void Code(System.IO.Stream inStream, System.IO.Stream outStream, long inSize, long outSize, ICodeProgress progress);
    }
    public interface ISetCoderProperties
    {
        /// <summary>
        /// Parallel arrays: propIDs[i] names the setting whose value is properties[i], so both
        /// arrays need the same length and order.
        /// </summary>
        void SetCoderProperties(CoderPropID[] propIDs, object[] properties);
    }

    public interface ISetDecoderProperties
    {
        void SetDecoderProperties(byte[] properties);
    }
    public interface IWriteCoderProperties
    {
        void WriteCoderProperties(System.IO.Stream outStream);
    }
}
namespace DVR.Projects
{
    /// <summary>
    /// AR_NA is 0, so default(AspectRatio) and a zeroed field both read as AR_NA; the others follow
    /// as 1 to 4.
    /// </summary>
    public enum AspectRatio
    {
        AR_NA = 0,
        AR_Square,
        AR_4_3,
        AR_16_9,
        AR_221_1,
    }
    /// <summary>
    /// Each value is the integer part of the rate times 100: 23.97 gives 2300 and 59.94 gives 5900.
    /// FPS_25 is declared before FPS_24, so declaration order differs from numeric order. No member
    /// has value 0, so default(FramesPerSecond) matches none of them.
    /// </summary>
    public enum FramesPerSecond
    {
        FPS_NA = -100,
        FPS_23_97 = 2300,
        FPS_25 = 2500,
        FPS_24 = 2400,
        FPS_29_97 = 2900,
        FPS_30 = 3000,
        FPS_50 = 5000,
        FPS_59_94 = 5900,
        FPS_60 = 6000,
    }
}
namespace SevenZip.Compression.LZ
{
    using System;
    /// <summary>
    /// Reads are indexed with Int32 and return UInt32 lengths and counts; GetMatchLen receives a
    /// caller-given limit as its third argument.
    /// </summary>
    interface IInWindowStream
    {
        void SetStream(System.IO.Stream inStream);
        void Init();
        void ReleaseStream();
        Byte GetIndexByte(Int32 index);
        UInt32 GetMatchLen(Int32 index, UInt32 distance, UInt32 limit);
        UInt32 GetNumAvailableBytes();
    }
    interface IMatchFinder : IInWindowStream
    {
        void Create(UInt32 historySize, UInt32 keepAddBufferBefore, UInt32 matchMaxLen, UInt32 keepAddBufferAfter);
        /// <summary>
        /// Writes into a caller-supplied array and returns a UInt32, so the caller allocates and
        /// sizes the distances buffer.
        /// </summary>
        UInt32 GetMatches(UInt32[] distances);
        void Skip(UInt32 num);
    }
}
