/*
 * Collects static helpers used across the program: walking WinForms control and menu trees,
 * reading and writing registry values and INI keys, converting between lists, comma-separated
 * text, colors and bytes, sliding-window filters on sample lists, plane geometry, and memory and
 * call-site reporting. The registry setters, UpdateSystemMemory and PushButton all write through
 * the single static logUnit. UpdateSystemMemory keeps its tick counters and its last memory text
 * in static fields, so every caller shares one schedule. The INI helpers go through the kernel32
 * profile functions declared at the top of the class.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.Win32;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.IO;
using Newtonsoft.Json;
using System.Linq;
using System.Management;
using System.Diagnostics;

namespace ElteTo.Common
{
    public class UtilUnit
    {
        /// <summary>
        /// The single log instance that every logging method in this class writes to.
        /// </summary>
        public static LogUnit logUnit = new LogUnit();

        /// <summary>
        /// iniFile 읽기 Windows API 함수 - [Section]에 [KEY]
        /// [KEY]값을 읽어서 Return
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileString(string section,
               string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// iniFile쓰기 Windows API 함수 - [Section]에 [KEY]
        /// [KEY]값을 쓰기
        /// </summary>
        /// <param name="filePath">ini Full Path</param>
        [DllImport("kernel32.dll")]
        private static extern long WritePrivateProfileString(string section,
                  string key, string val, string filePath);

        /// <summary>
        /// Depth-first, with each parent listed before its children: for a panel that holds a
        /// button, the list is the panel and then the button. The starting control itself is not
        /// included.
        /// </summary>
        public static List<System.Windows.Forms.Control> GetAllControls(System.Windows.Forms.Control control)
        {
            List<System.Windows.Forms.Control> controls = new List<System.Windows.Forms.Control>();

            foreach (System.Windows.Forms.Control ctrl in control.Controls)
            {
                controls.Add(ctrl);

                if (ctrl.Controls.Count > 0)
                {
                    controls.AddRange(GetAllControls(ctrl));
                }
            }

            return controls;
        }

        /// <summary>
        /// Top-level items of every kind are kept, but below a menu item only nested
        /// ToolStripMenuItem entries are collected, through GetAllToolStripMenuItems.
        /// </summary>
        public static List<ToolStripItem> GetAllToolStripItems(ToolStrip toolStrip)
        {
            List<ToolStripItem> items = new List<ToolStripItem>();

            foreach (ToolStripItem item in toolStrip.Items)
            {
                items.Add(item);

                if (item is ToolStripMenuItem)
                {
                    items.AddRange(GetAllToolStripMenuItems((ToolStripMenuItem)item));
                }
            }

            return items;
        }

        /// <summary>
        /// Recurses through every level of drop-downs and lists each menu item before its own
        /// children; the item passed in is not included.
        /// </summary>
        public static List<ToolStripMenuItem> GetAllToolStripMenuItems(ToolStripMenuItem toolStripMenuItem)
        {
            List<ToolStripMenuItem> childItems = new List<ToolStripMenuItem>();

            // Separators and other item types in the drop-down are skipped.
            foreach (ToolStripMenuItem childItem in toolStripMenuItem.DropDownItems.OfType<ToolStripMenuItem>())
            {
                childItems.Add(childItem);

                if (childItem.DropDownItems.Count > 0)
                {
                    childItems.AddRange(GetAllToolStripMenuItems(childItem));
                }
            }

            return childItems;
        }

        public class ControlLanguage
        {
            /// <summary>
            /// Public fields holding a control's name and its Korean and English captions, all set
            /// by the constructor.
            /// </summary>
            public string controlName = "";
            public string koreanName = "";
            public string englishName = "";

            public ControlLanguage(string control, string korean, string english)
            {
                controlName = control;
                koreanName = korean;
                englishName = english;
            }
        }

        public enum eLanguage
        {
            Korean,
            English
        }
        public static Dictionary<string, ControlLanguage> ControlLanguages = new Dictionary<string, ControlLanguage>();

        /// <summary>
        /// Registry.GetValue returns null when the key does not exist and defaultValue when only
        /// the value name is missing; both cases end as defaultValue here.
        /// </summary>
        public static string GetRegistryValue(string keyName, string valueName, string defaultValue)
        {
            object value = Registry.GetValue(keyName, valueName, defaultValue);
            if (value == null)
                return defaultValue;
            return value.ToString();
        }

        /// <summary>
        /// The default is passed in as text, so a missing value parses straight back to
        /// defaultValue. Parsing uses the current culture, and unparsable text also returns
        /// defaultValue.
        /// </summary>
        public static double GetRegistryValue(string keyName, string valueName, double defaultValue)
        {
            string value = GetRegistryValue(keyName, valueName, defaultValue.ToString());
            double result = 0.0;
            if (double.TryParse(value, out result) == false)
                return defaultValue;
            return result;
        }

        public static int GetRegistryValue(string keyName, string valueName, int defaultValue)
        {
            string value = GetRegistryValue(keyName, valueName, defaultValue.ToString());
            int result = 0;
            if (int.TryParse(value, out result) == false)
                return defaultValue;
            return result;
        }

        /// <summary>
        /// Writes and logs only when the stored text differs from value, and the log entry shows
        /// the old and new values. A missing value reads as "", so writing "" to a missing value
        /// does nothing.
        /// </summary>
        public static void SetRegistryValue(string keyName, string valueName, string value)
        {
            string defaultValue = "";
            string originalValue = GetRegistryValue(keyName, valueName, defaultValue);

            if (originalValue != value)
            {
                Registry.SetValue(keyName, valueName, value);
                logUnit.SetLog(LogUnit.eLogType.SYSTEM, MethodBase.GetCurrentMethod().Name, string.Format("Registry Changed [keyName : {0}], [valueName : {1}], [value : {2} → {3}]", keyName, valueName, originalValue, value), LogUnit.eLogLevel.MIDDLE);
            }
        }

        /// <summary>
        /// A missing or unparsable value reads as -1.0, so it counts as changed unless value is
        /// -1.0. Registry.SetValue stores a double as a string value, which the getter parses back
        /// in the current culture.
        /// </summary>
        public static void SetRegistryValue(string keyName, string valueName, double value)
        {
            double defaultValue = -1.0;
            double originalValue = GetRegistryValue(keyName, valueName, defaultValue);

            if (originalValue != value)
            {
                Registry.SetValue(keyName, valueName, value);
                logUnit.SetLog(LogUnit.eLogType.SYSTEM, MethodBase.GetCurrentMethod().Name, string.Format("Registry Changed [keyName : {0}], [valueName : {1}], [value : {2} → {3}]", keyName, valueName, originalValue, value), LogUnit.eLogLevel.MIDDLE);
            }
        }

        /// <summary>
        /// Same rule with -1 as the missing marker; Registry.SetValue stores an int as a DWORD.
        /// </summary>
        public static void SetRegistryValue(string keyName, string valueName, int value)
        {
            int defaultValue = -1;
            int originalValue = GetRegistryValue(keyName, valueName, defaultValue);

            if (originalValue != value)
            {
                Registry.SetValue(keyName, valueName, value);
                logUnit.SetLog(LogUnit.eLogType.SYSTEM, MethodBase.GetCurrentMethod().Name, string.Format("Registry Changed [keyName : {0}], [valueName : {1}], [value : {2} → {3}]", keyName, valueName, originalValue, value), LogUnit.eLogLevel.MIDDLE);
            }
        }

        /// <summary>
        /// Appends each number's decimal text with no separator, so {1, 23} gives "123".
        /// </summary>
        public static string ConvertShortArrayToString(short[] array)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i <= array.Length - 1; i++)
            {
                sb.Append(array[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns a new list with shift subtracted from each value, e.g. {5, 7} with shift 5 gives
        /// {0, 2}.
        /// </summary>
        public static List<double> ShiftData(List<double> data, double shift)
        {
            List<double> outputData = new List<double>();
            foreach (double value in data)
            {
                outputData.Add(value - shift);
            }
            return outputData;
        }

        /// <summary>
        /// Reads two hex digits per byte and then reverses the array, so the last pair becomes byte
        /// 0: "0A1B" gives {0x1B, 0x0A}. An odd digit count throws ArgumentException, and a non-hex
        /// pair makes byte.Parse throw FormatException.
        /// </summary>
        public static byte[] ConvertHexStringToByteArray(string hexString)
        {
            if (hexString.Length % 2 != 0)
                throw new ArgumentException(String.Format(System.Globalization.CultureInfo.InvariantCulture, "The binary key cannot have an odd number of digits: {0}", hexString));

            byte[] HexAsBytes = new byte[hexString.Length / 2];
            for (int index = 0; index < HexAsBytes.Length; index++)
            {
                string byteValue = hexString.Substring(index * 2, 2);
                HexAsBytes[index] = byte.Parse(byteValue, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
            }

            Array.Reverse(HexAsBytes);

            return HexAsBytes;
        }

        public static double DegreeToRadian(double angle)
        {
            return Math.PI * angle / 180.0;
        }

        public static double RadianToDegree(double radian)
        {
            return radian * (180.0 / Math.PI);
        }

        /// <summary>
        /// Produces bits with the most significant first and no leading zeros: 6 gives the
        /// remainders "011", which are reversed to "110", so the result is {true, true, false}.
        /// Zero and negative input skip the loop and return an empty list.
        /// </summary>
        public static List<bool> ConvertDecimalToBinary(int vlaue)
        {
            int binaryValue;
            char[] arrayBin = new char[100];
            string stringBin = "";

            while (vlaue > 0)
            {
                binaryValue = vlaue % 2;
                stringBin += binaryValue.ToString();
                vlaue = vlaue / 2;
            }

            arrayBin = stringBin.ToCharArray();
            Array.Reverse(arrayBin);

            stringBin = new string(arrayBin);
            List<bool> outputList = new List<bool>();
            foreach (char bit in stringBin) outputList.Add(bit == '1');

            return outputList;
        }

        /// <summary>
        /// Clamps value to [min, max]; the max test runs first.
        /// </summary>
        public static int CutValue(int value, int min, int max)
        {
            if (value > max)
                return max;
            else if (value < min)
                return min;
            else
                return value;
        }

        //dou -> string stream
        public static string ConvertStringStreamFromList(List<double> posList)
        {
            string posStream = "";

            for (int i = 0; i < posList.Count; i++)
            {
                // Each value gets five decimals in the invariant culture, so a '.' decimal mark never
                // mixes with the ',' separator.
                posStream += string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F5},", posList[i]);
            }
            // Drops the trailing comma, so {1.5, 2} ends as "1.50000,2.00000". An empty list has
            // no comma, so LastIndexOf gives -1 and Remove throws ArgumentOutOfRangeException.
            posStream = posStream.Remove(posStream.LastIndexOf(','));

            return posStream;
        }

        //datetimelist -> string stream
        public static string ConvertStringStreamFromDateTimeList(List<int> dateTimeList)
        {
            string posStream = "";

            for (int i = 0; i < dateTimeList.Count; i++)
            {
                posStream = posStream + dateTimeList[i].ToString() + ",";
            }
            // Joins the values with commas, e.g. {9, 30} gives "9,30"; an empty list makes Remove
            // throw ArgumentOutOfRangeException, as in ConvertStringStreamFromList.
            posStream = posStream.Remove(posStream.LastIndexOf(','));

            return posStream;
        }

        //string stream -> List
        public static List<double> ConvertListFromStringStream(string posStream) // posstram,~~... => list로 변환
        {
            List<double> posList = new List<double>();
            string[] strArray = posStream.Split(',');

            for (int i = 0; i < strArray.Length; i++)
            {
                posList.Add(Convert.ToDouble(strArray[i], System.Globalization.CultureInfo.InvariantCulture));
            }

            return posList;
        }

        public static List<string> ConvertAxisIDListFromAxisIDStream(string axisIDStream) // posstram,~~... => list로 변환
        {
            List<string> axisIDList = new List<string>();
            // Keeps each part exactly as split, with no trimming, so "X, Y" gives "X" and " Y"; an
            // empty string yields one empty entry.
            string[] strArray = axisIDStream.Split(',');

            for (int i = 0; i < strArray.Length; i++)
            {
                axisIDList.Add(strArray[i]);
            }

            return axisIDList;
        }

        /// <summary>
        /// A single token is looked up as a KnownColor name, ignoring case, and an unknown name
        /// gives White. With several tokens only their digits are kept, so Color.ToString text such
        /// as "Color [A=255, R=10, G=20, B=30]" yields 255, 10, 20 and 30. Four numbers are read as
        /// A, R, G, B and three as R, G, B at full alpha; any other count gives White.
        /// </summary>
        public static Color ConvertColorFromStringStream(string str)
        {
            string[] strArray = str.Split(',');
            if (strArray.Length == 1)
            {
                return Enum.TryParse(str, true, out KnownColor kc) ? Color.FromKnownColor(kc) : Color.White;
            }
            else
            {
                // A part with no digits leaves an empty string, and int.Parse throws
                // FormatException on it. Minus signs are stripped as well, so "-5" reads as 5, and
                // a component above 255 makes FromArgb throw ArgumentException.
                int[] arrRGB = strArray.Select(s => int.Parse(Regex.Replace(s, @"\D", ""))).ToArray();

                if (strArray.Length == 4)
                    return Color.FromArgb(arrRGB[0], arrRGB[1], arrRGB[2], arrRGB[3]);
                else if (strArray.Length == 3)
                    return Color.FromArgb(255, arrRGB[0], arrRGB[1], arrRGB[2]);
            }

            return Color.White;
        }

        
        //Data processing - Threshold
        public static List<double> Threshold(List<double> data, double thresholdMin, double thresholdMax)
        {
            List<double> filteredData = new List<double>();

            foreach (double value in data)
            {
                // Both bounds are inclusive, and values outside them are dropped rather than
                // clamped, so the result can be shorter than data.
                if (thresholdMin <= value && value <= thresholdMax)
                {
                    filteredData.Add(value);
                }
            }

            return filteredData;
        }

        //Data processing - median
        public static List<double> Median1D(List<double> data, int filterLength)
        {
            // Each window covers data[i .. i+filterLength-1], which gives Count - filterLength + 1
            // outputs, and none when filterLength exceeds Count. The middle index is filterLength
            // / 2, so an even length takes the upper of the two middle values: the window {4, 1,
            // 3, 2} sorts to {1, 2, 3, 4} and yields 3.
            int middleIndex = filterLength / 2;
            List<double> filteredData = new List<double>();

            for (int i = 0; i <= data.Count - filterLength; i++)
            {
                // GetRange copies the window, so sorting it leaves data untouched.
                List<double> sortedData = data.GetRange(i, filterLength);
                sortedData.Sort();
                filteredData.Add(sortedData[middleIndex]);
            }

            return filteredData;
        }

        //Data processing - moving average
        public static List<double> MovingAverage(List<double> data, int filterLength)
        {
            List<double> filteredData = new List<double>();

            for (int i = 0; i <= data.Count - filterLength; i++)
            {
                // Each window averages filterLength values, e.g. length 5 averages data[i .. i+4].
                filteredData.Add(data.GetRange(i, filterLength).Average());
            }
            return filteredData;
        }

        //Data processing - minimum
        public static List<double> Minimum(List<double> data, int filterLength)
        {
            List<double> filteredData = new List<double>();

            for (int i = 0; i <= data.Count - filterLength; i++)
            {
                // As with MovingAverage, each window holds filterLength values.
                filteredData.Add(Minimum(data.GetRange(i, filterLength)));
            }
            return filteredData;
        }

        public static double Minimum(List<double> data)
        {
            // Starting from 9999.99 means an empty list returns 9999.99 and the result is never
            // above that value.
            double minValue = 9999.99;
            for (int i = 0; i < data.Count; i++)
            {
                minValue = Math.Min(data[i], minValue);
            }
            return minValue;
        }

        //Data processing - maximum
        public static List<double> Maximum(List<double> data, int filterLength)
        {
            List<double> filteredData = new List<double>();

            for (int i = 0; i <= data.Count - filterLength; i++)
            {
                // Each window holds filterLength values.
                filteredData.Add(Maximum(data.GetRange(i, filterLength)));
            }
            return filteredData;
        }

        public static double Maximum(List<double> data)
        {
            // Starting from -9999.99 means an empty list returns -9999.99 and the result is never
            // below that value.
            double maxValue = -9999.99;
            for (int i = 0; i < data.Count; i++)
            {
                maxValue = Math.Max(data[i], maxValue);
            }
            return maxValue;
        }

        // Data processing - derivative
        public static List<double> Derivative(List<double> data, int interbal)
        {
            List<double> outputData = new List<double>();

            // f'(x) = 1/h[f(x+h)-f(x)]
            for (int i = 0; i < data.Count - interbal; i++)
            {
                // This gives Count - interbal values: data {0, 2, 6} with interbal 1 gives {2, 4},
                // and with interbal 2 gives {3}.
                double differencialValue = (data[i + interbal] - data[i]) / interbal;
                outputData.Add(differencialValue);
            }
            return outputData;
        }

        public static string GetFileExtension(string filePath)
        {
            return Path.GetExtension(filePath);
        }

        public static string GetFileName(string filePath)
        {
            return Path.GetFileName(filePath);
        }

        public static string GetFileNameWithoutExtension(string filePath)
        {
            return Path.GetFileNameWithoutExtension(filePath);
        }

        /// <summary>
        /// Path.GetDirectoryName drops the last path segment, so "C:\a\test.ini" gives "C:\a".
        /// </summary>
        public static string GetDirectoryName(string filePath) // s.../.../test.ini
        {
            return Path.GetDirectoryName(filePath);
        }

        public static string CombineFileName(string path1, string path2) // s.../.../path1 + path2(file or folder)
        {
            return Path.Combine(path1, path2);
        }

        //Ini 파일에서 value값(string, int, double, uint) 읽어오기
        public static void GetIniValue(string fileName, string section, string key, ref string value)
        {
            // GetPrivateProfileString copies at most 254 characters plus the terminator into this
            // 255-character buffer. It writes "" when the section or key is missing, because the
            // default passed in is empty.
            StringBuilder valueStr = new StringBuilder(255);
            GetPrivateProfileString(section, key, "", valueStr, 255, fileName);
            value = valueStr.ToString();
        }

        /// <summary>
        /// A missing key reads as "", which Convert.ToInt32 rejects with FormatException; the same
        /// holds for the double and uint overloads.
        /// </summary>
        public static void GetIniValue(string fileName, string section, string key, ref int value)
        {
            string strValue = string.Empty;
            GetIniValue(fileName, section, key, ref strValue);
            value = Convert.ToInt32(strValue);
        }

        public static void GetIniValue(string fileName, string section, string key, ref double value)
        {
            string strValue = string.Empty;
            GetIniValue(fileName, section, key, ref strValue);
            value = Convert.ToDouble(strValue);
        }

        public static void GetIniValue(string fileName, string section, string key, ref uint value)
        {
            string strValue = string.Empty;
            GetIniValue(fileName, section, key, ref strValue);
            value = Convert.ToUInt32(strValue);
        }

        //Ini 파일에 value값(string, int, double) 쓰기
        public static void SetIniValue(string fileName, string section, string Key, string value)
        {
            WritePrivateProfileString(section, Key, value, fileName);
        }

        public static void SetIniValue(string fileName, string section, string Key, int value)
        {
            WritePrivateProfileString(section, Key, value.ToString(), fileName);
        }

        public static void SetIniValue(string fileName, string section, string Key, double value)
        {
            WritePrivateProfileString(section, Key, value.ToString(), fileName);
        }

        //중심점[center] 기준으로 회전하는 함수
        //point 좌표변환: 변환된 xy좌표 = (x cosθ- y sinθ, x sinθ+y cosθ)
        //회전하는 함수 Clockwise는 음수로
        public static void TranslateCoordination(PointF originalPt, ref PointF translatedPt, float angle = 0.0f,PointF center = new PointF())
        {
            // Rotates originalPt about center by angle degrees: (1, 0) rotated about the origin by
            // 90 gives approximately (0, 1). The default center is the origin, and only
            // translatedPt is written.
            float rad = (float)(angle * Math.PI / 180);

            // Subtracting center moves the pivot to the origin, the rotation matrix turns the
            // point, and adding center moves it back.
            translatedPt.X = (float)(((originalPt.X - center.X) * Math.Cos(rad)) - ((originalPt.Y - center.Y) * Math.Sin(rad)) + center.X);
            translatedPt.Y = (float)(((originalPt.X - center.X) * Math.Sin(rad)) + ((originalPt.Y - center.Y) * Math.Cos(rad)) + center.Y);
        }

        public static byte[] BitArrayToByteArray(System.Collections.BitArray bits)
        {
            // Rounds the bit count up to whole bytes: 10 bits need 9 / 8 + 1 = 2 bytes, and an
            // empty BitArray still gets one byte because -1 / 8 truncates to 0. CopyTo places bit
            // 0 in the lowest bit of byte 0.
            byte[] ret = new byte[(bits.Length - 1) / 8 + 1];
            bits.CopyTo(ret, 0);
            return ret;
        }

        private enum MemorySizeType
        {
            Byte,
            KB,
            MB,
            GB,
            TB
        }

        /// <summary>
        /// Tick counters and the last memory text used by UpdateSystemMemory, shared by all of its
        /// callers.
        /// </summary>
        private static int ctrlTitleDisplayCount = 0;
        private static int writeFileCount = 0;
        private static string strMemorySize = "";

        public static string GetCurrentProcessMemorySize()
        {
            long memorySize = Process.GetCurrentProcess().WorkingSet64;

            StringBuilder sb = new StringBuilder();

            int type = 0;
            // Divides by 1024 with integer truncation until the number is at most 1024, counting
            // each step toward the unit enum: 5,000,000 bytes becomes 4882 and then 4, shown as "4
            // MB". Exactly 1024 stays "1024 Byte".
            while (memorySize > 1024)
            {
                memorySize = memorySize / 1024;
                type++;
            }
            MemorySizeType memoryType = (MemorySizeType)type;
            sb.AppendFormat("Process Memory: {0} {1}", memorySize, memoryType.ToString());

            return sb.ToString();
        }

        public static string GetCurrentFreePhysicalMemorySize()
        {
            int getFreePhysicalMemory = 0;

            // WMI reports FreePhysicalMemory in kilobytes, so dividing by 1024 gives megabytes; if
            // several instances came back, the last one read wins.
            using (ManagementClass cls = new ManagementClass("Win32_OperatingSystem"))
            using (ManagementObjectCollection retObjectCollection = cls.GetInstances())
            foreach (ManagementObject rObject in retObjectCollection)
            {
                getFreePhysicalMemory = int.Parse(rObject["FreePhysicalMemory"].ToString());
                rObject.Dispose();
            }
            return string.Format("Free Physical Memory: {0:#,###} MB", (getFreePhysicalMemory / 1024));

        }

        /// <summary>
        /// Counts calls in static fields and turns each count into elapsed time as periodTime times
        /// the count. The memory text is rebuilt once that passes 100,000 ms: with periodTime 1000
        /// the counter has to reach 101, so the refresh comes on every 102nd call and the counter
        /// restarts at 0.
        /// </summary>
        public static void UpdateSystemMemory(int periodTime, System.Windows.Forms.Control ctrl, string title, bool isWriteToFile)
        {
            //periodTime은 System.Windows.Forms.Timer의 One Period Time을 입력

            if (periodTime * ctrlTitleDisplayCount > 100000)
            {
                // 100sec
                ctrlTitleDisplayCount = 0;
                // Both memory helpers run here, and the free-memory one issues a WMI query each
                // time.
                strMemorySize = string.Format("{0} ({1}, {2})", title, GetCurrentProcessMemorySize(), GetCurrentFreePhysicalMemorySize());
            }
            else
            {
                ctrlTitleDisplayCount++;
            }

            // Logs the most recently built text, not a fresh reading. The write counter also
            // advances while isWriteToFile is false, so the first call with true can log at once
            // if enough calls have gone by.
            if (isWriteToFile == true && periodTime * writeFileCount > 3600000)
            {
                // 1hour
                writeFileCount = 0;
                logUnit.SetLog(LogUnit.eLogType.SYSTEM, MethodBase.GetCurrentMethod().Name, strMemorySize, LogUnit.eLogLevel.LOW);
            }
            else
            {
                writeFileCount++;
            }
        }

        public static string GetCurrentStackFrameInfo()
        {
            // Frame 0 is this method, so frame 1 is its caller. Passing true captures file and
            // line information, which comes from debug symbols; without them the file name is null
            // and the line is 0.
            StackTrace st = new StackTrace(true);
            StackFrame sf = st.GetFrame(1);
            MethodBase mb = sf.GetMethod();
            return string.Format("{0}({1}), {2}.{3}", sf.GetFileName(), sf.GetFileLineNumber(), mb.ReflectedType.FullName, mb.Name);
        }

        public enum ReactiveLayerOperationType
        {
            None,
            Manual,
            SemiAuto,
            DryRun,
            Auto
        }

        public enum ReactiveLayerStateType
        {
            IDLE,
            READY,
            RUN,
            PAUSE,
            HEAVYALARM,
            LIGHTALARM,
        }

        public enum IOType
        {
            DI,
            DO,
            AI,
            AO
        }
        public static string GetCurrentMethodFullName()
        {
            StackTrace st = new StackTrace(true);
            // Frame 1 is the caller of this method, so the result names the calling method with
            // its declaring type's full name.
            StackFrame sf = st.GetFrame(1);
            MethodBase mb = sf.GetMethod();
            return string.Format("{0}.{1}", mb.ReflectedType.FullName, mb.Name);
        }
        /// <summary>
        /// Returns the direction from lp1 to lp2 in radians, in [0, 2π). Atan only spans -π/2 to
        /// π/2, so a negative x adds π, and a positive x with negative y adds 2π: from (0, 0) to
        /// (-1, 1) Atan gives -π/4, and adding π gives 3π/4. Vertical lines are answered before the
        /// division, and equal points give 0.
        /// </summary>
        public static double LineAngle(Point lp1, Point lp2)
        {
            if (lp1.X == lp2.X)
            {
                //수직인 경우
                if (lp1.Y > lp2.Y) return Math.PI * 1.5;
                else if (lp1.Y < lp2.Y) return Math.PI / 2;
                else return 0;
            }

            double x = lp2.X - lp1.X;
            double y = lp2.Y - lp1.Y;

            //직선의 기울기 계산
            double angle = Math.Atan(y / x);

            //2사분면과 3사분면은 180도를 추가
            if (x < 0) angle += Math.PI;

            //4사분면은 360도를 추가
            if (x > 0 && y < 0) angle += Math.PI * 2;

            return angle;
        }

        public static double LineAngleDegree(Point lp1, Point lp2)
        {
            double angle = LineAngle(lp1, lp2);
            return angle * 180.0 / Math.PI;
        }

        /// <summary>
        /// With abs true this is the Euclidean distance. With abs false and one difference zero,
        /// the other difference comes back signed as p1 minus p2, e.g. (0, 3) to (0, 5) gives -2;
        /// when neither difference is zero, squaring makes the result positive.
        /// </summary>
        public static double LineDistance(PointF p1, PointF p2, bool abs = true)
        {
            double diffX = p1.X - p2.X;
            double diffY = p1.Y - p2.Y;
            if (abs)
            {
                diffX = Math.Abs(diffX);
                diffY = Math.Abs(diffY);
            }

            if (diffX == 0) return diffY;
            else if (diffY == 0) return diffX;
            else return Math.Sqrt(Math.Pow(diffX, 2) + Math.Pow(diffY, 2));
        }

        /// <summary>
        /// Returns divideCount evenly spaced points running from startPoint toward endPoint,
        /// without endPoint itself: (0, 0) to (10, 0) with 4 gives x = 0, 2.5, 5 and 7.5. A count
        /// of zero gives just startPoint, and a negative count gives an empty list.
        /// </summary>
        public static List<PointF> LineDividePoint(PointF startPoint, PointF endPoint, int divideCount)
        {
            List<PointF> point = new List<PointF>();

            if (divideCount != 0)
            {
                double divideX = (endPoint.X - startPoint.X) / divideCount;
                double divideY = (endPoint.Y - startPoint.Y) / divideCount;

                for (int i = 0; i < divideCount; i++)
                {
                    double x = divideX * i + startPoint.X;
                    double y = divideY * i + startPoint.Y;

                    point.Add(new PointF((float)x, (float)y));
                }
            }
            else
            {
                point.Add(startPoint);
            }
            return point;
        }

        /// <summary>
        /// Fits the least-squares line y = slope * x + yIntercept from running sums. For (0, 1),
        /// (1, 3), (2, 5) the sums give ssX = 5 - 9/3 = 2 and ssXY = 13 - 27/3 = 4, so the slope is
        /// 2 and the intercept is 3 - 2 * 1 = 1.
        /// </summary>
        public static void LinearRegression(List<PointF> point, out double yIntercept, out double slope)
        {
            //y를 x에 관해 설명하는 x에 대한 y의 회귀선
            double x = 0;
            double y = 0;
            double xx = 0;
            double yy = 0;
            double xy = 0;

            double count;
            double ssX;
            double ssY;
            double rNumerator;
            double rDenominatorSquared;
            double ssXY;
            double meanX;
            double meanY;
            double correlation;

            for (int i = 0; i < point.Count; i++)
            {
                double pointX = point[i].X;
                double pointY = point[i].Y;

                xy += pointX * pointY;
                x += pointX;
                y += pointY;
                xx += pointX * pointX;
                yy += pointY * pointY;
            }

            // With fewer than two points or all X equal, ssX is zero and slope and intercept become
            // NaN or infinity.
            count = point.Count;

            ssX = xx - (x * x / count);

            ssY = yy - (y * y / count);

            rNumerator = count * xy - (x * y);

            rDenominatorSquared = (count * xx - (x * x)) * (count * yy - (y * y));

            ssXY = xy - ((x * y) / count);

            meanX = x / count;

            meanY = y / count;

            // The correlation coefficient and ssY are computed but not returned.
            correlation = rNumerator / Math.Sqrt(rDenominatorSquared);

            yIntercept = meanY - ((ssXY / ssX) * meanX);

            slope = ssXY / ssX;
        }

        public static string Right(string target, int length)
        {
            // Returns the last length characters, e.g. Right("ABCDE", 2) gives "DE". A length
            // longer than the string gives "", and a negative length makes Substring throw
            // ArgumentOutOfRangeException.
            if (!(length > target.Length))
            {
                return target.Substring(target.Length - length);
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// sender must be a Button, because every log line reads its Name and Text through an
        /// as-cast. The method logs the press; when bConfirm is true it then asks a Yes/No question
        /// and logs the answer. It returns false only when No is chosen, and returns true without
        /// asking when bConfirm is false.
        /// </summary>
        public static bool PushButton(object sender, bool bConfirm = true)
        {
            logUnit.SetLog(LogUnit.eLogType.BUTTON, MethodBase.GetCurrentMethod().Name, string.Format("[{0}]-[{1}] button is pushed", (sender as System.Windows.Forms.Button).Name, (sender as System.Windows.Forms.Button).Text), LogUnit.eLogLevel.MIDDLE);

            if (bConfirm == true)
            {
                if (DialogResult.No == MessageBox.Show(string.Format("Do you want to do [{0}]?", (sender as System.Windows.Forms.Button).Text), "confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    logUnit.SetLog(LogUnit.eLogType.BUTTON, MethodBase.GetCurrentMethod().Name, string.Format("[{0}]-[{1}] button is canceled", (sender as System.Windows.Forms.Button).Name, (sender as System.Windows.Forms.Button).Text), LogUnit.eLogLevel.MIDDLE);
                    return false;
                }
                else
                {
                    logUnit.SetLog(LogUnit.eLogType.BUTTON, MethodBase.GetCurrentMethod().Name, string.Format("[{0}]-[{1}] button is confirmed", (sender as System.Windows.Forms.Button).Name, (sender as System.Windows.Forms.Button).Text), LogUnit.eLogLevel.MIDDLE);
                }
            }
            return true;
        }
    }
}
