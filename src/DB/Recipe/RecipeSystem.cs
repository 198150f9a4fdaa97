/*
 * Reads and writes machine-wide settings as typed properties, each backed by a key-value store
 * reached through the Dao given to the constructor. Nothing is cached here, so every get is a
 * fresh store read. Getters pass a key string and a fallback to a typed Dao reader. Setters turn
 * the value into text, or hand it to a typed overload, and write it under the same key. Attributes
 * decide how a PropertyGrid groups, labels, hides or greys each setting, and which editor or
 * converter it uses. A few setters also push the new value into live components, such as the
 * logger or the laser power calibration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms.Design;
using Vision;
using Vision.Common;

namespace DB.Recipe
{
    /// <summary>
    /// One instance wraps one Dao, and Initialize is meant to follow construction so the logger
    /// matches the stored level. Most accessors take lock(this). That lock is on a public object,
    /// so any outside code that locks the same instance also blocks them. Monitor is reentrant on
    /// one thread, so a setter may read other properties of this instance while it holds the lock.
    /// </summary>
    public class RecipeSystem
    {
        /// <summary>
        /// Machine variants chosen in the grid. MachineType writes the member name, so these
        /// identifiers double as the stored values. Adding a member leaves every existing stored
        /// name readable.
        /// </summary>
        public enum eMachineType
        {
            RnD,
            CBW,
            CBW_TRUMPF_SCANNER,
            CCWP,
            CCWN,
            CRW,
            ABW,

        }

        /// <summary>
        /// Board generations read through RTCBoardType. Its getter falls back to RTC6, not the
        /// first member, so an empty store reports the later board.
        /// </summary>
        public enum eRTCBoardType
        {
            RTC5,
            RTC6,
        }
        /// <summary>
        /// Laser source choices stored by name through LaserType. RnD here and RnD in eMachineType
        /// belong to different types, so a stored "RnD" text only has meaning together with the key
        /// it sits under.
        /// </summary>
        public enum eLaserType
        {
            RnD,
            TRUMPF,
            COHERENT,
        }


        /// <summary>
        /// Two models picked through LabModel. LaserPos1 and LaserPos2 are each described as the
        /// focus position of one model, but nothing in this class chooses between them based on
        /// this value.
        /// </summary>
        public enum eCbwLabModel
        {
            CBW,
            CFW,
        }

        /// <summary>
        /// Transport for the power meter, read through PowerMeterCommType with IP as the fallback
        /// member.
        /// </summary>
        public enum ePowerMeterCommType
        {
            USB,
            IP,
        }

        /// <summary>
        /// Backend for every property in the class. It is assigned once in the constructor and
        /// never replaced here. If a null Dao was passed in, each property access throws
        /// NullReferenceException when it reaches this field.
        /// </summary>
        Dao m_db;


        /// <summary>
        /// Unlike most settings, this one has a live effect. Its setter pushes the level into the
        /// shared logUnit, and Initialize copies the stored level there at start-up. The
        /// description text lists which message groups each level shows.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Log"),
        DisplayName("Log Level"),
        Description("Definition of the log levle displayed in the log window\nHIGH: All Log\nMIDDLE: Alarm, Error, System, User Login, Communication\nLOW: Alarm, Error, System")]
        public ElteTo.Common.LogUnit.eLogLevel LogLevel
        {
            get
            {
                // The lock is per instance and covers only this single store read. It orders the
                // read against other locked accessors on the same object, not against another
                // RecipeSystem sharing the same Dao.
                lock (this)
                {
                    // Enums are stored by member name, so renaming a member makes reading an old
                    // row throw. Reordering the members does not affect stored rows.
                    return (ElteTo.Common.LogUnit.eLogLevel)m_db.GetSystemRecipeEnumValue("LogLevel", typeof(ElteTo.Common.LogUnit.eLogLevel), ElteTo.Common.LogUnit.eLogLevel.HIGH);
                }
            }
            set
            {
                // The name lookup, the store write and the logger update all sit under one lock.
                // Another locked accessor therefore cannot slip in between the stored level
                // changing and the live level changing.
                lock (this)
                {
                    // Enum.GetName gives the member name, so HIGH becomes "HIGH". For an integer
                    // cast that matches no member it returns null, and null is then what reaches
                    // the write below.
                    string strValue = Enum.GetName(typeof(ElteTo.Common.LogUnit.eLogLevel), value);
                    m_db.SetSystemRecipeValueForID("LogLevel", strValue);

                    // This runs after the store write. If the write throws, the live logger keeps
                    // its old level and stays in step with what is stored.
                    ElteTo.Common.UtilUnit.logUnit.LogLevel = value;
                }
            }
        }

        /// <summary>
        /// Stored as bool.ToString(), which is "True" or "False". The fallback is true, so a store
        /// with no row reports debug mode as on.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Log"),
        DisplayName("Debug Mode"),
        Description("Use Debug Mode(Check Memory, Generate debug Log")]
        public bool EnableDebugMode
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeBooleanValue("EnableDebugMode", true);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("EnableDebugMode", value.ToString());
                }
            }
        }

        /// <summary>
        /// Retention in days as a uint, with 60 passed as the fallback. Being unsigned, it cannot
        /// take a negative value from the grid, and code cannot assign one without an explicit
        /// cast.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Log"),
        DisplayName("Log Deletion period(days)"),
        Description("Set the period to delete logs stored in the database")]
        public uint LogDeletePeriod
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeUintValue("LogDeletePeriod", 60);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LogDeletePeriod", value.ToString());
                }
            }
        }


        /// <summary>
        /// The chiller port, baud rate and slave address are kept as uints with fallbacks of 1,
        /// 9600 and 0.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("07.Unit 통신 환경 설정"),
        DisplayName("칠러 통신 Port 번호"),
        Description("칠러 통신 Port 번호")]
        public uint ChillerCommPortNo
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeUintValue("ChillerCommPortNo", 1);
                }
            }
            set
            {
                lock (this)
                {
                    // The uint itself goes to a typed SetSystemRecipeValueForID overload, so that
                    // overload decides the stored text. LogDeletePeriod, by contrast, formats with
                    // ToString before writing.
                    m_db.SetSystemRecipeValueForID("ChillerCommPortNo", value);
                }
            }
        }

        /// <summary>
        /// The baud rate is stored exactly as given. This property does not compare it with any
        /// list of rates.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("07.Unit 통신 환경 설정"),
        DisplayName("칠러 통신 Baudrate 값"),
        Description("칠러 통신 Baudrate 값")]
        public uint ChillerCommBaudrate
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeUintValue("ChillerCommBaudrate", 9600);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("ChillerCommBaudrate", value);
                }
            }
        }


        /// <summary>
        /// A slave address of 0 is the fallback. That makes a stored 0 and a missing row look the
        /// same to a caller of this getter.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("07.Unit 통신 환경 설정"),
        DisplayName("칠러 통신 Slave 주소"),
        Description("칠러 통신  Slave 주소")]
        public uint ChillerCommSlaveAddress
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeUintValue("ChillerCommSlaveAddress", 0);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("ChillerCommSlaveAddress", value);
                }
            }
        }

        /// <summary>
        /// First of four cell-tracker DLL paths that are all handled the same way. FileNameEditor
        /// gives the grid a file-open dialog, the chosen path is stored unchanged, and an empty
        /// string is passed as the fallback.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("07.Unit 통신 환경 설정"),
        DisplayName("셀트래커 Dll 경로"),
        Description("셀트래커 Dll 경로"),
        Editor(typeof(FileNameEditor), typeof(UITypeEditor))]
        public string CellTrackerDllDirectory
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeStringValue("CellTrackerDllDirectory", "");
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("CellTrackerDllDirectory", value);
                }
            }
        }

        /// <summary>
        /// Same handling as CellTrackerDllDirectory under its own key. The four keys are
        /// independent, so setting one leaves the other three as they were.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("07.Unit 통신 환경 설정"),
        DisplayName("셀트래커2 Dll 경로"),
        Description("셀트래커2 Dll 경로"),
        Editor(typeof(FileNameEditor), typeof(UITypeEditor))]
        public string CellTrackerDllDirectory2
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeStringValue("CellTrackerDllDirectory2", "");
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("CellTrackerDllDirectory2", value);
                }
            }
        }

        /// <summary>
        /// Third path of the set, with its own key and the same empty-string fallback.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("07.Unit 통신 환경 설정"),
        DisplayName("셀트래커3 Dll 경로"),
        Description("셀트래커3 Dll 경로"),
        Editor(typeof(FileNameEditor), typeof(UITypeEditor))]
        public string CellTrackerDllDirectory3
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeStringValue("CellTrackerDllDirectory3", "");
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("CellTrackerDllDirectory3", value);
                }
            }
        }


        /// <summary>
        /// Fourth path of the set. As with the others, the string is written verbatim with no check
        /// that the file exists.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("07.Unit 통신 환경 설정"),
        DisplayName("셀트래커4 Dll 경로"),
        Description("셀트래커4 Dll 경로"),
        Editor(typeof(FileNameEditor), typeof(UITypeEditor))]
        public string CellTrackerDllDirectory4
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeStringValue("CellTrackerDllDirectory4", "");
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("CellTrackerDllDirectory4", value);
                }
            }
        }



        /// <summary>
        /// Offset from the scanner centre to the camera centre, held as a PointF. PointFConverter
        /// lets the grid show and edit it as one pair. Storage uses the text built in the setter.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        TypeConverter(typeof(ElteTo.Common.PointFConverter)),
        CategoryAttribute("Camera"),
        DisplayName("Offset between scanner and camera(X,Y)"),
        Description("Relative position value from the scanner center point to the camera center point")]
        public PointF ScannerCameraOffsetPos
        {
            get
            {
                lock (this)
                {
                    // The origin (0, 0) is passed as the fallback when reading this key.
                    return m_db.GetSystemRecipePointFValue("ScannerCameraOffsetPos", new PointF(0.0f, 0.0f));
                }
            }
            set
            {
                lock (this)
                {
                    // Each coordinate is rounded to three decimals and the two are joined with a
                    // comma. For example, (1.23456, -2.5) is written as "1.235,-2.500", so finer
                    // precision does not survive the round trip.
                    string strValue = string.Format("{0:F3},{1:F3}", value.X, value.Y);
                    m_db.SetSystemRecipeValueForID("ScannerCameraOffsetPos", strValue);
                }
            }
        }




        /// <summary>
        /// Stored as "True" or "False", with true as the fallback.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("System Parameter"),
        DisplayName("Auto Save"),
        Description("Use Auto Save Clicking Welding button")]
        public bool AutoSave
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeBooleanValue("AutoSave", true);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("AutoSave", value.ToString());
                }
            }
        }


        /// <summary>
        /// ReadOnly(true) only stops editing in the PropertyGrid. The public setter below still
        /// lets code replace the stored path at any time.
        /// </summary>
        [Browsable(true),
        ReadOnly(true),
        CategoryAttribute("System Parameter"),
        DisplayName("Work Recipe File"),
        Description("Work Recipe File Name folder namer included"),
        Editor(typeof(FileNameEditor), typeof(UITypeEditor))]
        public string WorkRecipeFile
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeStringValue("WorkRecipeFile", "");
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("WorkRecipeFile", value);
                }
            }
        }


        /// <summary>
        /// Paired with PowerCalibrationRingBeamCSVFile. Setting either path re-initialises the
        /// laser power calibration with both paths as they stand after the write.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("System Parameter"),
        DisplayName("Power Calibration Center Beam File"),
        Description("Power Calibration Center Beam File"),
        Editor(typeof(FileNameEditor), typeof(UITypeEditor))]
        public string PowerCalibrationCenterBeamCSVFile
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeStringValue("PowerCalibrationCenterBeamCSVFile", "");
                }
            }
            set
            {
                lock (this)
                {
                    // The write comes first so that the getters in the check below return the new
                    // path rather than the old one.
                    m_db.SetSystemRecipeValueForID("PowerCalibrationCenterBeamCSVFile", value);
                    // Both getters re-read the store inside the lock this setter already holds,
                    // which works because Monitor is reentrant. Setting centre then ring runs
                    // Initialize twice: first with the new centre and the old ring path, then with
                    // both new paths.
                    if (PowerCalibrationCenterBeamCSVFile != null && PowerCalibrationRingBeamCSVFile != null)
                        Dao.WeldingLinesRecipe.laserPowerCalibrationParam.Initialize(PowerCalibrationCenterBeamCSVFile, PowerCalibrationRingBeamCSVFile);
                }
            }
        }

        /// <summary>
        /// Mirror of the centre-beam property. Because both setters share the same reload, the two
        /// paths can be set in either order, and the last call initialises with both current
        /// values.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("System Parameter"),
        DisplayName("Power Calibration Ring Beam File"),
        Description("Power Calibration Ring Beam File"),
        Editor(typeof(FileNameEditor), typeof(UITypeEditor))]
        public string PowerCalibrationRingBeamCSVFile
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeStringValue("PowerCalibrationRingBeamCSVFile", "");
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("PowerCalibrationRingBeamCSVFile", value);
                    // Dao.WeldingLinesRecipe is reached through the Dao type, not through m_db.
                    // The reload therefore targets that shared recipe object no matter which Dao
                    // this instance wraps.
                    if (PowerCalibrationCenterBeamCSVFile != null && PowerCalibrationRingBeamCSVFile != null)
                        Dao.WeldingLinesRecipe.laserPowerCalibrationParam.Initialize(PowerCalibrationCenterBeamCSVFile, PowerCalibrationRingBeamCSVFile);
                }
            }
        }


        /// <summary>
        /// The name of the logged-on account, stored as text with an empty string as the fallback.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("System Parameter"),
        DisplayName("Log On User"),
        Description("Log On User")]
        public string LogOnUserAccount
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeStringValue("LogOnUserAccount", "");
                }
            }
            set
            {
                lock (this)
                {
                    // ToString on a string returns the same string. A null value throws
                    // NullReferenceException here, before anything is written.
                    m_db.SetSystemRecipeValueForID("LogOnUserAccount", value.ToString());
                }
            }
        }

        /// <summary>
        /// The fallback is true, so the door interlock reads as enabled until "False" is stored
        /// under this key.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("System Parameter"),
        DisplayName("Door InterLock Use"),
        Description("Door InterLock Use")]
        public bool DoorInterLockUse
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeBooleanValue("DoorInterLockUse", true);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("DoorInterLockUse", value.ToString());
                }
            }
        }


        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("System Recipe"),
        DisplayName("Machine Type"),
        Description("Machine Type")]
        public eMachineType MachineType
        {
            get
            {
                lock (this)
                {
                    // When no row exists, the machine type falls back to RnD. The laser type
                    // does the same.
                    return (eMachineType)m_db.GetSystemRecipeEnumValue("MachineType", typeof(eMachineType), eMachineType.RnD);
                }
            }
            set
            {
                lock (this)
                {
                    // Writes the plain member name, for example "CBW". The getter parses that same
                    // text back, so the stored value is tied to the identifier spelling.
                    string strValue = Enum.GetName(typeof(eMachineType), value);
                    m_db.SetSystemRecipeValueForID("MachineType", strValue);
                }
            }
        }

        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("System Recipe"),
        DisplayName("LaserType"),
        Description("LaserType")]
        public eLaserType LaserType
        {
            get
            {
                lock (this)
                {
                    return (eLaserType)m_db.GetSystemRecipeEnumValue("LaserType", typeof(eLaserType), eLaserType.RnD);
                }
            }
            set
            {
                lock (this)
                {
                    string strValue = Enum.GetName(typeof(eLaserType), value);
                    m_db.SetSystemRecipeValueForID("LaserType", strValue);
                }
            }
        }

        /// <summary>
        /// Board type stored by name. The getter's fallback is RTC6, as noted on the enum.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("System Recipe"),
        DisplayName("RTC Board Type"),
        Description("RTC Board Type")]
        public eRTCBoardType RTCBoardType
        {
            get
            {
                lock (this)
                {
                    return (eRTCBoardType)m_db.GetSystemRecipeEnumValue("RTCBoardType", typeof(eRTCBoardType), eRTCBoardType.RTC6);
                }
            }
            set
            {
                lock (this)
                {
                    string strValue = Enum.GetName(typeof(eRTCBoardType), value);
                    m_db.SetSystemRecipeValueForID("RTCBoardType", strValue);
                }
            }
        }

        /// <summary>
        /// Display language stored by name with Korean as the fallback. The setter only writes to
        /// the store; nothing in this property switches the running UI.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("System Recipe"),
        DisplayName("Language Type"),
        Description("Language Type")]
        public ElteTo.Common.UtilUnit.eLanguage LanguageType
        {
            get
            {
                lock (this)
                {
                    return (ElteTo.Common.UtilUnit.eLanguage)m_db.GetSystemRecipeEnumValue("LanguageType", typeof(ElteTo.Common.UtilUnit.eLanguage), ElteTo.Common.UtilUnit.eLanguage.Korean);
                }
            }
            set
            {
                lock (this)
                {
                    string strValue = Enum.GetName(typeof(ElteTo.Common.UtilUnit.eLanguage), value);
                    m_db.SetSystemRecipeValueForID("LanguageType", strValue);
                }
            }
        }

        /// <summary>
        /// Power-meter transport stored by member name, either "USB" or "IP".
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("System Recipe"),
        DisplayName("Power Meter Comm Type"),
        Description("Power Meter Comm Type")]
        public ePowerMeterCommType PowerMeterCommType
        {
            get
            {
                lock (this)
                {
                    return (ePowerMeterCommType)m_db.GetSystemRecipeEnumValue("PowerMeterCommType", typeof(ePowerMeterCommType), ePowerMeterCommType.IP);
                }
            }
            set
            {
                lock (this)
                {
                    string strValue = Enum.GetName(typeof(ePowerMeterCommType), value);
                    m_db.SetSystemRecipeValueForID("PowerMeterCommType", strValue);
                }
            }
        }
        /// <summary>
        /// Lab-equipment axis positions as doubles with 0 as the fallback. The double goes straight
        /// to the typed Dao overload, so its text form is decided there.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("01.CBW 랩설비"),
        DisplayName("레이저 위치 #1"),
        Description("레이저 위치 #1 CBW 모델 초점 위치")]
        public double LaserPos1
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeDoubleValue("LaserPos1", 0);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LaserPos1", value);
                }
            }
        }

        /// <summary>
        /// Second position, described as the focus for the other lab model. It is stored separately
        /// from LaserPos1 under its own key.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("01.CBW 랩설비"),
        DisplayName("레이저 위치 #2"),
        Description("레이저 위치 #2 CFW 모델 초점 위치")]
        public double LaserPos2
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeDoubleValue("LaserPos2", 0);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LaserPos2", value);
                }
            }
        }

        /// <summary>
        /// Third position in the same group with the same 0 fallback, so a stored 0 cannot be told
        /// apart from an unset row by value alone.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("01.CBW 랩설비"),
        DisplayName("대기 위치"),
        Description("대기 위치")]
        public double WaitingPos
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeDoubleValue("WaitingPos", 0);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("WaitingPos", value);
                }
            }
        }

        /// <summary>
        /// Lab model stored by name, with CBW as the fallback member.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("01.CBW 랩설비"),
        DisplayName("모델 선택"),
        Description("모델 선택 - CBW, CFW")]
        public eCbwLabModel LabModel
        {
            get
            {
                lock (this)
                {
                    return (eCbwLabModel)m_db.GetSystemRecipeEnumValue("LabModel", typeof(eCbwLabModel), eCbwLabModel.CBW);
                }
            }
            set
            {
                lock (this)
                {
                    string strValue = Enum.GetName(typeof(eCbwLabModel), value);
                    m_db.SetSystemRecipeValueForID("LabModel", strValue);
                }
            }
        }

        /// <summary>
        /// A duration labelled in milliseconds, kept as an int. The setter stores any int,
        /// including negatives, exactly as passed.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("01.CBW 랩설비"),
        DisplayName("출사 전 질소 시간(msec)"),
        Description("출사 전 질소 시간(msec)")]
        public int N2OnBeforeLaser
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeIntValue("N2OnBeforeLaser", 0);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("N2OnBeforeLaser", value);
                }
            }
        }

        /// <summary>
        /// Companion timing after the laser, with the same int storage and 0 fallback as
        /// N2OnBeforeLaser.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("01.CBW 랩설비"),
        DisplayName("출사 후 질소 시간(msec)"),
        Description("출사 후 질소 시간(msec)")]
        public int N2OffAfterLaser
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeIntValue("N2OffAfterLaser", 0);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("N2OffAfterLaser", value);
                }
            }
        }

        /// <summary>
        /// This sits under the "02." mode-settings category, while UseN2Valve below uses "01.". The
        /// numeric prefixes keep the lab categories together and in order when the grid sorts
        /// categories by name.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("02.CBW 랩설비 모드 설정"),
        DisplayName("스테이지 인터락 사용"),
        Description("스테이지 인터락 사용")]
        public bool UseStageInterLock
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeBooleanValue("UseStageInterLock", true);
                }

            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("UseStageInterLock", value);
                }
            }
        }

        /// <summary>
        /// Fallback true. The bool is passed to a typed overload rather than through ToString,
        /// unlike DoorInterLockUse, so the Dao decides the stored text.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("01.CBW 랩설비"),
        DisplayName("질소 사용 여부"),
        Description("질소 사용 여부")]
        public bool UseN2Valve
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeBooleanValue("UseN2Valve", true);
                }

            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("UseN2Valve", value);
                }
            }
        }

        /// <summary>
        /// Clamp interlock flag, with true as the fallback and the same typed-overload write as
        /// UseN2Valve.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("02.CBW 랩설비 모드 설정"),
        DisplayName("클램프 인터락 사용"),
        Description("클램프 인터락 사용")]
        public bool UseClampInterLock
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeBooleanValue("UseClampInterLock", true);
                }

            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("UseClampInterLock", value);
                }
            }
        }

        /// <summary>
        /// Dust-collector interlock flag, also true by fallback, so all three interlocks in this
        /// group start enabled.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("02.CBW 랩설비 모드 설정"),
        DisplayName("집진기 인터락 사용"),
        Description("집진기 인터락 사용")]
        public bool UseDustCollectorInterLock
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeBooleanValue("UseDustCollectorInterLock", true);
                }

            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("UseDustCollectorInterLock", value);
                }
            }
        }


        /// <summary>
        /// Scan field size as a SizeF with a 10 by 10 fallback. The setter widens Width and Height
        /// to double and passes them to ConvertStringStreamFromList, so the stored form is a
        /// two-element list, not the "x,y" text used for ScannerCameraOffsetPos.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Scout"),
        DisplayName("Scan Field Size"),
        Description("Scan Field Size"),
        TypeConverter(typeof(SizeFConverter))]
        public SizeF ScoutField
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeSizeFValue("ScoutField", new SizeF(10.0f, 10.0f));
                }
            }
            set
            {
                lock (this)
                {
                    // The list order is width first, then height. For example, 12.5 by 8 becomes
                    // the list {12.5, 8} before conversion to text.
                    string strValue = ElteTo.Common.UtilUnit.ConvertStringStreamFromList(new List<double>() { value.Width, value.Height });
                    m_db.SetSystemRecipeValueForID("ScoutField", strValue);
                }
            }
        }


        /// <summary>
        /// Uses a separate key from ScoutField with the same list encoding. Both fall back to 10 by
        /// 10, so until one is written the nominal and the measured size are equal.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Scout"),
        DisplayName("Scan Field Size(Real)"),
        Description("Scan Field Size"),
        TypeConverter(typeof(SizeFConverter))]
        public SizeF ScoutFieldCal
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeSizeFValue("ScoutFieldCal", new SizeF(10.0f, 10.0f));
                }
            }
            set
            {
                lock (this)
                {
                    string strValue = ElteTo.Common.UtilUnit.ConvertStringStreamFromList(new List<double>() { value.Width, value.Height });
                    m_db.SetSystemRecipeValueForID("ScoutFieldCal", strValue);
                }
            }
        }


        /// <summary>
        /// Camera angle as a double with 0 as the fallback. This code does not fix its unit.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Camera"),
        DisplayName("Scanner Camera Angle"),
        Description("Scanner Camera Angle")]
        public double ScannerCameraAngle
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeDoubleValue("ScannerCameraAngle", 0.0);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("ScannerCameraAngle", value);
                }
            }
        }
        /// <summary>
        /// Both flip flags fall back to false. The key matches the property name letter for letter,
        /// so respelling either string would read a different row.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Camera"),
        DisplayName("Scanner Camera XFlip"),
        Description("Scanner Camera XFlip")]
        public bool ScannerCamerXFlip
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeBooleanValue("ScannerCamerXFlip", false);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("ScannerCamerXFlip", value);
                }
            }
        }

        /// <summary>
        /// Vertical counterpart of ScannerCamerXFlip, stored under its own key with the same false
        /// fallback.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Camera"),
        DisplayName("Scanner Camera YFlip"),
        Description("Scanner Camera YFlip")]
        public bool ScannerCamerYFlip
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeBooleanValue("ScannerCamerYFlip", false);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("ScannerCamerYFlip", value);
                }
            }
        }


        /// <summary>
        /// The scanner camera and the APA camera each have a pixel size and a lens magnification
        /// with the same fallbacks, 4.8 and 0.522. The keys are separate, so changing one camera
        /// leaves the other untouched.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Camera"),
        DisplayName("ScannerCameraPixelSize"),
        Description("ScannerCameraPixelSize")]
        public double ScannerCameraPixelSize
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeDoubleValue("ScannerCameraPixelSize", 4.8);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("ScannerCameraPixelSize", value);
                }
            }
        }

        /// <summary>
        /// Scanner lens magnification as a double, with 0.522 as the fallback.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Camera"),
        DisplayName("ScannerCameraLensMagnification"),
        Description("ScannerCameraLensMagnification")]
        public double ScannerCameraLensMagnification
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeDoubleValue("ScannerCameraLensMagnification", 0.522);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("ScannerCameraLensMagnification", value);
                }
            }
        }


        /// <summary>
        /// APA camera pixel size. It has the same 4.8 fallback as the scanner camera but is stored
        /// independently.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Camera"),
        DisplayName("APACameraPixelSize"),
        Description("APACameraPixelSize")]
        public double APACameraPixelSize
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeDoubleValue("APACameraPixelSize", 4.8);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("APACameraPixelSize", value);
                }
            }
        }

        /// <summary>
        /// APA lens magnification. The 0.522 fallback is shared in value only; the key is its own.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Camera"),
        DisplayName("APACameraLensMagnification"),
        Description("APACameraLensMagnification")]
        public double APACameraLensMagnification
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeDoubleValue("APACameraLensMagnification", 0.522);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("APACameraLensMagnification", value);
                }
            }
        }



        /// <summary>
        /// Labelled in milliseconds, with a fallback of 5000.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Scout"),
        DisplayName("Exposure Time(ms)"),
        Description("Exposure Time(ms) during Scout")]
        public int ExposureTime
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeIntValue("ExposureTime", 5000);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("ExposureTime", value);
                }
            }
        }




        /// <summary>
        /// Browsable(false) hides this and the other canvas settings from the grid, so only code
        /// changes them. Colours are read through a dedicated colour reader with black as the
        /// fallback.
        /// </summary>
        [Browsable(false),
        ReadOnly(false),
        CategoryAttribute("Canvas"),
        DisplayName("Canvas 배경 색상"),
        Description("Canvas 배경 색상")]
        public Color CanvasBackgroundColor
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeColorValue("CanvasBackgroundColor", Color.Black);
                }
            }
            set
            {
                // Packs the colour as decimal "A,R,G,B"; Color.Black gives "255,0,0,0". This
                // setter, like the other two colour setters, writes without taking the lock that
                // its getter takes.
                string strColor = value.A.ToString() + "," + value.R.ToString() + "," + value.G.ToString() + "," + value.B.ToString();
                m_db.SetSystemRecipeValueForID("CanvasBackgroundColor", strColor);
            }
        }

        [Browsable(false),
        ReadOnly(false),
        CategoryAttribute("Canvas"),
        DisplayName("Canvas 필드 색상"),
        Description("Canvas 필드 색상")]
        public Color CanvasFieldColor
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeColorValue("CanvasFieldColor", Color.Black);
                }
            }
            set
            {
                // Same "A,R,G,B" packing as the background colour, under the field-colour key.
                string strColor = value.A.ToString() + "," + value.R.ToString() + "," + value.G.ToString() + "," + value.B.ToString();
                m_db.SetSystemRecipeValueForID("CanvasFieldColor", strColor);
            }
        }

        [Browsable(false),
        ReadOnly(false),
        CategoryAttribute("Canvas"),
        DisplayName("Canvas 격자 색상"),
        Description("Canvas 격자 색상")]
        public Color CanvasGridColor
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeColorValue("CanvasGridColor", Color.Black);
                }
            }
            set
            {
                // Same packing again, under the grid-colour key. All three colour fallbacks are
                // black.
                string strColor = value.A.ToString() + "," + value.R.ToString() + "," + value.G.ToString() + "," + value.B.ToString();
                m_db.SetSystemRecipeValueForID("CanvasGridColor", strColor);
            }
        }

        /// <summary>
        /// Canvas colour switch stored as "True"/"False", with true as the fallback.
        /// </summary>
        [Browsable(false),
        ReadOnly(false),
        CategoryAttribute("Canvas"),
        DisplayName("Canvas 색상 변경 유무"),
        Description("Canvas 색상 변경 유무")]
        public bool EnableCanvasColor
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeBooleanValue("EnableCanvasColor", true);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("EnableCanvasColor", value.ToString());
                }
            }
        }

        /// <summary>
        /// Grid visibility flag, true by fallback, stored the same way as EnableCanvasColor.
        /// </summary>
        [Browsable(false),
        ReadOnly(false),
        CategoryAttribute("Canvas"),
        DisplayName("Canvas 격자 유무"),
        Description("Canvas 격자 유무")]
        public bool EnableCanvasGrid
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeBooleanValue("EnableCanvasGrid", true);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("EnableCanvasGrid", value.ToString());
                }
            }
        }

        /// <summary>
        /// Stored through double.ToString() rather than the typed overload that LaserPos1 uses, so
        /// the text follows the default double format. The fallback is 10.
        /// </summary>
        [Browsable(false),
        ReadOnly(false),
        CategoryAttribute("Canvas"),
        DisplayName("Canvas Grid Space"),
        Description("Canvas Grid Space")]
        public double CanvasGridSpace
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeDoubleValue("CanvasGridSpace", 10);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("CanvasGridSpace", value.ToString());
                }
            }
        }


        /// <summary>
        /// The zoom bounds fall back to 10 and 0.1. Neither setter compares them, so a maximum
        /// below the minimum can be stored.
        /// </summary>
        [Browsable(false),
        ReadOnly(false),
        CategoryAttribute("Canvas"),
        DisplayName("Canvas Zoom Max"),
        Description("Canvas Zoom Max")]
        public double CanvasZoomMax
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeDoubleValue("CanvasZoomMax", 10);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("CanvasZoomMax", value.ToString());
                }
            }
        }

        /// <summary>
        /// Lower zoom bound, stored with double.ToString() and read with 0.1 as the fallback.
        /// </summary>
        [Browsable(false),
        ReadOnly(false),
        CategoryAttribute("Canvas"),
        DisplayName("Canvas Zoom Min"),
        Description("Canvas Zoom Min")]
        public double CanvasZoomMin
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeDoubleValue("CanvasZoomMin", 0.1);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("CanvasZoomMin", value.ToString());
                }
            }
        }


        /// <summary>
        /// Read through the double reader and narrowed to float, so digits beyond float precision
        /// are rounded off. It is written back with float.ToString().
        /// </summary>
        [Browsable(false),
        ReadOnly(false),
        CategoryAttribute("Canvas"),
        DisplayName("Canvas Background Size"),
        Description("Canvas Background Size")]
        public float CanvasBackgroundSize
        {
            get
            {
                lock (this)
                {
                    // 120 is the fallback passed to the double reader; the cast to float happens
                    // after it returns.
                    return (float)m_db.GetSystemRecipeDoubleValue("CanvasBackgroundSize", 120);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("CanvasBackgroundSize", value.ToString());
                }
            }
        }

        /// <summary>
        /// Path of the scout image, picked with a file dialog in the grid and stored verbatim. The
        /// fallback is an empty string.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Scout"),
        DisplayName("Scout Image File"),
        Description("Scout Image File"),
        Editor(typeof(FileNameEditor), typeof(UITypeEditor))]
        public string ScannerFieldImageFile
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeStringValue("ScannerFieldImageFile", "");
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("ScannerFieldImageFile", value);
                }
            }
        }

        /// <summary>
        /// Flag for showing the scout image on the canvas, true by fallback.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Scout"),
        DisplayName("Show Scout Image"),
        Description("Show Scout Image")]
        public bool EnableCanvasFieldImage
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeBooleanValue("EnableCanvasFieldImage", true);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("EnableCanvasFieldImage", value.ToString());
                }
            }
        }

        /// <summary>
        /// Ratio stored as double text, with 1.0 as the fallback.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Scout"),
        DisplayName("Canvas Image Resolition Ratio"),
        Description("Canvas Image Resolition Ratio")]
        public double CanvasImageResolutionRatio
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeDoubleValue("CanvasImageResolutionRatio", 1.0);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("CanvasImageResolutionRatio", value.ToString());
                }
            }
        }

        /// <summary>
        /// The four cylinder sets and the DO number are hidden, grid-read-only strings stored
        /// verbatim with an empty fallback. This class does not parse them, so their layout is set
        /// by whoever writes them.
        /// </summary>
        [Browsable(false),
        ReadOnly(true),
        CategoryAttribute("MuscleCylinder"),
        DisplayName("Muscle Cylinder Set#1"),
        Description("Muscle Cylinder Set#1")]
        public string MuscleCylinderSet1
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeStringValue("MuscleCylinderSet1", "");
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("MuscleCylinderSet1", value);
                }
            }
        }

        /// <summary>
        /// Second cylinder set, on its own key with the same verbatim string storage.
        /// </summary>
        [Browsable(false),
        ReadOnly(true),
        CategoryAttribute("MuscleCylinder"),
        DisplayName("Muscle Cylinder Set#2"),
        Description("Muscle Cylinder Set#2")]
        public string MuscleCylinderSet2
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeStringValue("MuscleCylinderSet2", "");
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("MuscleCylinderSet2", value);
                }
            }
        }

        /// <summary>
        /// Third cylinder set, handled the same as the others.
        /// </summary>
        [Browsable(false),
        ReadOnly(true),
        CategoryAttribute("MuscleCylinder"),
        DisplayName("Muscle Cylinder Set#3"),
        Description("Muscle Cylinder Set#3")]
        public string MuscleCylinderSet3
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeStringValue("MuscleCylinderSet3", "");
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("MuscleCylinderSet3", value);
                }
            }
        }

        /// <summary>
        /// Fourth cylinder set, handled the same as the others.
        /// </summary>
        [Browsable(false),
        ReadOnly(true),
        CategoryAttribute("MuscleCylinder"),
        DisplayName("Muscle Cylinder Set#4"),
        Description("Muscle Cylinder Set#4")]
        public string MuscleCylinderSet4
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeStringValue("MuscleCylinderSet4", "");
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("MuscleCylinderSet4", value);
                }
            }
        }

        /// <summary>
        /// DO number kept as a string, not an int, so it is stored and returned as text.
        /// </summary>
        [Browsable(false),
        ReadOnly(true),
        CategoryAttribute("MuscleCylinder"),
        DisplayName("Muscle Cylinder DO No"),
        Description("Muscle Cylinder DO No")]
        public string MuscleCylinderDONo
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeStringValue("MuscleCylinderDONo", "");
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("MuscleCylinderDONo", value);
                }
            }
        }


        /// <summary>
        /// The PLC flags read and write without lock(this). Unlike most properties here, they are
        /// not ordered against other accessors of this instance.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("PLC"),
        DisplayName("PLC Interlock Use"),
        Description("PLC와 Live Bit 통신연결 인터락 적용")]
        public bool PlcInterlockUse
        {
            get
            {
                // A thread holding this instance's lock inside another setter does not block this
                // read.
                return m_db.GetSystemRecipeBooleanValue("PlcInterlockUse", true);
            }
            set
            {
                m_db.SetSystemRecipeValueForID("PlcInterlockUse", value.ToString());
            }
        }

        /// <summary>
        /// Fallback false, so the all-jigs mode is off until "True" is stored.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("PLC"),
        DisplayName("Shot Them All"),
        Description("PLC Command에 상관없이 모든 지그에 용접 시퀀스 수행")]
        public bool PlcShotThemAll
        {
            get
            {
                return m_db.GetSystemRecipeBooleanValue("PlcShotThemAll", false);
            }
            set
            {
                m_db.SetSystemRecipeValueForID("PlcShotThemAll", value.ToString());
            }
        }


        /// <summary>
        /// The description gives one meaning per machine type, but this property does not consult
        /// MachineType. It only stores the flag, with true as the fallback.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("PLC"),
        DisplayName("Position Compensation Use"),
        Description("CCW : PLC에서 좌표 Offset을 전달 받아서 용접 좌표에 반영, ABW : Jig 별 Page 설정")]
        public bool PlcPositionCompensationUse
        {
            get
            {
                return m_db.GetSystemRecipeBooleanValue("PlcPositionCompensationUse", true);
            }
            set
            {
                m_db.SetSystemRecipeValueForID("PlcPositionCompensationUse", value.ToString());
            }
        }



        /// <summary>
        /// The counters are uint and read-only in the grid. The midnight reset named in the
        /// description is not done by this property; the setter only stores what it is given.
        /// </summary>
        [Browsable(true),
        ReadOnly(true),
        CategoryAttribute("Product"),
        DisplayName("Today Product Count"),
        Description("Product count of today reset at 12 A.M.")]
        public uint TodayProductCount
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeUintValue("TodayProductCount", 0);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("TodayProductCount", value.ToString());
                }
            }
        }

        /// <summary>
        /// Total counter with the same uint text storage and 0 fallback as TodayProductCount.
        /// </summary>
        [Browsable(true),
        ReadOnly(true),
        CategoryAttribute("Product"),
        DisplayName("Total Product Count"),
        Description("Product count of today reset Only by reset button")]
        public uint TotalProductCount
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeUintValue("TotalProductCount", 0);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("TotalProductCount", value.ToString());
                }
            }
        }

        /// <summary>
        /// DateTime.MinValue is passed as the fallback. The value is read back through a dedicated
        /// date-time reader.
        /// </summary>
        [Browsable(true),
        ReadOnly(true),
        CategoryAttribute("Product"),
        DisplayName("Product Last Time"),
        Description("Time when last Product produced")]
        public DateTime LastProductTime
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeDateTimeValue("LastProductTime", DateTime.MinValue);
                }
            }
            set
            {
                lock (this)
                {
                    // Only the year through the second is kept, so milliseconds and DateTimeKind
                    // are dropped. A time of 10:15:30.750 therefore comes back as 10:15:30.
                    string strTime = ElteTo.Common.UtilUnit.ConvertStringStreamFromDateTimeList(new List<int>() { value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second });

                    m_db.SetSystemRecipeValueForID("LastProductTime", strTime);
                }
            }
        }


        /// <summary>
        /// One enable flag per laser, four in all, each falling back to false and stored as
        /// "True"/"False".
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Laser"),
        DisplayName("Laser Use"),
        Description("Laser 사용유무")]
        public bool LaserUse
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeBooleanValue("LaserUse", false);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LaserUse", value.ToString());
                }
            }
        }

        /// <summary>
        /// Second laser flag, independent of LaserUse.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Laser"),
        DisplayName("Laser2 Use"),
        Description("Laser2 사용유무")]
        public bool Laser2Use
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeBooleanValue("Laser2Use", false);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("Laser2Use", value.ToString());
                }
            }
        }

        /// <summary>
        /// Third laser flag, stored under its own key.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Laser"),  
        DisplayName("Laser3 Use"),
        Description("Laser3 사용유무")]
        public bool Laser3Use
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeBooleanValue("Laser3Use", false);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("Laser3Use", value.ToString());
                }
            }
        }        

        /// <summary>
        /// Fourth laser flag, stored under its own key.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Laser"),
        DisplayName("Laser4 Use"),
        Description("Laser4 사용유무")]
        public bool Laser4Use
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeBooleanValue("Laser4Use", false);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("Laser4Use", value.ToString());
                }
            }
        }      

        /// <summary>
        /// Program numbers per operating mode, with fallbacks 0, 1, 9 and 2. The setters pass the
        /// int to the typed overload and take no lock.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Laser"),
        DisplayName("AutoRun Laser Program No"),
        Description("AutoRun Laser Program No")]
        public int AutoRunLaserProgramNo
        {
            get
            {
                // The getter is unlocked as well, so this read can overlap a locked write to
                // another property.
                return m_db.GetSystemRecipeIntValue("AutoRunLaserProgramNo", 0);
            }
            set
            {
                m_db.SetSystemRecipeValueForID("AutoRunLaserProgramNo", value);
            }
        }

        /// <summary>
        /// Dry-run program number, with 1 as the fallback.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Laser"),
        DisplayName("DryRun Laser Program No"),
        Description("DryRun Laser Program No")]
        public int DryRunLaserProgramNo
        {
            get
            {
                return m_db.GetSystemRecipeIntValue("DryRunLaserProgramNo", 1);
            }
            set
            {
                m_db.SetSystemRecipeValueForID("DryRunLaserProgramNo", value);
            }
        }


        /// <summary>
        /// Program number for the sync IO reset, with 9 as the fallback.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Laser"),
        DisplayName("Sync IO Reset Laser Program No"),
        Description("Sync IO Reset Laser Program No")]
        public int SyncIoResetLaserProgramNo
        {
            get
            {
                return m_db.GetSystemRecipeIntValue("SyncIoResetLaserProgramNo", 9);
            }
            set
            {
                m_db.SetSystemRecipeValueForID("SyncIoResetLaserProgramNo", value);
            }
        }

        /// <summary>
        /// Program number for power measurement, with 2 as the fallback.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Laser"),
        DisplayName("Power Measure Laser Program No"),
        Description("Power Measure Laser Program No")]
        public int PowerMeasureLaserProgramNo
        {
            get
            {
                return m_db.GetSystemRecipeIntValue("PowerMeasureLaserProgramNo", 2);
            }
            set
            {
                m_db.SetSystemRecipeValueForID("PowerMeasureLaserProgramNo", value);
            }
        }




        /// <summary>
        /// Switch for external power control, false by fallback. The per-laser set powers and
        /// ratios below are described as applying in this mode, but they are stored regardless of
        /// it.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Laser"),
        DisplayName("External Control Mode"),
        Description("Control laser power or modulation by external control")]
        public bool ExternalControlMode
        {
            get
            {
                return m_db.GetSystemRecipeBooleanValue("ExternalControlMode", false);
            }
            set
            {
                m_db.SetSystemRecipeValueForID("ExternalControlMode", value);
            }
        }

        /// <summary>
        /// Watts per laser, with 1000 as the fallback. The [0~2000W] range appears only in the
        /// description; the setter stores any int.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Laser"),
        DisplayName("Laser Set Power #1"),
        Description("Laser Set Power #1(Watt) when using external control mode. [0~2000W]")]
        public int LaserSetPower1
        {
            get
            {
                return m_db.GetSystemRecipeIntValue("LaserSetPower1", 1000);
            }
            set
            {
                m_db.SetSystemRecipeValueForID("LaserSetPower1", value);
            }
        }

        /// <summary>
        /// Second laser's set power, stored independently with the same fallback.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Laser"),
        DisplayName("Laser Set Power #2"),
        Description("Laser Set Power #2(Watt) when using external control mode. [0~2000W]")]
        public int LaserSetPower2
        {
            get
            {
                return m_db.GetSystemRecipeIntValue("LaserSetPower2", 1000);
            }
            set
            {
                m_db.SetSystemRecipeValueForID("LaserSetPower2", value);
            }
        }

        /// <summary>
        /// Third laser's set power, with the same fallback of 1000.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Laser"),
        DisplayName("Laser Set Power #3"),
        Description("Laser Set Power #3(Watt) when using external control mode. [0~2000W]")]
        public int LaserSetPower3
        {
            get
            {
                return m_db.GetSystemRecipeIntValue("LaserSetPower3", 1000);
            }
            set
            {
                m_db.SetSystemRecipeValueForID("LaserSetPower3", value);
            }
        }

        /// <summary>
        /// Fourth laser's set power, with the same fallback of 1000.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Laser"),
        DisplayName("Laser Set Power #4"),
        Description("Laser Set Power #4(Watt) when using external control mode. [0~2000W]")]
        public int LaserSetPower4
        {
            get
            {
                return m_db.GetSystemRecipeIntValue("LaserSetPower4", 1000);
            }
            set
            {
                m_db.SetSystemRecipeValueForID("LaserSetPower4", value);
            }
        }


        /// <summary>
        /// A percentage, so the fallback 100 means unscaled. The 80 to 120 range and the 0.1% step
        /// are not applied here; a value like 100.37 is stored as passed.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Laser"),
        DisplayName("Power Adjustment Ratio #1"),
        Description("Power Adjustment Ratio #1 when using external control mode. [80.0~120.0%]. resolution = 0.1%")]
        public double PowerAdjustmentRatio1
        {
            get
            {
                return m_db.GetSystemRecipeDoubleValue("PowerAdjustmentRatio1", 100);
            }
            set
            {
                m_db.SetSystemRecipeValueForID("PowerAdjustmentRatio1", value);
            }
        }

        /// <summary>
        /// Second ratio, on its own key with a fallback of 100.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Laser"),
        DisplayName("Power Adjustment Ratio #2"),
        Description("Power Adjustment Ratio #2 when using external control mode. [80.0~120.0%]. resolution = 0.1%")]
        public double PowerAdjustmentRatio2
        {
            get
            {
                return m_db.GetSystemRecipeDoubleValue("PowerAdjustmentRatio2", 100);
            }
            set
            {
                m_db.SetSystemRecipeValueForID("PowerAdjustmentRatio2", value);
            }
        }

        /// <summary>
        /// Third ratio, on its own key with a fallback of 100.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Laser"),
        DisplayName("Power Adjustment Ratio #3"),
        Description("Power Adjustment Ratio #3 when using external control mode. [80.0~120.0%]. resolution = 0.1%")]
        public double PowerAdjustmentRatio3
        {
            get
            {
                return m_db.GetSystemRecipeDoubleValue("PowerAdjustmentRatio3", 100);
            }
            set
            {
                m_db.SetSystemRecipeValueForID("PowerAdjustmentRatio3", value);
            }
        }

        /// <summary>
        /// Fourth ratio, on its own key with a fallback of 100.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Laser"),
        DisplayName("Power Adjustment Ratio #4"),
        Description("Power Adjustment Ratio #4 when using external control mode. [80.0~120.0%]. resolution = 0.1%")]
        public double PowerAdjustmentRatio4
        {
            get
            {
                return m_db.GetSystemRecipeDoubleValue("PowerAdjustmentRatio4", 100);
            }
            set
            {
                m_db.SetSystemRecipeValueForID("PowerAdjustmentRatio4", value);
            }
        }

        /// <summary>
        /// Four numbered LWM sets each have their own enable flag, program number, OK and NG
        /// counters, limit flag, current NG counter and source and destination folders. The NG
        /// count limit, the connection alarm flag, the upload folder and the delete period exist
        /// only once, under the first set's category.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("LWM"),
        DisplayName("LWM Use"),
        Description("LWM 사용유무")]
        public bool LWMUse
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeBooleanValue("LWMUse", false);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LWMUse", value.ToString());
                }
            }
        }

        /// <summary>
        /// Second set's enable flag, false by fallback.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("LWM2"),
        DisplayName("LWM2 Use"),
        Description("LWM2 사용유무")]
        public bool LWM2Use
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeBooleanValue("LWM2Use", false);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LWM2Use", value.ToString());
                }
            }
        }

        /// <summary>
        /// Third set's enable flag, false by fallback.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("LWM3"),
        DisplayName("LWM3 Use"),
        Description("LWM3 사용유무")]
        public bool LWM3Use
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeBooleanValue("LWM3Use", false);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LWM3Use", value.ToString());
                }
            }
        }

        /// <summary>
        /// Fourth set's enable flag, false by fallback.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("LWM4"),
        DisplayName("LWM4 Use"),
        Description("LWM4 사용유무")]
        public bool LWM4Use
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeBooleanValue("LWM4Use", false);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LWM4Use", value.ToString());
                }
            }
        }



        /// <summary>
        /// Fallback 3. The setter writes int.ToString() for any int, so the 0~31 range in the
        /// description is not enforced by this property.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("LWM"),
        DisplayName("LWM Program No"),
        Description("LWM Program No (0~31)")]
        public int LWMProgramNo
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeIntValue("LWMProgramNo", 3);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LWMProgramNo", value.ToString());
                }
            }
        }

        /// <summary>
        /// Second set's program number, with the same fallback and storage as LWMProgramNo.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("LWM2"),
        DisplayName("LWM2 Program No"),
        Description("LWM2 Program No (0~31)")]
        public int LWM2ProgramNo
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeIntValue("LWM2ProgramNo", 3);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LWM2ProgramNo", value.ToString());
                }
            }
        }

        /// <summary>
        /// Third set's program number, with the same fallback and storage.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("LWM3"),
        DisplayName("LWM3 Program No"),
        Description("LWM3 Program No (0~31)")]
        public int LWM3ProgramNo
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeIntValue("LWM3ProgramNo", 3);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LWM3ProgramNo", value.ToString());
                }
            }
        }

        /// <summary>
        /// Fourth set's program number, with the same fallback and storage.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("LWM4"),
        DisplayName("LWM4 Program No"),
        Description("LWM4 Program No (0~31)")]
        public int LWM4ProgramNo
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeIntValue("LWM4ProgramNo", 3);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LWM4ProgramNo", value.ToString());
                }
            }
        }

        /// <summary>
        /// Cumulative OK count, hidden from the grid and stored as uint text. The OK and NG counts
        /// use different keys, so resetting one leaves the other.
        /// </summary>
        [Browsable(false),
        ReadOnly(true),
        CategoryAttribute("LWM"),
        DisplayName("LWM Inspection OK Product Count"),
        Description("LWM Inspection OK Product Count")]
        public uint LWM_Count_OK
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeUintValue("LWM_Count_OK", 0);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LWM_Count_OK", value.ToString());
                }
            }
        }

        /// <summary>
        /// Second set's OK count, on its own key.
        /// </summary>
        [Browsable(false),
        ReadOnly(true),
        CategoryAttribute("LWM2"),
        DisplayName("LWM2 Inspection OK Product Count"),
        Description("LWM2 Inspection OK Product Count")]
        public uint LWM2_Count_OK
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeUintValue("LWM2_Count_OK", 0);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LWM2_Count_OK", value.ToString());
                }
            }
        }
        
        /// <summary>
        /// Third set's OK count, on its own key.
        /// </summary>
        [Browsable(false),
        ReadOnly(true),
        CategoryAttribute("LWM3"),
        DisplayName("LWM3 Inspection OK Product Count"),
        Description("LWM3 Inspection OK Product Count")]
        public uint LWM3_Count_OK
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeUintValue("LWM3_Count_OK", 0);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LWM3_Count_OK", value.ToString());
                }
            }
        }

        /// <summary>
        /// Fourth set's OK count, on its own key.
        /// </summary>
        [Browsable(false),
        ReadOnly(true),
        CategoryAttribute("LWM4"),
        DisplayName("LWM4 Inspection OK Product Count"),
        Description("LWM4 Inspection OK Product Count")]
        public uint LWM4_Count_OK
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeUintValue("LWM4_Count_OK", 0);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LWM4_Count_OK", value.ToString());
                }
            }
        }
        
        /// <summary>
        /// Cumulative NG count. It is separate from LWM_Current_NG_Count, which uses a different
        /// key and can be reset on its own.
        /// </summary>
        [Browsable(false),
        ReadOnly(true),
        CategoryAttribute("LWM"),
        DisplayName("LWM Inspection NG Product Count"),
        Description("LWM Inspection NG Product Count")]
        public uint LWM_Count_NG
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeUintValue("LWM_Count_NG", 0);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LWM_Count_NG", value.ToString());
                }
            }
        }

        /// <summary>
        /// Second set's NG count, on its own key.
        /// </summary>
        [Browsable(false),
        ReadOnly(true),
        CategoryAttribute("LWM2"),
        DisplayName("LWM2 Inspection NG Product Count"),
        Description("LWM2 Inspection NG Product Count")]
        public uint LWM2_Count_NG
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeUintValue("LWM2_Count_NG", 0);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LWM2_Count_NG", value.ToString());
                }
            }
        }

        /// <summary>
        /// Third set's NG count, on its own key.
        /// </summary>
        [Browsable(false),
        ReadOnly(true),
        CategoryAttribute("LWM3"),
        DisplayName("LWM3 Inspection NG Product Count"),
        Description("LWM3 Inspection NG Product Count")]
        public uint LWM3_Count_NG
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeUintValue("LWM3_Count_NG", 0);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LWM3_Count_NG", value.ToString());
                }
            }
        }

        /// <summary>
        /// Fourth set's NG count, on its own key.
        /// </summary>
        [Browsable(false),
        ReadOnly(true),
        CategoryAttribute("LWM4"),
        DisplayName("LWM4 Inspection NG Product Count"),
        Description("LWM4 Inspection NG Product Count")]
        public uint LWM4_Count_NG
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeUintValue("LWM4_Count_NG", 0);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LWM4_Count_NG", value.ToString());
                }
            }
        }

        /// <summary>
        /// Limit flag for the first set, true by fallback. There are four such flags but only one
        /// LWM_NG_Count_Limit value.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("LWM"),
        DisplayName("LWM NG Count Limit use"),
        Description("LWM NG Count Limit use")]
        public bool LWM_NG_Count_Limit_Use
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeBooleanValue("LWM_NG_Count_Limit_Use", true);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LWM_NG_Count_Limit_Use", value.ToString());
                }
            }
        }

        /// <summary>
        /// Second set's limit flag, true by fallback.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("LWM2"),
        DisplayName("LWM2 NG Count Limit use"),
        Description("LWM2 NG Count Limit use")]
        public bool LWM2_NG_Count_Limit_Use
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeBooleanValue("LWM2_NG_Count_Limit_Use", true);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LWM2_NG_Count_Limit_Use", value.ToString());
                }
            }
        }

        /// <summary>
        /// Third set's limit flag, true by fallback.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("LWM3"),
        DisplayName("LWM3 NG Count Limit use"),
        Description("LWM3 NG Count Limit use")]
        public bool LWM3_NG_Count_Limit_Use
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeBooleanValue("LWM3_NG_Count_Limit_Use", true);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LWM3_NG_Count_Limit_Use", value.ToString());
                }
            }
        }

        /// <summary>
        /// Fourth set's limit flag, true by fallback.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("LWM4"),
        DisplayName("LWM4 NG Count Limit use"),
        Description("LWM4 NG Count Limit use")]
        public bool LWM4_NG_Count_Limit_Use
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeBooleanValue("LWM4_NG_Count_Limit_Use", true);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LWM4_NG_Count_Limit_Use", value.ToString());
                }
            }
        }

        /// <summary>
        /// Running NG count kept apart from LWM_Count_NG. Setting it to 0 leaves the cumulative NG
        /// figure untouched.
        /// </summary>
        [Browsable(false),
        ReadOnly(true),
        CategoryAttribute("LWM"),
        DisplayName("LWM Current NG Product Count"),
        Description("LWM Current NG Product Count")]
        public uint LWM_Current_NG_Count
        {
            get
            {
                lock (this)
                {                   
                        return m_db.GetSystemRecipeUintValue("LWM_Current_NG_Count", 0);                    
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LWM_Current_NG_Count", value.ToString());
                }
            }
        }

        /// <summary>
        /// Second set's running NG count.
        /// </summary>
        [Browsable(false),
        ReadOnly(true),
        CategoryAttribute("LWM2"),
        DisplayName("LWM2 Current NG Product Count"),
        Description("LWM2 Current NG Product Count")]
        public uint LWM2_Current_NG_Count
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeUintValue("LWM2_Current_NG_Count", 0);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LWM2_Current_NG_Count", value.ToString());
                }
            }
        }
        
        /// <summary>
        /// Third set's running NG count.
        /// </summary>
        [Browsable(false),
        ReadOnly(true),
        CategoryAttribute("LWM3"),
        DisplayName("LWM3 Current NG Product Count"),
        Description("LWM3 Current NG Product Count")]
        public uint LWM3_Current_NG_Count
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeUintValue("LWM3_Current_NG_Count", 0);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LWM3_Current_NG_Count", value.ToString());
                }
            }
        }

        /// <summary>
        /// Fourth set's running NG count.
        /// </summary>
        [Browsable(false),
        ReadOnly(true),
        CategoryAttribute("LWM4"),
        DisplayName("LWM4 Current NG Product Count"),
        Description("LWM4 Current NG Product Count")]
        public uint LWM4_Current_NG_Count
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeUintValue("LWM4_Current_NG_Count", 0);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LWM4_Current_NG_Count", value.ToString());
                }
            }
        }

        /// <summary>
        /// Alarm flag read and written without a lock, with true as the fallback.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("LWM"),
        DisplayName("LWM Connection Alarm Use"),
        Description("LWM Connection Alarm 사용 유무")]
        public bool LWM_Connect_Alarm_Use
        {
            get
            {
                return m_db.GetSystemRecipeBooleanValue("LWM_Connect_Alarm_Use", true);
            }
            set
            {
                m_db.SetSystemRecipeValueForID("LWM_Connect_Alarm_Use", value.ToString());
            }
        }

        /// <summary>
        /// Single limit value with 100 as the fallback. The 10 ~ 1000 bound is only in the
        /// description; any uint is stored.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("LWM"),
        DisplayName("LWM NG Count Limit"),
        Description("LWM NG Count Limit (10 ~ 1000)")]
        public uint LWM_NG_Count_Limit
        {
            get
            {
                return m_db.GetSystemRecipeUintValue("LWM_NG_Count_Limit", 100);
            }
            set
            {
                m_db.SetSystemRecipeValueForID("LWM_NG_Count_Limit", value.ToString());
            }
        }

        /// <summary>
        /// FolderNameEditor gives the grid a folder browser. The chosen folder is stored verbatim,
        /// with no lock and an empty fallback.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("LWM"),
        DisplayName("LWM1 data source folder"),
        Description("LWM1 data source folder"),
        Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
        public string LWM1_DataSrcFolderPath
        {
            get
            {
                return m_db.GetSystemRecipeStringValue("LWM1_DataSrcFolderPath", "");
            }
            set
            {
                m_db.SetSystemRecipeValueForID("LWM1_DataSrcFolderPath", value);
            }
        }

        /// <summary>
        /// Second set's source folder, stored on its own key.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("LWM2"),
        DisplayName("LWM2 data source folder"),
        Description("LWM2 data source folder"),
        Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
        public string LWM2_DataSrcFolderPath
        {
            get
            {
                return m_db.GetSystemRecipeStringValue("LWM2_DataSrcFolderPath", "");
            }
            set
            {
                m_db.SetSystemRecipeValueForID("LWM2_DataSrcFolderPath", value);
            }
        }

        /// <summary>
        /// Third set's source folder, stored on its own key.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("LWM3"),
        DisplayName("LWM3 data source folder"),
        Description("LWM3 data source folder"),
        Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
        public string LWM3_DataSrcFolderPath
        {
            get
            {
                return m_db.GetSystemRecipeStringValue("LWM3_DataSrcFolderPath", "");
            }
            set
            {
                m_db.SetSystemRecipeValueForID("LWM3_DataSrcFolderPath", value);
            }
        }

        /// <summary>
        /// Fourth set's source folder, stored on its own key.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("LWM4"),
        DisplayName("LWM4 data source folder"),
        Description("LWM4 data source folder"),
        Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
        public string LWM4_DataSrcFolderPath
        {
            get
            {
                return m_db.GetSystemRecipeStringValue("LWM4_DataSrcFolderPath", "");
            }
            set
            {
                m_db.SetSystemRecipeValueForID("LWM4_DataSrcFolderPath", value);
            }
        }








        /// <summary>
        /// Destination folders mirror the source folders: one key per set, stored verbatim with an
        /// empty fallback.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("LWM"),
        DisplayName("LWM1 data destination folder"),
        Description("LWM1 data destination folder"),
        Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
        public string LWM1_DataDstFolderPath
        {
            get
            {
                return m_db.GetSystemRecipeStringValue("LWM1_DataDstFolderPath", "");
            }
            set
            {
                m_db.SetSystemRecipeValueForID("LWM1_DataDstFolderPath", value);
            }
        }

        /// <summary>
        /// Second set's destination folder.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("LWM2"),
        DisplayName("LWM2 data destination folder"),
        Description("LWM2 data destination folder"),
        Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
        public string LWM2_DataDstFolderPath
        {
            get
            {
                return m_db.GetSystemRecipeStringValue("LWM2_DataDstFolderPath", "");
            }
            set
            {
                m_db.SetSystemRecipeValueForID("LWM2_DataDstFolderPath", value);
            }
        }

        /// <summary>
        /// Third set's destination folder.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("LWM3"),
        DisplayName("LWM3 data destination folder"),
        Description("LWM3 data destination folder"),
        Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
        public string LWM3_DataDstFolderPath
        {
            get
            {
                return m_db.GetSystemRecipeStringValue("LWM3_DataDstFolderPath", "");
            }
            set
            {
                m_db.SetSystemRecipeValueForID("LWM3_DataDstFolderPath", value);
            }
        }

        /// <summary>
        /// Fourth set's destination folder.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("LWM4"),
        DisplayName("LWM4 data destination folder"),
        Description("LWM4 data destination folder"),
        Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
        public string LWM4_DataDstFolderPath
        {
            get
            {
                return m_db.GetSystemRecipeStringValue("LWM4_DataDstFolderPath", "");
            }
            set
            {
                m_db.SetSystemRecipeValueForID("LWM4_DataDstFolderPath", value);
            }
        }
        /// <summary>
        /// One upload folder shared by the LWM category, stored the same way as the other folders.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("LWM"),
        DisplayName("LWM data server upload folder"),
        Description("LWM data server upload folder"),
        Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
        public string LWM_DataServerUploadFolder
        {
            get
            {
                return m_db.GetSystemRecipeStringValue("LWM_DataServerUploadFolder", "");
            }
            set
            {
                m_db.SetSystemRecipeValueForID("LWM_DataServerUploadFolder", value);
            }
        }
        /// <summary>
        /// Kept as an int with a fallback of 30, while LogDeletePeriod is a uint with 60. This one
        /// can therefore hold a negative value.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("LWM"),
        DisplayName("LWM data delete period(day)"),
        Description("LWM data delete period(day)")]
        public int LWM_LogDeletePeriod
        {
            get
            {
                return m_db.GetSystemRecipeIntValue("LWM_LogDeletePeriod", 30);
            }
            set
            {
                m_db.SetSystemRecipeValueForID("LWM_LogDeletePeriod", value.ToString());
            }
        }
        /// <summary>
        /// Two separate switches, one for reading the distance sensor and one for its inspection.
        /// Both fall back to false.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Distance Sensor"),
        DisplayName("Distance Sensor Use"),
        Description("변위센서 읽기기능 사용유무")]
        public bool DistanceSensorUse
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeBooleanValue("DistanceSensorUse", false);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("DistanceSensorUse", value.ToString());
                }
            }
        }

        /// <summary>
        /// Inspection switch, stored independently of DistanceSensorUse.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Distance Sensor"),
        DisplayName("Distance Sensor Result Use"),
        Description("변위센서 검사기능 사용유무")]
        public bool DistanceSensorResultUse
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeBooleanValue("DistanceSensorResultUse", false);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("DistanceSensorResultUse", value.ToString());
                }
            }
        }

        /// <summary>
        /// The fallback 3.0 equals the upper end of the 0 ~ 3mm range named in the description. The
        /// setter does not clamp to that range.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Distance Sensor"),
        DisplayName("Distance Sensor Range"),
        Description("변위센서 허용오차 (0 ~ 3mm)")]
        public double DistanceSensorRange
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeDoubleValue("DistanceSensorRange", 3.0);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("DistanceSensorRange", value.ToString());
                }
            }
        }
        /// <summary>
        /// The storage key differs from the property name. Renaming the property keeps existing
        /// data, but changing the key string would read a different row.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Scanner"),
        DisplayName("RTC Output Pulse Count NG Count"),
        Description("RTC Output Pulse Count NG Count")]
        public uint RtcOutputPulseCountNGCount
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeUintValue("RTC_Output_Pulse_Count_NG_Count", 0);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("RTC_Output_Pulse_Count_NG_Count", value.ToString());
                }
            }
        }

        /// <summary>
        /// Read-only in the grid but settable from code. A null value throws NullReferenceException
        /// at ToString before the write.
        /// </summary>
        [Browsable(true),
        ReadOnly(true),
        CategoryAttribute("Cell Tracker"),
        DisplayName("Last Cell ID"),
        Description("Last Cell ID")]
        public string Last_CellID
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeStringValue("Last_CellID", "");
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("Last_CellID", value.ToString());
                }
            }
        }

        /// <summary>
        /// Interlock flag, false by fallback.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Cell Tracker"),
        DisplayName("CRW Same Cell ID Interlock Use"),
        Description("CRW Same Cell ID Interlock Use")]
        public bool SameCellIDInterlockUse
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeBooleanValue("SameCellIDInterlockUse", false);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("SameCellIDInterlockUse", value.ToString());
                }
            }
        }

        /// <summary>
        /// Int settings with fallbacks 42 and 36 for the cell ID and 78 and 12 for the lot ID.
        /// Numerically, 42 + 36 = 78, the lot start fallback.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Cell Tracker"),
        DisplayName("Cell ID Start No"),
        Description("Cell ID Start No")]
        public int CellIdStartNo
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeIntValue("CellIdStartNo", 42);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("CellIdStartNo", value.ToString());
                }
            }
        }

        /// <summary>
        /// Cell ID length, stored as int text with 36 as the fallback.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Cell Tracker"),
        DisplayName("Cell ID Length"),
        Description("Cell ID Length")]
        public int CellIdLength
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeIntValue("CellIdLength", 36);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("CellIdLength", value.ToString());
                }
            }
        }

        /// <summary>
        /// Lot ID start, stored as int text with 78 as the fallback.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Cell Tracker"),
        DisplayName("Lot ID Start No"),
        Description("Lot ID Start No")]
        public int LotIdStartNo
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeIntValue("LotIdStartNo", 78);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LotIdStartNo", value.ToString());
                }
            }
        }

        /// <summary>
        /// Lot ID length, stored as int text with 12 as the fallback.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Cell Tracker"),
        DisplayName("Lot ID Length"),
        Description("Lot ID Length")]
        public int LotIdLength
        {
            get
            {
                lock (this)
                {
                    return m_db.GetSystemRecipeIntValue("LotIdLength", 12);
                }
            }
            set
            {
                lock (this)
                {
                    m_db.SetSystemRecipeValueForID("LotIdLength", value.ToString());
                }
            }
        }

        /// <summary>
        /// An int code whose two meanings appear in the description. It is stored without a lock,
        /// and any int is written as given.
        /// </summary>
        [Browsable(true),
        ReadOnly(false),
        CategoryAttribute("Cell Tracker"),
        DisplayName("Cell ID Receive Method"),
        Description("Cell ID Receive Method [0:Queue, 1:Callback]")]
        public int CellIdReceiveMethod
        {
            get
            {
                return m_db.GetSystemRecipeIntValue("CellIdReceiveMethod", 0);
            }
            set
            {
                m_db.SetSystemRecipeValueForID("CellIdReceiveMethod", value.ToString());
            }
        }

        /// <summary>
        /// Only keeps the Dao and reads no settings, so construction does not touch the store. The
        /// logger picks up its level later, in Initialize.
        /// </summary>
        public RecipeSystem(Dao db)
        {
            m_db = db;
        }

        /// <summary>
        /// Reads LogLevel from the store and assigns it to the shared logUnit, the same step the
        /// LogLevel setter performs after a write. Calling it again just repeats the assignment.
        /// </summary>
        public void Initialize()
        {
            // LogUnit Log Level 설정
            ElteTo.Common.UtilUnit.logUnit.LogLevel = LogLevel;
        }

        /// <summary>
        /// Flips a property's Browsable flag at run time by writing the attribute's non-public
        /// field through reflection. BindingFlags.IgnoreCase lets "Browsable" match a field whose
        /// name differs only in case. If the name matches no property, the descriptor is null and
        /// the attribute access throws NullReferenceException.
        /// </summary>
        private void SetBrowsableProperty(string strPropertyName, bool bIsBrowsable)
        {
            // Get property      
            PropertyDescriptor descriptor = TypeDescriptor.GetProperties(GetType())[strPropertyName];

            // Get attribute       
            BrowsableAttribute attribute = (BrowsableAttribute)descriptor.Attributes[typeof(BrowsableAttribute)];

            // Get field       
            FieldInfo fieldToChange = attribute.GetType().GetField("Browsable", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase);

            // Set the new property value      
            fieldToChange.SetValue(attribute, bIsBrowsable);
        }
    }
}
