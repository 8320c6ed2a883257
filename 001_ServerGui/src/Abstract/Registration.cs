/*
 * Checks the product's licence and stores the outcome in static fields that the properties expose.
 * CheckMe derives a lookup value and searches the installation's key folder for a file whose name
 * ends with it. If one is found, it recomputes the expected key from an MD5 hash mixed with fixed
 * byte strings and compares; a match sets Full state and returns early. Otherwise it falls to a
 * day counter measured from a fixed start date, may ask the user to continue, and sets Demo or
 * Limited state plus the trial dates and counters. The static constructor runs CheckMe(false)
 * once, so State already holds a result when the class is first used.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Windows;
using Utils;

namespace Abstract
{
    /// <summary>
    /// Class for handling Video Database registration.
    /// </summary>
    internal sealed class Registration
    {
        #region Constructors / Destructors

        /// <summary>
        /// Runs the whole check once, the first time the class is touched, so State and the trial
        /// fields are filled before any property is read; the returned flag is discarded.
        /// </summary>
        static Registration()
        {
            bool registered = CheckMe(false);
        }
        #endregion

        #region Variables
        private const bool debugRegistration = false;

        /// <summary>
        /// Fixed origin of the trial day counter; the trial end used below is always 30 days after
        /// it.
        /// </summary>
        private static readonly DateTime timeBombStart = new DateTime(2014, 01, 30, 20, 10, 0);

        private static string mKey;
        private static string mInfo;
        private static string mDefaultKey;
        private static string mDefaultInfo;
        /// <summary>
        /// Stays Unknown until CheckMe reaches one of its assignments; a No answer in the trial
        /// prompt returns before any assignment.
        /// </summary>
        private static RegistrationState mState;

        private static uint mInstCount;
        private static DateTime mInstStartTime;
        private static DateTime mInstEndTime;
        private static int mInstDaysRemaining;
        #endregion

        #region Enums
        public enum KeyValidity
        {
            Valid = 0,
            InvalidProduct = 1,
            InvalidLength = 2,
            InvalidChar = 4,
            InvalidGroup = 10
        }

        public enum RegistrationState
        {
            Unknown = 0,
            None = 1,
            Invalid = 2,
            Demo = 3,
            Limited = 4,
            Beta = 5,
            Full = 6
        }
        #endregion

        #region Properties
        public static string Key
        {
            get { return mKey; }
            set { mKey = value; }
        }

        public static string Info
        {
            get { return mInfo; }
            set { mInfo = value; }
        }

        public static string DefaultKey
        {
            get { return mDefaultKey; }
            set { mDefaultKey = value; }
        }

        public static uint InstCount
        {
            get { return mInstCount; }
            set { mInstCount = value; }
        }

        public static string DefaultInfo
        {
            get { return mDefaultInfo; }
            set { mDefaultInfo = value; }
        }

        public static DateTime InstStartTime
        {
            get { return mInstStartTime; }
            set { mInstStartTime = value; }
        }

        /// <summary>
        /// Read-only from outside; only CheckMe changes it.
        /// </summary>
        public static RegistrationState State
        {
            get { return mState; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// calledByUtils true adds the trial prompt and its log entries, while false (the static
        /// constructor's call) only computes state. Returns false only when the user answers No;
        /// every other path returns true, including an expired trial.
        /// </summary>
        public static bool CheckMe(bool calledByUtils)
        {
            string NewUTNProductId1 = @"PLACEHLD1";
            string NewUTNProductId2 = @"PLACEHLD2";
            string NewUTNProductId4 = @"PLACEHLD4";
            // Each product key reorders its nine-character id as characters 4 to 6, then 0 to 3,
            // then 7 to 8, so "ABCDEFGHI" becomes "EFGABCDHI"; Substring throws for an id shorter
            // than nine characters.
            string NewUTNProductKey1 = NewUTNProductId1.Substring(4, 3) +
                                       NewUTNProductId1.Substring(0, 4) +
                                       NewUTNProductId1.Substring(7, 2);
            string NewUTNProductKey2 = NewUTNProductId2.Substring(4, 3) +
                                       NewUTNProductId2.Substring(0, 4) +
                                       NewUTNProductId2.Substring(7, 2);
            string NewUTNProductKey4 = NewUTNProductId4.Substring(4, 3) +
                                       NewUTNProductId4.Substring(0, 4) +
                                       NewUTNProductId4.Substring(7, 2);
            bool FoundRegKey = false;
            string RegKey = "";
            string RegistrationInfo = "";

            #region Preparing the Registration Key
            string tempInfo = FullVersionHelper.CalculateToken();
            // When no token is available, a value built from the fixed trial dates takes its
            // place.
            if (tempInfo == null)
            {
                DateTime date = Registration.timeBombStart;
                DateTime dateEndToken = date.AddDays(30);
                StringBuilder sb = new StringBuilder();
                sb.Append(new MD5CryptoServiceProvider().ComputeHash(Encoding.Default.GetBytes("v1.3 " + date.Ticks.ToString() + " " + dateEndToken.Ticks.ToString())).Length);
                RegistrationInfo = sb.ToString();
            }
            else
            {
                RegistrationInfo = tempInfo;
            }
            #endregion

            #region If the Video Database is not supported, close the application
            // If the Video Database is not supported 
            // then close the application (also if the reading of 
            // the Registration.txt-file was tampered with)
            if (NewUTNProductId1 == null || NewUTNProductId1 == "" ||
                NewUTNProductId2 == null || NewUTNProductId2 == "" ||
                NewUTNProductId4 == null || NewUTNProductId4 == "")
            {
                MovingPicturesHelper.ShowMessageBox("This software is not supported on your System.\r\n\n" +
                                        "Please report this issue to the publisher", "Problem ...");
                new Logger().OWCwriteEntry("Operating system is not supported", DebugEntryType.ErrorEntry, 1);
            }
            #endregion

            #region Check available or preferrable Registration info (DB-File, Parameter)
            //check for given File whose name ends with RegistrationInfo-String
            //there should only be one
            string cmdPath = Preferences.installationFolder + @"\Publishing\Key";
            // A key file matches when the last 32 characters of its full path equal
            // RegistrationInfo, so only a 32-character value can match anything; the first match
            // wins and only its first line is read.
            if (Directory.Exists(cmdPath))//for first users there does not exist any keys folder
            {
                string[] files = Directory.GetFiles(cmdPath);
                for (int i = 0; i < files.Length; i++)
                {
                    if (files[i].Substring(files[i].Length - 32).Equals(RegistrationInfo))
                    {
                        RegKey = File.ReadAllLines(files[i])[0];
                        FoundRegKey = true;
                        break;
                    }
                }
            }

            #endregion

            #region Registration is available, so try checking it -> if faild, display message and proceed as test-version
            // The key line holds a 32-character product id, one separator character, then the key.
            // The id picks which reordered product key feeds the hash, and any unrecognised id
            // falls back to the second.
            if (FoundRegKey && RegKey != "")
            {
                RegistrationInfo = RegKey.Substring(0, 32);
                RegKey = RegKey.Substring(33);

                string UTNProductKey;
                if (RegistrationInfo == NewUTNProductId1)
                    UTNProductKey = NewUTNProductKey1;
                else if (RegistrationInfo == NewUTNProductId4)
                    UTNProductKey = NewUTNProductKey4;
                else UTNProductKey = NewUTNProductKey2;
                // From here on RegistrationInfo is the fixed user name that is mixed into the hash
                // and later stored in mInfo.
                RegistrationInfo = @"SS TV Server";
                byte[] MyRef = Encoding.ASCII.GetBytes("REFPLACEHLD");
                byte[] TuUser = Encoding.Unicode.GetBytes(RegistrationInfo);
                byte[] InfVar = Encoding.Unicode.GetBytes(UTNProductKey.ToUpper());
                // The hash of the upper-cased product key, UTF-16 encoded, is the accumulator that
                // the following loops change in place.
                byte[] ComputeNum = MD5CryptoServiceProvider.Create().ComputeHash(InfVar, 0, InfVar.Length);

                // Each reference byte is added mod 255 first to the slot after i (the last byte
                // wraps into slot 0) and then to slot i, so every byte lands in two neighbouring
                // slots. Example: slots 10 and 20 with a byte of 250 become 260 mod 255 = 5 and
                // 270 mod 255 = 15.
                for (int i = 0; i < MyRef.Length; i++)
                {
                    if ((i + 1) < MyRef.Length) ComputeNum[i + 1] = (byte)(((int)ComputeNum[i + 1] + (int)MyRef[i]) % 255);
                    else ComputeNum[0] = (byte)(((int)ComputeNum[0] + (int)MyRef[i]) % 255);
                    ComputeNum[i] = (byte)(((int)ComputeNum[i] + (int)MyRef[i]) % 255);
                }
                // Same mixing with the user-name bytes. It runs after the reference bytes, and
                // because slots are changed in place, the order of the two loops affects the
                // result.
                for (int i = 0; i < TuUser.Length; i++)
                {
                    if ((i + 1) < TuUser.Length) ComputeNum[i + 1] = (byte)(((int)ComputeNum[i + 1] + (int)TuUser[i]) % 255);
                    else ComputeNum[0] = (byte)(((int)ComputeNum[0] + (int)TuUser[i]) % 255);
                    ComputeNum[i] = (byte)(((int)ComputeNum[i] + (int)TuUser[i]) % 255);
                }
                // A second array, mixed only with the reference bytes, supplies the offsets for
                // the letters below.
                byte[] TestVar = Encoding.ASCII.GetBytes("SALT_PLACEHOLDERSALT_PLACEHOLDER");

                for (int i = 0; i < MyRef.Length; i++)
                {
                    if ((i + 1) < MyRef.Length) TestVar[i + 1] = (byte)(((int)TestVar[i + 1] + (int)MyRef[i]) % 255);
                    else TestVar[0] = (byte)(((int)TestVar[0] + (int)MyRef[i]) % 255);
                    TestVar[i] = (byte)(((int)TestVar[i] + (int)MyRef[i]) % 255);
                }
                StringBuilder Sb = new StringBuilder();
                // Each hash byte plus an offset byte, mod 23, plus 65 gives a letter from 'A' (0)
                // to 'W' (22). Example: 100 + 30 = 130, 130 mod 23 = 15, and 15 + 65 = 80 is 'P'.
                // The offset is taken at the position Array.IndexOf returns for the byte's value.
                foreach (byte Bt in ComputeNum) Sb.Append(Convert.ToChar(((Convert.ToInt16(Bt) + Convert.ToInt16(TestVar[Array.IndexOf(ComputeNum, Bt)])) % 23) + 65));
                // The key must match in full and case-sensitively; a mismatch only logs, and
                // execution falls through to the trial path below.
                if (Sb.ToString() == RegKey)
                {
                    mKey = RegKey;
                    mInfo = RegistrationInfo;
                    mDefaultInfo = "www.vendor.example";
                    mState = RegistrationState.Full; //Software is Registered
                    return true;
                }
                else new Logger().OWCwriteEntry("Registration code seems to be faulty", DebugEntryType.ErrorEntry, 1);
            }
            #endregion

            #region Check if the Video Database was registered before but has been changed the time
            // Check if the Video Database was registered before 
            // but has been changed the time to delay the date of the 30-day trial expiration
            if (FoundRegKey && RegKey == "")
            {
                new Logger().OWCwriteEntry("Registration code seems to be faulty", DebugEntryType.ErrorEntry, 1);
            }
            #endregion

            #region Video Database is not registered (must be time-bomb)
            // used on second call of Abstract.Registration.CheckMe()
            if (calledByUtils && Abstract.Registration.debugRegistration) Log.Info("Registration time-bomb is at work!");

            DateTime dateStart = Registration.timeBombStart;
            DateTime dateEnd = dateStart.AddDays(30);
            DateTime currentDateTime = DateTime.Now;

            //echte Formel | Startdatum immer fix (ausser durch Bereinigen der Abfrage), Endedatum zählt
            int difference = (int)((dateEnd - dateStart).TotalDays - (dateEnd - currentDateTime).TotalDays) + 1;


            //provides results: 0..26 (second number must be prime, e.g. 17)
            int stand = (int)(difference - (Math.Floor(((double)difference) / 37) * 37) + ((((difference - 1) / (37 - 1)) % 2 == 1) ? (37 + 1 - ((37 + 1) % difference)) : 17));

            // Only this call path shows the prompt; a No answer returns false before any state is
            // stored.
            if(calledByUtils)
            {
                //110415: ask for more days
                MessageBoxResult res;
                // The remaining-starts figure is (30 + stand) - difference; with difference 6 and
                // stand 23 it reads 47.
                string message = "Diese Software ist noch nicht registriert, Ihre Testläufe enden am 30.06.2015.\n" +
                        "Bitte erfragen Sie die Lizenzrechte.\n\n" +
                        "Pfad " + Preferences.installationFolder + " muss umbenannt bzw. gelöscht werden, falls Versionskonflikt." +
                        "Reset nach " + ((30 + stand) - difference) + " Programmstarts (" + stand + " " + (stand == 1 ? "Abbruch" : "Abbrüchen") + " + 30).";
                if (MessageBoxResult.No == (res = MovingPicturesHelper.ShowMessageBox(null, message, 
                        "SilverProvider " + LocalizeMe.Version() + " Trial => Registration started " + dateStart.Year,
                        MessageBoxButton.YesNo, TimeSpan.FromSeconds(20))))
                {
                    return false;
                }

                //was press YES or timeout
                Log.Info(FULL_VERSION.TRIAL_READY);
                Protocol.WriteEntry(Abstract.Registration.debugRegistration,"CheckMe-difference: " + (difference - 1) + " -> stand: " + stand + " -> tageÜbrig: " + ((30 + stand) - difference) + " -> remReset: " + (1 + (((30 + stand) - difference) / 30)) + " -> " + (1 + (((31 + stand) - difference) / 30)), true);

                new Logger().OWCwriteEntry("Registration code seems to be faulty: Tageszähler " + difference + "/stand: " + stand + "/rest: " + (difference % stand) + "/Formel: " + (difference - 1) + " " + (1 + (((30 + stand) - difference) / 30)) + " " + (1 + (((31 + stand) - difference) / 30)), DebugEntryType.ProgramInfo, 1);
            }
            // Past 30 + stand days the notice is shown and logged, but execution continues and the
            // method still returns true.
            if (difference > 30 + stand)
            {
                MovingPicturesHelper.ShowMessageBox(null, "Registration: Sie müssen dieses Programm auf neuen Kundenkarten erfragen.", "SilverProvider v1.5 Registration ...");
                new Logger().OWCwriteEntry("Registration code seems to be faulty: Tageszähler " + difference + "/stand: " + stand + "/rest: " + (difference % stand) + "/Formel: " + (difference - 1) + " " + (1 + (((30 + stand) - difference) / 30)) + " " + (1 + (((31 + stand) - difference) / 30)), DebugEntryType.ErrorEntry, 1);
            }

            // Limited only on a day where stand equals difference, Demo otherwise.
            RegistrationState regState = stand == difference ? RegistrationState.Limited : RegistrationState.Demo; //Software is in ShareWare-Mode

            // Overwrites the key with the current and end times in ticks; CheckMe does not read
            // Key back.
            Key = DateTime.Now.Ticks.ToString() + " " + dateEnd.Ticks.ToString();

            // Days since the start minus one, raised to 1 when that is 0.
            InstCount = (uint)(difference - 1) != 0 ? (uint)(difference - 1) : 1;
            // The offset is (1 + ((30 + stand) - difference) / 30) * 30 days, using integer
            // division. With difference 6 and stand 23 that is (1 + 47 / 30) * 30 = 60, so the
            // start lies 60 days before now and the end 60 days after dateEnd.
            mInstStartTime = DateTime.Now.AddDays((1 + (((30 + stand) - difference) / 30)) * -1 * 30);
            mInstEndTime = dateEnd.AddDays((1 + (((30 + stand) - difference) / 30)) * 30);
            // Whole days from now to the trial end, negative once the end has passed.
            mInstDaysRemaining = dateEnd.Subtract(currentDateTime).Days;

            mState = regState;
            #endregion
            return true;
        }
        #endregion
    }
}
