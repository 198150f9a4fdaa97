using GUI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using static ElteTo.Common.LogUnit;

namespace ElteTo.Common
{
    public class LogUnit
    {
        private object logBufferLock = new object();
        private List<LogItem> m_logBuffer = new List<LogItem>();
        public List<LogItem> LogBuffer
        {
            get => m_logBuffer;
            set => m_logBuffer = value;
        }

        private object logDisplayErrorItemLock = new object();
        private List<LogItem> m_displayedErrorItem = new List<LogItem>();
        public List<LogItem> DisplayedErrorItem
        {
            get => m_displayedErrorItem;
            set => m_displayedErrorItem = value;
        }

        private object logBufferForSavingLock = new object();
        private Dictionary<eLogType, List<string>> m_logBufferForSaving = new Dictionary<eLogType, List<string>>();
        public Dictionary<eLogType, List<string>> LogBufferForSaving
        {
            get => m_logBufferForSaving;
            set => m_logBufferForSaving = value;
        }

        // CMD 타입을 제외한 메시지에 대한 출력 레벨 설정
        private eLogLevel m_logLevel = eLogLevel.HIGH;
        public eLogLevel LogLevel
        {
            get { lock (this) { return m_logLevel; } }
            set { lock (this) { m_logLevel = value; } }
        }

        public struct LogItem
        {
            public DateTime time;
            public string msg;
            public string position;
            public eLogType type;
            public eLogLevel level;
            public int unitNo;

            public LogItem Clone()
            {
                LogItem itemClone = new LogItem();
                itemClone.time = this.time;
                itemClone.msg = this.msg;
                itemClone.position = this.position;
                itemClone.type = this.type;
                itemClone.level = this.level;
                itemClone.unitNo = this.unitNo;

                return itemClone;
            }
        }

        public delegate void EventDisplayLog(LogItem item, eLogLevel logLevel);
        public delegate void EventHandlerLog(LogItem item);

        public enum eLogLevel : int { LOW = 0, MIDDLE, HIGH }
        public enum eLogProtocol : int { Time = 0, Msg, Position, Type }
        public enum eLogType : int { ERROR = 0, ALARM, PRODUCT, SYSTEM, BUTTON, USER_ACCOUNT, MCC, COMMAND, COMMUNICATION, DEBUG, INITIALIZE, DATA, MEASURE }

        public LogUnit()
        {
            lock (logBufferForSavingLock)
            {
                foreach (eLogType item in Enum.GetValues(typeof(eLogType)))
                {
                    LogBufferForSaving[item] = new List<string>();
                }
            }

        }

        public void DisplayLog(ListView lsvLog, List<LogItem> logItemList, eLogLevel masterLogLevel)
        {
            if (logItemList.Count > 0)
            {
                lsvLog.BeginUpdate();

                foreach (LogItem item in logItemList)
                {
                    if (((item.level <= masterLogLevel) || (item.type == eLogType.ALARM)) || (item.type == eLogType.ERROR))
                    {
                        ListViewItem lvi = null;
                        lvi = new ListViewItem(item.time.ToString("yyyyMMdd HH:mm:ss.fff"));
                        lvi.SubItems.Add(item.msg);
                        lsvLog.Items.Add(lvi);
                    }
                }

                int currentLsvIndexCount = lsvLog.Items.Count;
                uint maxLogCount = GUI.Properties.Settings.Default.MaxLogCount;
                if ((maxLogCount > 0) && (currentLsvIndexCount > maxLogCount))
                {
                    
                    for (int i = 0; i < currentLsvIndexCount - maxLogCount; i++)
                    {
                        lsvLog.Items.RemoveAt(0);
                    }
                }
                lsvLog.EndUpdate();
                if (lsvLog.Items.Count > 0)
                    lsvLog.Items[lsvLog.Items.Count - 1].EnsureVisible();
            }
        }

        public void WriteLogToFile(string systemDataFolderPath)
        {
            foreach (eLogType key in Enum.GetValues(typeof(eLogType)))
            {
                lock (logBufferForSavingLock)
                {
                    if (LogBufferForSaving[key].Count > 0)
                    {
                        try
                        {
                            string logFolerPath = Path.Combine(systemDataFolderPath, "Log", key.ToString(), DateTime.Now.ToString("yyyy.MM.dd"));
                            string logFilePath = Path.Combine(logFolerPath, DateTime.Now.ToString("HH") + ".log");
                            if (!Directory.Exists(logFolerPath)) { Directory.CreateDirectory(logFolerPath); }

                            using (var logFileStream = new FileStream(logFilePath, FileMode.Append, FileAccess.Write))
                            {
                                using (var sw = new StreamWriter(logFileStream, System.Text.Encoding.Default))
                                {
                                    for (int i = 0; i < LogBufferForSaving[key].Count; i++)
                                    {
                                        sw.WriteLine(LogBufferForSaving[key][i]);
                                    }
                                }
                            }
                            LogBufferForSaving[key].Clear();
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                    }
                }
            }
        }

        public void SetLog(eLogType type, string position, string msg, eLogLevel level = eLogLevel.MIDDLE)
        {
            SetLog(type, position, msg, -1, level);
        }

        public void SetLog(eLogType type, string position, string msg, int unitNo, eLogLevel level = eLogLevel.MIDDLE)
        {
            var item = new LogItem();

            item.time = DateTime.Now;
            item.msg = msg;
            item.position = position;
            item.level = level;
            item.unitNo = unitNo;

            if (type == eLogType.ERROR)
            {
                var st = new System.Diagnostics.StackTrace(1, true);
                var sf = st.GetFrame(0);
                // Called through the overload without a unit number: the caller is one frame further.
                if (sf.GetMethod().DeclaringType == typeof(LogUnit)) sf = st.GetFrame(1);

                item.position = item.position + string.Format("(FILE NAME:{0},LINE NO:{1})", sf.GetFileName(), sf.GetFileLineNumber());
            }

            item.type = type;

            lock (logBufferLock)
            {
                LogBuffer.Add(item);
            }
        }

        public bool FilterSameErrorLog(LogItem currLogItem)
        {
            if ((currLogItem.type == eLogType.ERROR) || (currLogItem.type == eLogType.ALARM))
            {
                lock (logDisplayErrorItemLock)
                {
                    foreach (var item in DisplayedErrorItem)
                    {
                        if (item.msg == currLogItem.msg)
                            return true;
                    }
                    DisplayedErrorItem.Add(currLogItem);
                }
            }
            return false;
        }

        public void ClearDisplayerErrorLog()
        {
            lock (logDisplayErrorItemLock)
            {
                if (DisplayedErrorItem.Count > 0)
                {
                    DisplayedErrorItem.Clear();
                }
            }
        }

        public void HandleLog(EventHandlerLog evtHandlerLog, string systemDataFolderPath, ListView lsvLog, eLogLevel masterLogLevel, bool enableDebugMode)
        {
            List<LogItem> localLogBuffer = new List<LogItem>();

            lock (logBufferLock)
            {
                if (LogBuffer.Count > 0)
                {
                    for (int i = 0; i < LogBuffer.Count; i++)
                    {
                        var currLogItem = this.LogBuffer[i];

                        if (!FilterSameErrorLog(currLogItem))
                        {
                            localLogBuffer.Add(currLogItem.Clone());

                            this.SaveLogToBuffer(enableDebugMode, currLogItem, masterLogLevel);
                        }
#if DEBUG
                        System.Diagnostics.Debug.WriteLine(string.Format("{0} [{1}][{2}][{3}]", currLogItem.time.ToString("HH:mm:ss.fff"), currLogItem.type.ToString(), currLogItem.position, currLogItem.msg));
#endif
                    }
                    this.LogBuffer.Clear();
                    System.Threading.Thread.Sleep(1);
                }
            }

            WriteLogToFile(systemDataFolderPath);

            DisplayLog(lsvLog, localLogBuffer, masterLogLevel);

            foreach (var item in localLogBuffer)
            {
                evtHandlerLog(item);
            }
        }

        public void HandleLogByUnit(EventHandlerLog evtHandlerLog, string systemDataFolderPath, ListView[] lsvLog, eLogLevel masterLogLevel, bool enableDebugMode)
        {
            List<LogItem> localLogBuffer = new List<LogItem>();
            List<LogItem> localLogBuffer_1Unit = new List<LogItem>();
            List<LogItem> localLogBuffer_2Unit = new List<LogItem>();
            List<LogItem> localLogBuffer_3Unit = new List<LogItem>();
            List<LogItem> localLogBuffer_4Unit = new List<LogItem>();

            lock (logBufferLock)
            {
                if (LogBuffer.Count > 0)
                {
                    for (int i = 0; i < LogBuffer.Count; i++)
                    {
                        var currLogItem = this.LogBuffer[i];

                        if (!FilterSameErrorLog(currLogItem))
                        {
                            this.SaveLogToBuffer(enableDebugMode, currLogItem, masterLogLevel);

                            localLogBuffer.Add(currLogItem.Clone());
                            switch (currLogItem.unitNo)
                            {
                                case 1:
                                    localLogBuffer_1Unit.Add(currLogItem.Clone());
                                    break;
                                case 2:
                                    localLogBuffer_2Unit.Add(currLogItem.Clone());
                                    break;
                                case 3:
                                    localLogBuffer_3Unit.Add(currLogItem.Clone());
                                    break;
                                case 4:
                                    localLogBuffer_4Unit.Add(currLogItem.Clone());
                                    break;
                                default:
                                    break;
                            }
                            
                        }
                    }
                    this.LogBuffer.Clear();
                    System.Threading.Thread.Sleep(1);
                }
            }

            WriteLogToFile(systemDataFolderPath);

            if (lsvLog.Length > 3)
            {
                DisplayLog(lsvLog[0], localLogBuffer_1Unit, masterLogLevel);
                DisplayLog(lsvLog[1], localLogBuffer_2Unit, masterLogLevel);
                DisplayLog(lsvLog[2], localLogBuffer_3Unit, masterLogLevel);
                DisplayLog(lsvLog[3], localLogBuffer_4Unit, masterLogLevel);
            }        

            foreach (var item in localLogBuffer)
            {
                evtHandlerLog(item);
            }
        }

        private void SaveLogToBuffer(bool enableDebugMode, LogItem logItem, eLogLevel masterLogLevel)
        {
            string buf = string.Format("[TIME]:{0}\t[TYPE]:{1}\t[CONTENT]:{2}\t[POSITION]:{3}",
                            logItem.time.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                            Enum.GetName(typeof(eLogType), logItem.type),
                            logItem.msg,
                            logItem.position);

            lock (logBufferForSavingLock)
            {
                if (enableDebugMode)
                {
                    LogBufferForSaving[eLogType.DEBUG].Add(buf);
                }
                if (((logItem.level >= masterLogLevel) || (logItem.type == eLogType.ALARM)) || (logItem.type == eLogType.ERROR))
                {
                    if (!(enableDebugMode && logItem.type == eLogType.DEBUG))
                    {
                        LogBufferForSaving[logItem.type].Add(buf);
                    }
                }
            }
        }

        public string GetExceptionInformation(eLogType logType, Exception ex)
        {
            string msg = string.Format("[Type]\r\n{0}\r\n[Message]\r\n{1}\r\n[Exception]\r\n{2}\r\n{3}\r\n",
                                        logType.ToString(),
                                        ex.Message,
                                        ex.TargetSite.ToString(),
                                        ex.StackTrace.ToString());

            if (ex.InnerException != null)
                msg += "[InnerException]\r\n" + ex.InnerException.TargetSite.ToString() + "\r\n" + ex.InnerException.StackTrace.ToString();

            return msg;
        }

        public void DeleteLogOverUserPeriod(string logDataFolder, int logDeletePeriod, string[] dataFolders = null)
        {
            // 로그 폴더 삭제
            foreach (var eNum in Enum.GetValues(typeof(eLogType)))
            {
                string dataFolderPath = Path.Combine(logDataFolder, "Log", eNum.ToString());
                if (Directory.Exists(dataFolderPath))
                {
                    DirectoryInfo dataFolder = new DirectoryInfo(dataFolderPath);
                    foreach (DirectoryInfo subfolder in dataFolder.GetDirectories())
                    {
                        if (subfolder.CreationTime < DateTime.Now.AddDays(-1 * logDeletePeriod))
                        {
                            subfolder.Delete(true);
                            UtilUnit.logUnit.SetLog(LogUnit.eLogType.SYSTEM, System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                    string.Format("로그 폴더 삭제(폴더명:{0}\\{1})", dataFolder, subfolder.Name), LogUnit.eLogLevel.HIGH);
                        }
                        System.Threading.Thread.Sleep(1);
                    }
                }
            }

            if (dataFolders != null)
            {
                foreach (var dataFolder in dataFolders)
                {
                    DirectoryInfo mainFolder = new DirectoryInfo(dataFolder);
                    if (!mainFolder.Exists) continue;
                    foreach (DirectoryInfo subfolder in mainFolder.GetDirectories())
                    {
                        DirectoryInfo DeleteTargetsubfolder1 = new DirectoryInfo(subfolder.FullName);
                        foreach (DirectoryInfo subfolder2 in DeleteTargetsubfolder1.GetDirectories())
                        {
                            if (subfolder2.CreationTime < DateTime.Now.AddDays(-1 * logDeletePeriod))
                            {
                                subfolder2.Delete(true);
                                UtilUnit.logUnit.SetLog(LogUnit.eLogType.SYSTEM, System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                        string.Format("검사 폴더 삭제(폴더명:{0})", subfolder2.Name), LogUnit.eLogLevel.HIGH);
                            }
                            System.Threading.Thread.Sleep(1);
                        }
                    }
                }
            }
        }
    }
}
