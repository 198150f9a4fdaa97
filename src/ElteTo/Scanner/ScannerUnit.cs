/*
 * Holds a laser scanner's settings and defines the commands that a concrete scanner driver must
 * implement. ScannerUnitParam is a bag of settings whose attributes drive a property grid and
 * whose public properties are saved as XML. The ScannerUnit constructor builds a default bag. Load
 * then either replaces it with the bag read from the file or, when the file is missing, shows an
 * error dialog and writes the defaults through Save. The bag and the last commanded position are
 * read and written under lock(this) by their accessors. The concrete members built on the abstract
 * calls are wait loops: motion completion polls GetXYPos, list completion polls GetBusyStatus, and
 * the rotary section helpers turn a welding count into an angle window passed to
 * WaitForEncoderRotateRange.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using System.Reflection;
using System.Windows.Forms;

using ElteTo.Common;
using System.Threading;
using GUI.Properties;
namespace ElteTo.Scanner
{
    /// <summary>
    /// Abstract base for a scanner driver: settings handling is implemented here, and every
    /// hardware action is an abstract member a subclass must supply. Load runs inside this base
    /// constructor, before any subclass constructor body. That works because Load and Save touch
    /// only fields declared in this class, never an abstract member.
    /// </summary>
    public abstract class ScannerUnit
    {
        /// <summary>
        /// Signed three-way mode taken by the WaitForEncoder...Mode members. Its values -1, 0 and 1
        /// follow a different numbering from ScannerUnitParam.eWaitEncoderMode, where OverStepping
        /// is 2 and UnderStepping is 3, so a cast from one enum to the other does not keep the
        /// meaning.
        /// </summary>
        public enum eEncoderWaitThroughMode
        {
            UnderStepping = -1,
            BothSide = 0,
            OverStepping = 1
        };
        /// <summary>
        /// Optional last argument of the jump, angle, offset, rotate-centre and WriteDA calls,
        /// which default to COMMAND; what each value does is left to the implementing class.
        /// </summary>
        public enum eFunctionType
        {
            COMMAND = 0,
            LIST = 1
        };
        /// <summary>
        /// List numbers 1 and 2, taken by SetStartList, LoadList and ExecuteList. ScannerUnitParam
        /// declares its own eListNo numbered 0 and 1, and inside that nested class the bare name
        /// means the nested enum. Converting between the two therefore needs an offset of one, not
        /// a plain cast.
        /// </summary>
        public enum eListNo
        {
            LIST1 = 1,
            LIST2 = 2
        };
        /// <summary>
        /// WriteDA and SetVectorControl take their port as a plain uint, so a value of this enum
        /// needs a cast to reach them; the explicit numbers 1 and 2 are what such a cast passes on.
        /// </summary>
        public enum eAnalogPortOut
        {
            DA1 = 1,
            DA2 = 2
        };
        /// <summary>
        /// Every member has an explicit value, so reordering the members would not change any
        /// number. NoUse is 0, which is also what an uninitialised field of this type holds.
        /// </summary>
        public enum eAutoControlParameter
        {
            NoUse = 0,
            AnalogOut1 = 1, // analog electric current voltage 1
            AnalogOut2 = 2, // analog electric current voltage 2
            DigitalOut8Bit = 3, // digital 8 bit electric current voltage
            PulseLength = 4, // digital 10 ns step almost 100 watt
            HalfPeriod = 5, // digital macro pulse repetition rate
            DigitalOut16bit = 6, // digital 16 bit electric current voltage
            FocusShift = 7
        };
        /// <summary>
        /// Optional argument of ParkPosition and ParkReturn, which default to VirtualImage.
        /// </summary>
        public enum eParkType
        {
            RealImage = 0,
            VirtualImage = 1
        }
        /// <summary>
        /// Bag of settings edited through a property grid and stored as XML. Each public property
        /// passes straight through to a private field, with no validation and no unit conversion.
        /// XmlSerializer writes and reads exactly these public read/write properties, so a private
        /// field without a property, such as the stored file name, is never part of the file.
        /// </summary>
        public class ScannerUnitParam
        {
            /// <summary>
            /// XmlSerializer stores enum values by member name, so renaming a member here stops
            /// existing parameter files from loading, while changing a number does not affect them.
            /// The fileName constructor picks Mode3; a parameterless instance starts at Mode0.
            /// </summary>
            public enum eEthConfigLinkLossMode
            {
                Mode0 = 0,	// Laser Disabled, LIST execution continues.
                Mode1 = 1,	// Laser Disabled, List Execution is stopped.
                Mode2 = 2,	// simulate external stop.
                Mode3 = 3,	// Ethernet Link Loss detection switched off.
            }
            /// <summary>
            /// Saved by member name like every enum in this bag. A parameterless instance and the
            /// fileName constructor both give CO2, because CO2 has the value 0.
            /// </summary>
            public enum eLaserMode
            {
                CO2 = 0, // CO2 laser mode
                YAG1 = 1, // YAG laser mode
                YAG2 = 2, // YAG laser mode
                YAG3 = 3, // YAG laser mode
                LaserMode4 = 4,	// for laser mode 4
                YAG5 = 5, // YAG laser mode
                LaserMode6 = 6,	// for laser mode 6
            };

            public enum eListNo
            {
                LIST1 = 0,
                LIST2 = 1,
            }
            /// <summary>
            /// Backs MarkingStartWaitMode. NoUse is 0, so both construction paths and a file
            /// without this element end up at NoUse.
            /// </summary>
            public enum eWaitEncoderMode
            {/// Only Used Point Mode 
                NoUse = 0, // No Rotary Motion Control
                Range = 1,// Encoder Position Value is reached the specified range
                OverStepping = 2,// Encoder Position Value is over the specified value 
                UnderStepping = 3,// Encoder Position Value is under the specified value 
                BothDirection = 4,// Encoder Position Value is over or under the specified value 
            }
            /// <summary>
            /// XY is 0, so a parameterless instance and a file lacking this element both give XY.
            /// </summary>
            public enum eOntheFlyCoordinate
            {
                XY = 0, // Define Coordinate as XY
                Rotate = 1, // Define Coordinate as Rotate
            }

            // Laser Signal Config
            public enum eLaserSignal
            {
                LASERON = 0, // LASERON Signal Out Pin
                LASER1 = 1, // LASER1 Signal Out Pin
                LASER2 = 2, // LASER2 Signal Out Pin
            }

            /// <summary>
            /// The values are explicit and have gaps. SetTrigger receives these members, so any
            /// numeric use of them relies on the listed numbers staying exactly as they are.
            /// </summary>
            public enum eRecordSignal
            {
                LaserON = 0,
                StatusAX = 1,
                StatusAY = 2,

                SampleX = 7,
                SampleY = 8,
                SampleZ = 9,
                SampleAX_Corr = 10,
                SampleAY_Corr = 11,
                SampleAZ_Corr = 12,
                StatusAX_LaserOn = 16,
                StatusAY_LaserOn = 17,
                SampleAX_Out = 20,
                SampleAY_Out = 21,
                SampleAX_Trans = 25,
                SampleAY_Trans = 26,
                SampleAZ_Trans = 27,
                AnalogOut1 = 33,
                AnalogOut2 = 34,
                Encoder0 = 43,
                Encoder1 = 44
            }
            /// <summary>
            /// Initialisers in this field list matter only on the parameterless path that
            /// XmlSerializer uses; the fileName constructor overwrites them. For example, the head
            /// numbers are 0 and 0 after parameterless construction but 1 and 2 from the fileName
            /// constructor.
            /// </summary>
            uint m_primaryHeadNo = 0;
            uint m_secondHeadNo = 0;
            uint m_ControlMode = 0;
            eLaserMode m_laserMode;
            uint m_laserControl = 0;
            uint m_firstPulseKiller = 0;
            uint m_laserPeriod = 0;
            uint m_laser1PulseWidth = 0;
            /// <summary>
            /// These delays and speeds have no initialiser, so they start at 0 on the parameterless
            /// path. An XML file lacking these elements therefore loads them as 0, not as the 100
            /// the fileName constructor sets.
            /// </summary>
            uint m_jumpDelay;
            uint m_markDelay;
            uint m_polygonDelay;
            /// <summary>
            /// Signed, unlike the other delays, which matches the int laserOnDelay parameter of
            /// SetLaesrDelay; a negative on-delay can be stored and passed on.
            /// </summary>
            int m_laserOnDelay;
            uint m_laserOffDelay;
            uint m_markSpeed;
            uint m_jumpSpeed;
            /// <summary>
            /// Initialised to 0 here but set to 100 by the fileName constructor, so a file missing
            /// these elements loads a scale of 0.
            /// </summary>
            double m_scaleXYFactor = 0, m_scaleZFactor = 0;
            bool m_use3DMode;
            bool m_useEncoderFeedbackMode;
            /// <summary>
            /// Stored as plain strings; this class never checks that the paths exist.
            /// </summary>
            string m_correctionFile;
            string m_laserCorrectionFile;
            string m_programFile;

            /// <summary>
            /// Scan area sizes, which are 0 on both construction paths until a file supplies
            /// values.
            /// </summary>
            double m_scanXSize, m_scanYSize, m_scanZSize;

            // Use Marking On The Fly Mode
            bool m_useMarkingOnTheFly;
            /// <summary>
            /// Encoder resolutions per axis. WaitForEncoderNextRotarySection divides by the rotate
            /// value, so a rotate resolution of 0, which is the parameterless default, makes its
            /// computed encoder limits infinite.
            /// </summary>
            double m_markingOnTheFlyEncoderResolutionX;
            double m_markingOnTheFlyEncoderResolutionY;
            double m_markingOnTheFlyEncoderResolutionRotate;
            eWaitEncoderMode m_markingStartWaitMode;
            eOntheFlyCoordinate m_ontheFlyCoordinate;
            double m_markingOnTheFlyRotateCenterX;
            double m_markingOnTheFlyRotateCenterY;
            double m_markingStartEncoderPositionX;
            double m_markingRangeMinX;
            double m_markingRangeMaxX;
            double m_markingRangeMinY;
            double m_markingRangeMaxY;
            double m_markingRangeMinRotate;
            double m_markingRangeMaxRotate;
            double m_markingOntheFlyOffsetX;
            double m_markingOntheFlyOffsetY;
            double m_markingOntheFlyParkingPositionX;
            double m_markingOntheFlyParkingPositionY;
            double m_flySpeedInterlock; // FY1 : Unit=mm/sec
            double m_rotaryEncoderOffset; // Offset start rotary angle
            double m_markingOntheFlyStageSpeed; // ex : Linear=350mm/sec, Rotate=9.72*16(deg/sec)

            /// <summary>
            /// Translation shift and angle start at 0 on both construction paths.
            /// </summary>
            double m_translationAngle = 0, m_translationXOffset = 0, m_translationYOffset = 0;

            // Laser Signal Config
            eLaserSignal m_laserSiganlPin2;
            /// <summary>
            /// A parameterless instance holds LASERON (0) on all three pins, while the fileName
            /// constructor sets LASERON, LASER1 and LASER2. A file lacking these elements therefore
            /// loads LASERON on every pin.
            /// </summary>
            eLaserSignal m_laserSiganlPin1;
            eLaserSignal m_laserSiganlPin9;

            //record Signal
            private bool m_useRecordSignal = false;
            /// <summary>
            /// These defaults come from field initialisers, so they apply on both construction
            /// paths and also when a file lacks the elements. The fileName constructor never sets
            /// them.
            /// </summary>
            private eRecordSignal m_recordSignalType1 = eRecordSignal.Encoder0;
            private eRecordSignal m_recordSignalType2 = eRecordSignal.Encoder1;
            private eRecordSignal m_recordSignalType3 = eRecordSignal.AnalogOut1;
            private eRecordSignal m_recordSignalType4 = eRecordSignal.AnalogOut2;
            /// <summary>
            /// Starts at 10 through its initialiser; the RecordPeriod setter accepts any uint,
            /// including values below 10.
            /// </summary>
            private uint m_recordPeriod = 10;

            // Ethernet Connection Configuration
            eEthConfigLinkLossMode m_ethConfigLinkLoss;

            /// <summary>
            /// Copy of the name given to the fileName constructor. It is private and has no
            /// property, so it is never written to XML, and an instance created by deserialization
            /// holds null here.
            /// </summary>
            string m_scannerParamFile;
            /// <summary>
            /// The attributes on each property only steer the property grid (group, label, help
            /// text, editability). They do not limit values and do not change the XML element name,
            /// which is the property name.
            /// </summary>
            [Browsable(true), ReadOnly(false), Category("Head"),
            DisplayName("Primary Scan No."),
            Description("Primary Scan Head Number")]
            public uint PrimaryHeadNo
            {
                get { return m_primaryHeadNo; }
                set { m_primaryHeadNo = value; }
            }

            [Browsable(true), ReadOnly(false), Category("Head"),
            DisplayName("Secondary Scan No."),
            Description("Secondary Scan Headn Number - If no second scan head is, Input just 0 number")]
            public uint SecondHeadNo
            {
                get { return m_secondHeadNo; }
                set { m_secondHeadNo = value; }
            }

            /// <summary>
            /// Raw uint kept unchanged; this class never interprets its bits.
            /// </summary>
            [Browsable(true), ReadOnly(false), Category("Mode"),
            DisplayName("Control Mode"),
            Description("enables or disables the external control input for extern list starts, locks or unlocks the external control input for external list stops and resets the counter for external list starts to zero")]
            public uint ControlMode
            {
                get { return m_ControlMode; }
                set { m_ControlMode = value; }
            }

            /// <summary>
            /// Changing this in the grid only updates the stored value; nothing in this class
            /// forwards it to SetLaserMode.
            /// </summary>
            [Browsable(true), ReadOnly(false), Category("Mode"),
            DisplayName("Laser Mode"),
            Description("Selects the laser control mode")]
            public eLaserMode LaserMode
            {
                get { return m_laserMode; }
                set { m_laserMode = value; }
            }

            [Browsable(true), ReadOnly(false), Category("Mode"),
            DisplayName("Laser Control"),
            Description("defines and enables or disables the laser control signals")]
            public uint LaserControl
            {
                get { return m_laserControl; }
                set { m_laserControl = value; }
            }

            /// <summary>
            /// Delays are kept as entered. The unit appears only in the display name; nothing
            /// converts it.
            /// </summary>
            [Browsable(true), ReadOnly(false), Category("Scanner Delay"),
            DisplayName("Jump Delay(㎲)"),
            Description("To allow for the setting time and for the lag, Jump delay is inserted")]
            public uint JumpDelay
            {
                get { return m_jumpDelay; }
                set { m_jumpDelay = value; }
            }

            [Browsable(true), ReadOnly(false), Category("Scanner Delay"),
            DisplayName("Mark Delay(㎲)"),
            Description("To allow for the setting time and for the lag, Mark delay is inserted")]
            public uint MarkDelay
            {
                get { return m_markDelay; }
                set { m_markDelay = value; }
            }

            [Browsable(true), ReadOnly(false), Category("Scanner Delay"),
            DisplayName("Polygon Delay(㎲)"),
            Description("To allow for the setting time and for the lag, Polygon delay is inserted")]
            public uint PolygonDelay
            {
                get { return m_polygonDelay; }
                set { m_polygonDelay = value; }
            }

            /// <summary>
            /// int, not uint, so the grid accepts negative values for this one delay.
            /// </summary>
            [Browsable(true), ReadOnly(false), Category("Laser Delay"),
            DisplayName("Laser On Delay(㎲)"),
            Description("When the scan board turns on the laser, laser on delay defines the moment")]
            public int LaserOnDelay
            {
                get { return m_laserOnDelay; }
                set { m_laserOnDelay = value; }
            }

            [Browsable(true), ReadOnly(false), Category("Laser Delay"),
            DisplayName("Laser Off Delay(㎲)"),
            Description("When the scan board turns off the laser, laser off delay defines the moment")]
            public uint LaserOffDelay
            {
                get { return m_laserOffDelay; }
                set { m_laserOffDelay = value; }
            }

            /// <summary>
            /// The displayed unit is a label only; the stored number is used as given, with no
            /// conversion.
            /// </summary>
            [Browsable(true), ReadOnly(false), Category("Laser Timing"),
            DisplayName("Laser Period(KHz)"),
            Description("defines the output period")]
            public uint LaserPeriod
            {
                get { return m_laserPeriod; }
                set { m_laserPeriod = value; }
            }

            [Browsable(true), ReadOnly(false), Category("Laser Timing"),
            DisplayName("Laser Pulse(㎲)"),
            Description("Pulse lengths of the laser signal LASER1 and  LASER2")]
            public uint Laser1PulseWidth
            {
                get { return m_laser1PulseWidth; }
                set { m_laser1PulseWidth = value; }
            }

            /// <summary>
            /// Stored as a whole-number uint even though SetMarkSpeed and SetJumpSpeed take a
            /// double, so the settings can only hold integer speeds.
            /// </summary>
            [Browsable(true), ReadOnly(false), Category("Speed"),
            DisplayName("Mark Speed(mm/s)"),
            Description("defines the marking speed for the subsequent vector and arc commands")]
            public uint MarkSpeed
            {
                get { return m_markSpeed; }
                set { m_markSpeed = value; }
            }

            [Browsable(true), ReadOnly(false), Category("Speed"),
            DisplayName("Jump Speed(mm/s)"),
            Description("defines the jump speed for the following vector commands")]
            public uint JumpSpeed
            {
                get { return m_jumpSpeed; }
                set { m_jumpSpeed = value; }
            }

            /// <summary>
            /// Both scales default to 100 through the fileName constructor and to 0 on the
            /// parameterless path.
            /// </summary>
            [Browsable(true), ReadOnly(false), Category("Scale"),
            DisplayName("XY Scale"),
            Description("mm to bit unit convert scale factor")]
            public double ScaleXYFactor
            {
                get { return m_scaleXYFactor; }
                set { m_scaleXYFactor = value; }
            }

            [Browsable(true), ReadOnly(false), Category("Scale"),
            DisplayName("Z Scale"),
            Description("mm to bit unit convert scale factor")]
            public double ScaleZFactor
            {
                get { return m_scaleZFactor; }
                set { m_scaleZFactor = value; }
            }

            [Browsable(true), ReadOnly(false), Category("Laser Timing"),
            DisplayName("First Pulse Killer(㎲)"),
            Description("defines the length of the FirstPulseKiller signal for a YAG laser")]
            public uint FirstPulseKiller
            {
                get { return m_firstPulseKiller; }
                set { m_firstPulseKiller = value; }
            }

            [Browsable(true), ReadOnly(false), Category("Use Mode"),
            DisplayName("Use Z axis"),
            Description("defines to use Z axis")]
            public bool Use3DMode
            {
                get { return m_use3DMode; }
                set { m_use3DMode = value; }
            }



            /// <summary>
            /// Has no file-name editor, unlike the two correction files below, so the grid edits it
            /// as plain text.
            /// </summary>
            [Browsable(true), ReadOnly(false), Category("File"),
            DisplayName("Scanner Program File"),
            Description("defines directory of scanner program file")]
            public string ProgramFile
            {
                get { return m_programFile; }
                set { m_programFile = value; }
            }

            /// <summary>
            /// The Editor attribute makes the property grid offer a file-open dialog for this
            /// string, and the full path chosen there is stored.
            /// </summary>
            [Browsable(true), ReadOnly(false), Category("File"),
            DisplayName("Scanner Correction File"),
            Description("defines directory of scanner correction file"),
            System.ComponentModel.Editor(typeof(System.Windows.Forms.Design.FileNameEditor),
            typeof(System.Drawing.Design.UITypeEditor))]          
            public string CorrectionFile
            {
                get { return m_correctionFile; }
                set { m_correctionFile = value; }
            }

            [Browsable(true), ReadOnly(false), Category("File"),
            DisplayName("Laser Correction File"),
            Description("defines directory of laser correction file"),
            System.ComponentModel.Editor(typeof(System.Windows.Forms.Design.FileNameEditor),
            typeof(System.Drawing.Design.UITypeEditor))]        
            public string LaserCorrectionFile
            {
                get { return m_laserCorrectionFile; }
                set { m_laserCorrectionFile = value; }
            }

            [Browsable(true), ReadOnly(false), Category("Use Mode"),
            DisplayName("Use Position Feedback"),
            Description("defines to use position feedback mode")]
            public bool UseEncoderFeedbackMode
            {
                get { return m_useEncoderFeedbackMode; }
                set { m_useEncoderFeedbackMode = value; }
            }
            // Marking On The Fly Mode
            [Browsable(true), ReadOnly(false), Category("Marking On The Fly(MOTF)"),
            DisplayName("Use MOTF Mode"),
            Description("true to start marking operation in MOTF mode; otherwise, false.")]
            public bool UseMarkingOnTheFly
            {
                get { return m_useMarkingOnTheFly; }
                set { m_useMarkingOnTheFly = value; }
            }

            /// <summary>
            /// Kept as given. X and Y are labelled in um/count and rotate in count/rev, so the
            /// rotate value takes a different unit from the linear ones.
            /// </summary>
            [Browsable(true), ReadOnly(false), Category("Marking On The Fly(MOTF)"),
           DisplayName("MOTF X-Axis Encoder Resolution[um/count]"),
           Description("scaling factor for the X direction in um/count")]
            public double MarkingOnTheFlyEncoderResolutionX
            {
                get { return m_markingOnTheFlyEncoderResolutionX; }
                set { m_markingOnTheFlyEncoderResolutionX = value; }
            }

            [Browsable(true), ReadOnly(false), Category("Marking On The Fly(MOTF)"),
            DisplayName("MOTF Y-Axis Encoder Resolution[um/count]"),
            Description("scaling factor for the Y direction in um/count")]
            public double MarkingOnTheFlyEncoderResolutionY
            {
                get { return m_markingOnTheFlyEncoderResolutionY; }
                set { m_markingOnTheFlyEncoderResolutionY = value; }
            }

            [Browsable(true), ReadOnly(false), Category("Marking On The Fly(MOTF)"),
            DisplayName("MOTF Rotate Encoder Resolution[Count/rev]"),
            Description("scaling factor for the Rotate in Count/rev")]
            public double MarkingOnTheFlyEncoderResolutionRotate
            {
                get { return m_markingOnTheFlyEncoderResolutionRotate; }
                set { m_markingOnTheFlyEncoderResolutionRotate = value; }
            }
            [Browsable(true), ReadOnly(false), Category("Marking On The Fly(MOTF)"),
           DisplayName("MOTF Rotate Center X"),
           Description("MOTF Rotate Center X")]
            public double MarkingOnTheFlyRotateCenterX
            {
                get { return m_markingOnTheFlyRotateCenterX; }
                set { m_markingOnTheFlyRotateCenterX = value; }
            }
            [Browsable(true), ReadOnly(false), Category("Marking On The Fly(MOTF)"),
           DisplayName("MOTF Rotate Center Y"),
           Description("MOTF Rotate Center Y")]
            public double MarkingOnTheFlyRotateCenterY
            {
                get { return m_markingOnTheFlyRotateCenterY; }
                set { m_markingOnTheFlyRotateCenterY = value; }
            }

            /// <summary>
            /// Only stored; this class never passes it to any WaitForEncoder member.
            /// </summary>
            [Browsable(true), ReadOnly(false), Category("Marking On The Fly(MOTF)"),
            DisplayName("Marking Start X-Axis Encoder Position[mm]"),
            Description("Execution will wait until X-Axis encoder position hits this position, in mm")]
            public double MarkingStartEncoderPositionX
            {
                get { return m_markingStartEncoderPositionX; }
                set { m_markingStartEncoderPositionX = value; }
            }
            /// <summary>
            /// Range bounds are independent values; nothing here checks that each minimum is below
            /// its maximum.
            /// </summary>
            [Browsable(true), ReadOnly(false), Category("Marking On The Fly(MOTF)"),
            DisplayName("Marking Range Min X[mm]"),
            Description("Marking Range Min X[mm]")]
            public double MarkingRangeMinX
            {
                get { return m_markingRangeMinX; }
                set { m_markingRangeMinX = value; }
            }

            [Browsable(true), ReadOnly(false), Category("Marking On The Fly(MOTF)"),
            DisplayName("Marking Range Max X[mm]"),
            Description("Marking Range Max X[mm]")]
            public double MarkingRangeMaxX
            {
                get { return m_markingRangeMaxX; }
                set { m_markingRangeMaxX = value; }
            }

            [Browsable(true), ReadOnly(false), Category("Marking On The Fly(MOTF)"),
            DisplayName("Marking Range Min Y[mm]"),
            Description("Marking Range Min Y[mm]")]
            public double MarkingRangeMinY
            {
                get { return m_markingRangeMinY; }
                set { m_markingRangeMinY = value; }
            }

            [Browsable(true), ReadOnly(false), Category("Marking On The Fly(MOTF)"),
            DisplayName("Marking Range Max Y[mm]"),
            Description("Marking Range Max Y[mm]")]
            public double MarkingRangeMaxY
            {
                get { return m_markingRangeMaxY; }
                set { m_markingRangeMaxY = value; }
            }

            [Browsable(true), ReadOnly(false), Category("Marking On The Fly(MOTF)"),
            DisplayName("Marking Range Min Rotate[degree]"),
            Description("Marking Range Min Rotate[degree]")]
            public double MarkingRangeMinRotate
            {
                get { return m_markingRangeMinRotate; }
                set { m_markingRangeMinRotate = value; }
            }

            [Browsable(true), ReadOnly(false), Category("Marking On The Fly(MOTF)"),
            DisplayName("Marking Range Max Rotate[degree]"),
            Description("Marking Range Max Rotate[degree]")]
            public double MarkingRangeMaxRotate
            {
                get { return m_markingRangeMaxRotate; }
                set { m_markingRangeMaxRotate = value; }
            }

            [Browsable(true), ReadOnly(false), Category("Marking On The Fly(MOTF)"),
            DisplayName("MOTF Offset X(mm)"),
            Description("MOTF Offset X(mm)")]
            public double MarkingOntheFlyOffsetX
            {
                get { return m_markingOntheFlyOffsetX; }
                set { m_markingOntheFlyOffsetX = value; }
            }
            [Browsable(true), ReadOnly(false), Category("Marking On The Fly(MOTF)"),
            DisplayName("MOTF Offset Y(mm)"),
            Description("MOTF Offset Y(mm)")]
            public double MarkingOntheFlyOffsetY
            {
                get { return m_markingOntheFlyOffsetY; }
                set { m_markingOntheFlyOffsetY = value; }
            }
            [Browsable(true), ReadOnly(false), Category("Marking On The Fly(MOTF)"),
            DisplayName("MOTF Park Position X(mm)"),
            Description("MOTF Park Position X(mm)")]
            public double MarkingOntheFlyParkingPositionX
            {
                get { return m_markingOntheFlyParkingPositionX; }
                set { m_markingOntheFlyParkingPositionX = value; }
            }

            [Browsable(true), ReadOnly(false), Category("Marking On The Fly(MOTF)"),
            DisplayName("MOTF Park Position Y(mm)"),
            Description("MOTF Park Position Y(mm)")]
            public double MarkingOntheFlyParkingPositionY
            {
                get { return m_markingOntheFlyParkingPositionY; }
                set { m_markingOntheFlyParkingPositionY = value; }
            }
            /// <summary>
            /// Saved by member name, one of the five eWaitEncoderMode members.
            /// </summary>
            [Browsable(true), ReadOnly(false), Category("Marking On The Fly(MOTF)"),
            DisplayName("Marking Start Wait Mode"),
            Description("NoUse : No Use\nWait : Wait until encoder position hits specified value\nRange : position in range\nOverSide : overstepping(position independent)\nUnderSide : understepping(position independent)\nBothSide : overstepping/understepping(position dependent)")]
            public eWaitEncoderMode MarkingStartWaitMode
            {
                get { return m_markingStartWaitMode; }
                set { m_markingStartWaitMode = value; }
            }
            [Browsable(true), ReadOnly(false), Category("Marking On The Fly(MOTF)"),
           DisplayName("On The Fly Coordinate"),
           Description("On The Fly Coordinate")]
            public eOntheFlyCoordinate OnTheFlyCoordinate
            {
                get { return m_ontheFlyCoordinate; }
                set { m_ontheFlyCoordinate = value; }
            }
            [Browsable(true), ReadOnly(false), Category("Marking On The Fly(MOTF)"),
            DisplayName("MOTF Speed Interlock"),
            Description("MOTF Speed Interlock(XY:mm/sec, Rotary:degree/sec")]
            public double FlySpeedInterlock
            {
                get { return m_flySpeedInterlock; }
                set { m_flySpeedInterlock = value; }
            }
            /// <summary>
            /// The range in the description is not enforced; the setter accepts any double.
            /// </summary>
            [Browsable(true), ReadOnly(false), Category("Marking On The Fly(MOTF)"),
            DisplayName("MOTF Rotary Offset"),
            Description("Rotary stage angle offset from absolute encoder value(-360 ~ 0)")]
            public double RotaryEncoderOffset
            {
                get { return m_rotaryEncoderOffset; }
                set { m_rotaryEncoderOffset = value; }
            }

            /// <summary>
            /// The property name differs from its field, and the XML element takes the property
            /// name MOTFStageSpeed.
            /// </summary>
            [Browsable(true), ReadOnly(false), Category("Marking On The Fly(MOTF)"),
            DisplayName("MOTF Stage Speed(Linear/Rotary)"),
            Description("Linear Track: mm/s, Rotary : deg/s (temp)")]
            public double MOTFStageSpeed
            {
                get { return m_markingOntheFlyStageSpeed; }
                set { m_markingOntheFlyStageSpeed = value; }
            }

            [Browsable(true), ReadOnly(false), Category("Scan Area Size"),
            DisplayName("Scan X Axis Area Size(mm)"),
            Description("defines X axis of area size")]
            public double ScanXSize
            {
                get { return m_scanXSize; }
                set { m_scanXSize = value; }
            }

            [Browsable(true), ReadOnly(false), Category("Scan Area Size"),
            DisplayName("Scan Y Axis Area Size(mm)"),
            Description("defines Y axis of area size")]
            public double ScanYSize
            {
                get { return m_scanYSize; }
                set { m_scanYSize = value; }
            }

            [Browsable(true), ReadOnly(false), Category("Scan Area Size"),
            DisplayName("Scan Z Axis Height(mm)"),
            Description("defines Z axis of area size")]
            public double ScanZSize
            {
                get { return m_scanZSize; }
                set { m_scanZSize = value; }
            }

            /// <summary>
            /// Translation values are stored only; no shown code applies them through SetOffset or
            /// SetAngle.
            /// </summary>
            [Browsable(true), ReadOnly(false), Category("Scan Translation"),
            DisplayName("Scan X Axis Translation Shift(mm)"),
            Description("defines X axis translation shift")]
            public double TranslationXOffset
            {
                get { return m_translationXOffset; }
                set { m_translationXOffset = value; }
            }

            [Browsable(true), ReadOnly(false), Category("Scan Translation"),
            DisplayName("Scan Y Axis Translation Shift(mm)"),
            Description("defines Y axis translation shift")]
            public double TranslationYOffset
            {
                get { return m_translationYOffset; }
                set { m_translationYOffset = value; }
            }

            [Browsable(true), ReadOnly(false), Category("Scan Translation"),
            DisplayName("Scan Angle Translation Shift(mm)"),
            Description("defines Angle translation shift")]
            public double TranslationAngle
            {
                get { return m_translationAngle; }
                set { m_translationAngle = value; }
            }

            /// <summary>
            /// The three pins appear in the same order as the pin2, pin1, pin9 parameters of
            /// ConfigLaserSignal.
            /// </summary>
            [Browsable(true), ReadOnly(false), Category("Laser Signal"),
            DisplayName("Laser Signal Pin 2"), Description("Laser Signal Pin 2 (Default : LASERON)"),
            XmlSerializable]
            public eLaserSignal LaserSiganlPin2
            {
                get { return m_laserSiganlPin2; }
                set { m_laserSiganlPin2 = value; }
            }
            [Browsable(true), ReadOnly(false), Category("Laser Signal"),
            DisplayName("Laser Signal Pin 1"), Description("Laser Signal Pin 1 (Default : LASER1)"),
            XmlSerializable]
            public eLaserSignal LaserSiganlPin1
            {
                get { return m_laserSiganlPin1; }
                set { m_laserSiganlPin1 = value; }
            }
            [Browsable(true), ReadOnly(false), Category("Laser Signal"),
            DisplayName("Laser Signal Pin 9"), Description("Laser Signal Pin 9 (Default : LASER2)"),
            XmlSerializable]
            public eLaserSignal LaserSiganlPin9
            {
                get { return m_laserSiganlPin9; }
                set { m_laserSiganlPin9 = value; }
            }

            /// <summary>
            /// Defaults to false through its initialiser on both construction paths.
            /// </summary>
            [Browsable(true), ReadOnly(false), Category("Record Siganl"),
            DisplayName("Use Record Signal"), Description("Use Record Signal")]
            public bool UseRecordSignal
            {
                get { return m_useRecordSignal; }
                set { m_useRecordSignal = value; }
            }
            /// <summary>
            /// The four signal types line up with the four signal parameters of the longer
            /// SetTrigger overload.
            /// </summary>
            [Browsable(true), ReadOnly(false), Category("Record Siganl"),
            DisplayName("Record Signal Type 1"), Description("Record Signal Type 1")]
            public eRecordSignal RecordSignalType1
            {
                get { return m_recordSignalType1; }
                set { m_recordSignalType1 = value; }
            }
            [Browsable(true), ReadOnly(false), Category("Record Siganl"),
            DisplayName("Record Signal Type 2"), Description("Record Signal Type 2")]
            public eRecordSignal RecordSignalType2
            {
                get { return m_recordSignalType2; }
                set { m_recordSignalType2 = value; }
            }
            [Browsable(true), ReadOnly(false), Category("Record Siganl"),
            DisplayName("Record Signal Type 3"), Description("Record Signal Type 3")]
            public eRecordSignal RecordSignalType3
            {
                get { return m_recordSignalType3; }
                set { m_recordSignalType3 = value; }
            }
            [Browsable(true), ReadOnly(false), Category("Record Siganl"),
            DisplayName("Record Signal Type 4"), Description("Record Signal Type 4")]
            public eRecordSignal RecordSignalType4
            {
                get { return m_recordSignalType4; }
                set { m_recordSignalType4 = value; }
            }
            /// <summary>
            /// Minimum named in the description is not checked by the setter.
            /// </summary>
            [Browsable(true), ReadOnly(false), Category("Record Siganl"),
            DisplayName("Record Period(㎲)"), Description("Record Period(Minimum 10 ㎲)")]
            public uint RecordPeriod
            {
                get { return m_recordPeriod; }
                set { m_recordPeriod = value; }
            }

            /// <summary>
            /// The description text lists modes 0 to 3, matching the numeric values of
            /// eEthConfigLinkLossMode.
            /// </summary>
            [Browsable(true), ReadOnly(false), Category("Ethernet Connection"),
           DisplayName("Link Loss Config"),
           Description("Mode 0 : Laser Disabled, LIST execution continues.\n" +
               "Mode 1: Laser Disabled, List Execution is stopped.\n" +
               " Mode 2 : simulate external stop. \n" +
               "Mode 3 : Ethernet Link Loss detection switched off.")]
            public eEthConfigLinkLossMode EthernetConfigLinkLoss
            {
                get { return m_ethConfigLinkLoss; }
                set { m_ethConfigLinkLoss = value; }
            }

            /// <summary>
            /// Required by XmlSerializer, which calls it before filling properties from the file.
            /// It sets nothing, so elements absent from the file keep only field initialisers or
            /// type defaults.
            /// </summary>
            public ScannerUnitParam()
            {
            }
            /// <summary>
            /// Builds the full default set. When the file does not exist yet, Load calls Save,
            /// which writes exactly these values.
            /// </summary>
            public ScannerUnitParam(string fileName)
            {
                m_primaryHeadNo = 1;
                m_secondHeadNo = 2;

                m_ControlMode = 0;
                m_laserMode = eLaserMode.CO2;
                m_laserControl = 0;

                m_laserOnDelay = 0;

                m_laserOffDelay = 0;

                m_jumpDelay = 100;
                m_markDelay = 100;
                m_polygonDelay = 100;

                m_laserPeriod = 16;
                m_laser1PulseWidth = 4;

                m_markSpeed = 100;
                m_jumpSpeed = 100;

                m_scaleXYFactor = 100;
                m_scaleZFactor = 100;
                m_firstPulseKiller = 10;

                m_use3DMode = false;
                m_useEncoderFeedbackMode = false;
                // Marking On The Fly
                m_useMarkingOnTheFly = false;
                m_markingOnTheFlyEncoderResolutionX = 1;
                m_markingOnTheFlyEncoderResolutionY = 1;
                m_markingOnTheFlyEncoderResolutionRotate = 1;
                m_markingStartWaitMode = eWaitEncoderMode.NoUse;
                m_ontheFlyCoordinate = eOntheFlyCoordinate.XY;
                m_markingStartEncoderPositionX = 0;
                m_markingRangeMinX = 0;
                m_markingRangeMaxX = 0;
                m_markingRangeMinY = 0;
                m_markingRangeMaxY = 0;
                m_markingRangeMinRotate = 0;
                m_markingRangeMaxRotate = 0;
                m_markingOntheFlyOffsetX = 0;
                m_markingOntheFlyOffsetY = 0;
                m_flySpeedInterlock = 1000; // Default = 1000mm/sec
                m_rotaryEncoderOffset = 0;
                m_markingOntheFlyStageSpeed = 350; // ex : Linear=350mm/sec, Rotate=9.72*16(deg/sec)

                // Fixed absolute default paths; the scanner and laser correction files start out
                // pointing at the same file.
                m_programFile = @"D:\EQPData\TELVIZO.eqpdata\Scanner";
                m_correctionFile = @"D:\EQPData\TELVIZO.eqpdata\Scanner\Cor_1to1.ct5";
                m_laserCorrectionFile = @"D:\EQPData\TELVIZO.eqpdata\Scanner\Cor_1to1.ct5";

                m_scanYSize = 0;
                m_scanXSize = 0;
                m_scanZSize = 0;

                // Kept only for GetScannerParamFile; not serialized.
                m_scannerParamFile = fileName;

                m_translationXOffset = 0;
                m_translationYOffset = 0;
                m_translationAngle = 0;

                // Laser Signal Config
                m_laserSiganlPin2 = eLaserSignal.LASERON;
                m_laserSiganlPin1 = eLaserSignal.LASER1;
                m_laserSiganlPin9 = eLaserSignal.LASER2;

                // Ethernet Config
                m_ethConfigLinkLoss = eEthConfigLinkLossMode.Mode3;
            }

            /// <summary>
            /// Returns the name passed to the fileName constructor. Once Load replaces the bag with
            /// a deserialized instance, the new instance returns null here.
            /// </summary>
            public string GetScannerParamFile()
            {
                return m_scannerParamFile;
            }



        }

        /// <summary>
        /// Holds the constructor's defaults until Load replaces it with the deserialized bag;
        /// exposed through ScannerUnitParamObj.
        /// </summary>
        protected ScannerUnitParam m_scannerUnitParam = null;
        /// <summary>
        /// Path used by both Load and Save, set once in the constructor.
        /// </summary>
        private string m_scannerParamFile = string.Empty;
        protected uint m_deviceNo;
        /// <summary>
        /// Zero as a uint, the same type returned by Open, LoadList, GetMarkingInfo and ReadStatus.
        /// </summary>
        public const uint NO_ERROR = 0;
        private bool isOpenUnit = false;
        /// <summary>
        /// Last commanded position. It is stored only through the locked properties, and nothing in
        /// this class updates it from the hardware.
        /// </summary>
        private double m_commandPosX = 0;
        private double m_commandPosY = 0;
        private double m_commandPosZ = 0;
        /// <summary>
        /// Number of times WaitForEncoderNextRotarySection has wrapped a start angle past the
        /// encoder maximum. It is accessed without the lock used by the properties above.
        /// </summary>
        private int encoderOverflowCount = 0;



        /// <summary>
        /// Order matters. The file name and the default bag must be in place before Load, because
        /// Load builds its serializer from m_scannerUnitParam.GetType() and, for a missing file,
        /// Save serializes that bag. Exceptions from Load propagate out of the constructor, so an
        /// unreadable file leaves no instance.
        /// </summary>
        public ScannerUnit(string fileName)
        {
            m_commandPosX = 0;
            m_commandPosY = 0;
            m_commandPosZ = 0;

            m_scannerParamFile = fileName;
            m_scannerUnitParam = new ScannerUnitParam(fileName);

            Load();
        }



        /// <summary>
        /// Each accessor locks this instance on its own. Callers reading several settings get no
        /// consistent snapshot, and the returned object can be changed without any lock.
        /// </summary>
        public ScannerUnitParam ScannerUnitParamObj
        {
            get { lock (this) return m_scannerUnitParam; }
            set { lock (this) m_scannerUnitParam = value; }
        }

        /// <summary>
        /// The base class itself never changes this flag; it only stores what is set through the
        /// property.
        /// </summary>
        public bool IsOpenUnit
        {
            get { lock (this) return isOpenUnit; }
            set { lock (this) isOpenUnit = value; }
        }

        /// <summary>
        /// Getter and setter each take the lock on their own; reading X, Y and Z one after another
        /// can mix values from different updates.
        /// </summary>
        public double CommandPosX
        {
            get { lock (this) return m_commandPosX; }
            set { lock (this) m_commandPosX = value; }
        }

        public double CommandPosY
        {
            get { lock (this) return m_commandPosY; }
            set { lock (this) m_commandPosY = value; }
        }

        public double CommandPosZ
        {
            get { lock (this) return m_commandPosZ; }
            set { lock (this) m_commandPosZ = value; }
        }
        /// <summary>
        /// Scanner 장비 정보 파일을 읽어 오는 함수
        /// </summary>
        public void Load()
        {
            // Exists is false both for a missing file and for a path that names a directory.
            FileInfo fileInfo = new FileInfo(m_scannerParamFile);
            if (!fileInfo.Exists)
            {
                // The modal dialog blocks the calling thread until it is dismissed. Save then
                // writes the constructor defaults to create the file, and a failure there raises
                // Save's exception out of Load.
                MessageBox.Show(string.Format("파일({0})이 존재하지 않습니다. 기본 데이터의 파일을 생성합니다.",
                m_scannerParamFile), "파일 읽기 에러", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Save();
            }
            else
            {
                try
                {
                    // The serializer is built from the runtime type of the current bag, which the
                    // constructor set to ScannerUnitParam.
                    XmlSerializer deSer =
                    new XmlSerializer(m_scannerUnitParam.GetType());
                    using (StreamReader reader = new StreamReader(m_scannerParamFile))
                    {
                        // Replaces the bag as a whole, without the lock used by
                        // ScannerUnitParamObj. Values absent from the file come from the
                        // parameterless constructor, not from the defaults the fileName
                        // constructor set.
                        m_scannerUnitParam = (ScannerUnitParam)deSer.Deserialize(reader);
                    }
                    UtilUnit.logUnit.SetLog(LogUnit.eLogType.DEBUG, MethodBase.GetCurrentMethod().Name, string.Format("[ScannerUnit] 스캐너 Unit 정보 파일({0}) 읽기 완료",
                    m_scannerParamFile), LogUnit.eLogLevel.MIDDLE);
                }
                catch (Exception ex)
                {
                    // Any failure, including malformed XML, is rethrown as a plain Exception. Its
                    // message is an error code followed by ";ERROR MSG:" and the message of the
                    // cause; the cause is not attached as an inner exception.
                    throw new Exception(string.Format("ERR_SCANNER_FAIL_TO_LOAD_SCANNER_PARAM_FILE;ERROR MSG:{0}", ex.Message));
                }
            }
        }
        /// <summary>
        /// Scanner 장비 정보 파일을 저장하는 함수
        /// </summary>
        public void Save()
        {
            try
            {
                XmlSerializer Ser = new XmlSerializer(typeof(ScannerUnitParam));
                // A StreamWriter opened on a path overwrites an existing file and creates a
                // missing one, but it does not create missing directories.
                using (StreamWriter writer = new StreamWriter(m_scannerParamFile))
                {
                    Ser.Serialize(writer, m_scannerUnitParam);
                }
                UtilUnit.logUnit.SetLog(LogUnit.eLogType.DEBUG, MethodBase.GetCurrentMethod().Name, string.Format("[ScannerUnit] 스캐너 Unit 정보 파일({0}) 쓰기 완료",
                m_scannerParamFile), LogUnit.eLogLevel.MIDDLE);
            }
            catch (Exception ex)
            {
                // Wrapped the same way as in Load, with the save error code in front of the
                // cause's message.
                throw new Exception(string.Format("ERR_SCANNER_FAIL_TO_SAVE_SCANNER_PARAM_FILE;ERROR MSG:{0}", ex.Message));
            }
        }

        /// <summary>
        /// The hardware commands from here down are abstract. This class calls only three of them
        /// itself: GetXYPos, GetBusyStatus and WaitForEncoderRotateRange.
        /// </summary>
        public abstract uint Open();
        public abstract void Close();
        public abstract void Initialize();

        /// <summary>
        /// Each jump variant defaults its last argument to COMMAND, so callers that leave it out
        /// get the COMMAND variant.
        /// </summary>
        public abstract void JumpAbs(double x, double y, eFunctionType type = eFunctionType.COMMAND);
        public abstract void JumpAbs3D(double x, double y, double z, eFunctionType type = eFunctionType.COMMAND);
        public abstract void JumpRel(double x, double y, eFunctionType type = eFunctionType.COMMAND);
        public abstract void JumpRel3D(double x, double y, double z, eFunctionType type = eFunctionType.COMMAND);

        public abstract void JumpAbsZ(double z, eFunctionType type = eFunctionType.COMMAND);
        public abstract void JumpRelZ(double z, eFunctionType type = eFunctionType.COMMAND);

        public abstract void MarkAbs(double x, double y);

        public abstract void ArcAbs(double x, double y, double angle);
        public abstract void ArcRel(double x, double y, double angle);

        public abstract void MarkRel(double x, double y);

        /// <summary>
        /// WaitForMotionCompleted compares these values directly with the command coordinates and
        /// the in-position tolerance, so an implementation must return them in the same unit as the
        /// commands.
        /// </summary>
        public abstract void GetXYPos(out double x, out double y);
        public abstract void GetZPos(out double z);
        /// <summary>
        /// rotateMode defaults to false, as in ReadEncoder below.
        /// </summary>
        public abstract void GetEncoder(out double encoderX, out double encoderY, bool rotateMode = false);
        public abstract uint GetMarkingInfo();
        public abstract uint GetStartStopInfo();
        public abstract void StoreEncoder(uint pos);
        public abstract void ReadEncoder(out double encoder0_0, out double encoder1_0, out double encoder0_1,
         out double encoder1_1, bool rotateMode = false);

        public abstract void WaitForEncoderX(double position);
        public abstract void WaitForEncoderY(double position);
        public abstract void WaitForEncoderRotateX(double angle);
        public abstract void WaitForEncoderRotateY(double angle);
        public abstract void WaitForEncoderRotateXMode(double angle, eEncoderWaitThroughMode mode);
        public abstract void WaitForEncoderRotateYMode(double angle, eEncoderWaitThroughMode mode);
        public abstract void WaitForEncoderXMode(double position, eEncoderWaitThroughMode mode);
        public abstract void WaitForEncoderYMode(double position, eEncoderWaitThroughMode mode);
        public abstract void WaitForEncoderMode(double position, uint encoderNo, eEncoderWaitThroughMode mode);
        /// <summary>
        /// Takes a min/max pair for X and then for Y.
        /// </summary>
        public abstract void WaitForEncoderRange(double minX, double maxX, double minY, double maxY);
        /// <summary>
        /// WaitForEncoderNextRotarySection calls this with the full encoder span as the X pair and
        /// the 30-degree section window as the Y pair.
        /// </summary>
        public abstract void WaitForEncoderRotateRange(double minRotateX, double maxRotateX, double minRotateY, double maxRotateY);

        /// <summary>
        /// X and Y default their resolution to 0, while SetFlyRotate requires an explicit value.
        /// </summary>
        public abstract void SetFlyX(double encoderResolution = 0);
        public abstract void SetFlyY(double encoderResolution = 0);
        public abstract void SetFlyRotate(double encoderResolution);
        public abstract void SetFlyRotatePos(double encoderResolution);
        public abstract void SetRotateCenter(double posX, double posY, eFunctionType type = eFunctionType.COMMAND);
        public abstract void ActivateFlyXY(double encoderResolutionX, double encoderResolutionY);
        public abstract void ActivateFly1Axis(int axis, int mode, double scale, int offset);
        public abstract void Fly_Return(double posX, double posY);

        public abstract void ParkPosition(double posX, double posY, eParkType type = eParkType.VirtualImage);
        public abstract void ParkReturn(double posX, double posY, eParkType type = eParkType.VirtualImage);

        public abstract void InitFly2D(int offsetX = 0, int offsetY = 0);

        /// <summary>
        /// The public setter lets callers reset the count; WaitForEncoderNextRotarySection both
        /// reads and increments it.
        /// </summary>
        public int EncoderOverflowCount
        {
            get { return encoderOverflowCount; }
            set { encoderOverflowCount = value; }
        }

        /// <summary>
        /// Splits the circle into 360/12 = 30-degree sections, shifted by 15 degrees. Offset 50
        /// gives 65/30 = 2.17, which truncates to a count of 2 and jig 3. Offset 350 gives 12.17,
        /// so a count of 12 and jig 1, which means jig numbers repeat 1 to 12. The cast truncates
        /// toward zero and % keeps the sign: offset -45 gives a count of -1 and jig 0.
        /// </summary>
        public void InitRotaryOnTheFlyWeldingCount(double rotaryAngleOffset, out int weldingCount, out int weldingJigNo)
        {
            weldingCount = (int)((rotaryAngleOffset + 15.0) / (360.0 / 12));
            weldingJigNo = (weldingCount % 12) + 1;
        }

        public void WaitForEncoderNextRotarySection(int weldingCount, double rotaryAngleOffset, double encoderResetOffset, out double sectionStartAngle)
        {
            // Converts the int32 count limits to degrees as counts / (counts per rev) * 360. With
            // a resolution of 1,000,000 the maximum is about 773094.11 and the minimum about
            // -773094.11, so one wrap spans about 1546188.23 degrees.
            double maxEncoderValue = Int32.MaxValue / (ScannerUnitParamObj.MarkingOnTheFlyEncoderResolutionRotate) * 360.0;
            double minEncoderValue = Int32.MinValue / (ScannerUnitParamObj.MarkingOnTheFlyEncoderResolutionRotate) * 360.0;

            // Example: count 3, offset 10, reset offset 0 and no overflow give 90 - 15 - 10 = 65,
            // a window from 65 to 95. Each earlier wrap subtracts one full encoder span.
            sectionStartAngle = (weldingCount * 30) - 15 - rotaryAngleOffset - encoderResetOffset - (EncoderOverflowCount * (maxEncoderValue - minEncoderValue));
            // Only one wrap per call and only past the upper limit. Incrementing the count makes
            // later calls subtract the span up front.
            if (sectionStartAngle > maxEncoderValue)
            {
                sectionStartAngle -= (maxEncoderValue - minEncoderValue);
                EncoderOverflowCount += 1;
            }
            // The end is clipped to the encoder maximum. A start of 773080 with a maximum of
            // 773094.11 ends at 773094.11 instead of 773110.
            double sectionEndAngle = (maxEncoderValue < (sectionStartAngle + 30.0)) ? maxEncoderValue : (sectionStartAngle + 30.0);
            // X receives the whole encoder range, so only the Y pair narrows the wait to this
            // section.
            WaitForEncoderRotateRange(minEncoderValue, maxEncoderValue, sectionStartAngle, sectionEndAngle);
        }

        public abstract void SimulateEncoder(uint EncoderNo);
        public abstract void SetControlMode(uint mode);
        public abstract void SetLaesrDelay(int laserOnDelay, uint laserOffDelay);
        public abstract void SetScannerDelay(uint jumpDelay, uint markDelay, uint arcDelay);
        public abstract void SetJumpSpeedCtrl(double speed);
        public abstract void SetJumpSpeed(double speed);
        public abstract void SetMarkSpeed(double speed);
        public abstract void SetStartList(eListNo no);
        public abstract uint LoadList(eListNo no);
        public abstract void SetEndList();
        public abstract void ExecuteList(eListNo no);
        public abstract void StartLoop();
        public abstract void QuitLoop();
        public abstract void AutoChange();
        public abstract bool GetBusyStatus();
        /// <summary>
        /// timeOut is in seconds. Without encoder feedback the method waits the whole timeOut and
        /// then returns with no position check.
        /// </summary>
        public void WaitForMotionCompleted(double commandX, double commandY, int timeOut)
        {
            // DateTime.Now is wall-clock time, so a system clock change while waiting shifts the
            // elapsed time measured against the timeout.
            DateTime startTime = DateTime.Now;
            for (; ; )
            {
                TimeSpan nElapsedTime = DateTime.Now.Subtract(startTime);
                // The timeout is in seconds and compared in milliseconds. The check comes before
                // the position read, so each pass times out first and then tests the position.
                if ((nElapsedTime.TotalMilliseconds > (timeOut * 1000)))
                {
                    throw new Exception("ERR_SCANNER_TIMEOUT_FOR_MOTION_CMPL");
                }

                // Read again on each pass through the locked accessor, so switching the mode while
                // waiting takes effect on the next pass.
                if (ScannerUnitParamObj.UseEncoderFeedbackMode)
                {
                    double positionX = 0.0;
                    double positionY = 0.0;
                    GetXYPos(out positionX, out positionY);
                    // Both axes must be strictly inside the tolerance. With a tolerance of 0.01
                    // and command 10.0, a position of 9.995 passes and 9.99 does not.
                    if ((Math.Abs(commandX - positionX) < Settings.Default.ScannerInPositionValue) && (Math.Abs(commandY - positionY) < Settings.Default.ScannerInPositionValue))
                    {
                        break;
                    }
                }
                else
                {
                    // Without feedback this sleeps the whole timeout and leaves the loop, so this
                    // path never throws the timeout exception.
                    Thread.Sleep(timeOut * 1000);
                    break;
                }
                // A 1 ms request; the real interval depends on the system timer resolution, so
                // polling may run slower.
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// timeOut is in seconds. Because the busy test is at the bottom, the first status read
        /// comes after one sleep, and the timeout is tested only at the top of each pass. Once
        /// GetBusyStatus returns false, the method returns without another timeout check.
        /// </summary>
        public void WaitForListTaskCompleted(int timeOut)
        {
            DateTime startTime = DateTime.Now;
            do
            {
                TimeSpan nElapsedTime = DateTime.Now.Subtract(startTime);
                if ((nElapsedTime.TotalMilliseconds > (timeOut * 1000)))
                {
                    throw new Exception("ERR_SCANNER_TIMEOUT_FOR_LIST_CMP");
                }


                Thread.Sleep(1);
            } while (GetBusyStatus());
        }

        public abstract void SelectCorrectionTable(int no);
        public abstract void StopExecution();
        public abstract uint GetRTCVersion();
        public abstract uint GetDLLVersion();
        /// <summary>
        /// Takes the period first and then two pulse widths, while the settings bag holds
        /// LaserPeriod and a single Laser1PulseWidth.
        /// </summary>
        public abstract void SetLaserTiming(uint halfPeriod, uint laser1PulseWidth, uint laser2PulseWidth);
        public abstract void SetStandby(uint periodHz, uint laserPulseWidthUs);
        /// <summary>
        /// Takes the nested ScannerUnitParam.eLaserMode, the same type as the LaserMode setting.
        /// </summary>
        public abstract void SetLaserMode(ScannerUnitParam.eLaserMode mode);
        public abstract void SetLaserControl(uint mode);
        public abstract void SetFirstPulseKiller(uint width);
        public abstract void LaserSignalOn();
        public abstract void LaserSignalOff();
        public abstract void LaserOnList(double interval);
        /// <summary>
        /// Angle and offset both default atOnce to 1 and type to COMMAND.
        /// </summary>
        public abstract void SetAngle(double angle, uint atOnce = 1, eFunctionType type = eFunctionType.COMMAND);
        public abstract void SetOffset(double offsetX, double offsetY, uint atOnce = 1, eFunctionType type = eFunctionType.COMMAND);

        public abstract void DisableLaser();
        public abstract void EnableLaser();

        public abstract void WriteDA(uint portNo, float value, eFunctionType type = eFunctionType.COMMAND);
        public abstract void SetVectorControl(uint portNo, uint value);
        public abstract void ParaMarkAbs(double x, double y, float powerValue);
        public abstract void ParaMarkRel(double x, double y, float powerValue);
        public abstract void ParaJumpAbs(double x, double y, float powerValue);
        public abstract void ParaJumpRel(double x, double y, float powerValue);
        public abstract void ParaLaserOnPulsesList(double period, uint pulses, float powerValue);
        public abstract void StopTrigger();
        /// <summary>
        /// The two overloads take two or four record signals, the same types as RecordSignalType1
        /// to RecordSignalType4.
        /// </summary>
        public abstract void SetTrigger(uint period, ScannerUnitParam.eRecordSignal signal1, ScannerUnitParam.eRecordSignal signal2);
        public abstract void SetTrigger(uint period, ScannerUnitParam.eRecordSignal signal1, ScannerUnitParam.eRecordSignal signal2,
            ScannerUnitParam.eRecordSignal signal3, ScannerUnitParam.eRecordSignal signal4);

        public abstract void Measurement_status(out uint busy, out uint pos);

        public abstract uint ReadStatus();
        public abstract void GetWaveForm(uint channel, uint number, out Int32[] data);
        public abstract void SetWobbelMode(bool wobbelEnable, double tansversal, double longitudinal, double frequency, Int32 mode);
        public abstract void SetWobbelDirection(Int32 dX, Int32 dY);
        public abstract void SetWobbelVector(double tansversal, double longitudinal, uint period, float power);
        // Laser Signal Config
        public abstract void ConfigLaserSignal(ScannerUnitParam.eLaserSignal pin2, ScannerUnitParam.eLaserSignal pin1, ScannerUnitParam.eLaserSignal pin9);
        public abstract void LongDelay(uint delay);

        // Ethernet Connection Configuration
        public abstract void SetEthernetConfigLinkLoss(ScannerUnitParam.eEthConfigLinkLossMode mode);
        /// <summary>
        /// Returns an int and gives a separate uint error code through its out parameter.
        /// </summary>
        public abstract int CheckEthernetConnection(out uint errorCode);

        public abstract void SaveAndRestartTimer();
        public abstract double GetTime();
    }
}
