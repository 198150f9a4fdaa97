/*
 * Holds one parameter set as private fields behind plain get/set properties, so nothing here
 * checks the ranges given in the property comments. Every setter stores whatever value of its type
 * it receives, and the field initialisers are what a newly constructed set starts with. Two
 * members compute instead of store. SnowManCycleTime combines the four snowman radii with the two
 * lobe velocities through the private EllipsePerimeter helper, and it is worked out afresh on each
 * read. Clone gives an independent copy, which ZigzagEditorDlg edits before writing a further copy
 * back into the shared table.
 */
using System;
using System.Drawing;
using ElteTo.Common;

namespace ElteTo.Scanner.UserControl.ScannerCanvas
{
    /// <summary>
    /// One welding parameter set (scanner, laser, wobbel, ramping and snowman values); the
    /// program keeps 128 of them in ScannerCanvasUserCtrl.ScannerParams, and a draw object picks
    /// one by its parameter ID. Properties marked XmlSerializable are saved with the recipe and
    /// in exported parameter files.
    /// </summary>
    public class ScannerParam
    {
        /// <summary>
        /// Wobbel figure traced around the path.
        /// </summary>
        public enum eWobbelShape
        {
            /// <summary>
            /// The underlying values are Ellipse = 0 and Eight = 1, so default(eWobbelShape) is
            /// Ellipse, the same as m_wobbelShape's initialiser.
            /// </summary>
            Ellipse,
            Eight,
        }

        /// <summary>
        /// Laser program numbers; the order is the row order of the waveform table.
        /// </summary>
        public enum eProgramNo
        {
            /// <summary>
            /// The underlying values follow declaration order, from Program0 = 0 to Program15 = 15.
            /// Casting an int outside 0 to 15 gives a value with no name here rather than an error.
            /// </summary>
            Program0,
            Program1,
            Program2,
            Program3,
            Program4,
            Program5,
            Program6,
            Program7,
            Program8,
            Program9,
            Program10,
            Program11,
            Program12,
            Program13,
            Program14,
            Program15,
        }

        #region Field
        /// <summary>
        /// Starts at 0 in every new instance. This class never derives it from anything, so it
        /// holds whatever was last assigned or loaded.
        /// </summary>
        private int m_no = 0;
        /// <summary>
        /// Color is a struct, so Clone copies it by value along with the other fields.
        /// </summary>
        private Color m_color = Color.Red;
        private double m_markSpeed = 100.0;
        private double m_jumpSpeed = 300.0;
        /// <summary>
        /// This is the only signed delay, so negative values fit. The other delays are uint and
        /// cannot hold anything below 0.
        /// </summary>
        private int m_laserOnDelay = 150;
        private uint m_laserOffDelay = 200;
        private uint m_jumpDelay = 400;
        private uint m_markDelay = 400;
        private uint m_polygonDelay = 0;
        private uint m_numberOfCount = 1;
        /// <summary>
        /// Both laser powers start at 0 W, so a fresh set carries no laser power until one is
        /// entered.
        /// </summary>
        private uint m_laserPower1 = 0;
        private uint m_laserPower2 = 0;
        private double m_laserFrequency = 1.0;
        private double m_laserPulseDuration = 1.0;
        /// <summary>
        /// Defaults to the first table row, Program0.
        /// </summary>
        private eProgramNo m_laserProgramNo = eProgramNo.Program0;
        private double m_spotShotTime = 0.0;
        /// <summary>
        /// Wobbel is off by default. The shape, sizes and frequency below keep their values either
        /// way, so switching it on uses them as they stand.
        /// </summary>
        private bool m_wobbelEnable = false;
        private eWobbelShape m_wobbelShape = eWobbelShape.Ellipse;
        private double m_wobbelTransversal = 1.0;
        private double m_wobbelLongditudinal = 1.0;
        private double m_wobbelFrequency = 100.0;
        /// <summary>
        /// The ramping powers and distances all start at 0, and both slope modes start at false.
        /// Each field is independent here, so setting a distance does not switch anything else on.
        /// </summary>
        private uint m_rampingStartPower = 0;
        private double m_rampingStartDist = 0.0;
        private uint m_rampingEndPower = 0;
        private double m_rampingEndDist = 0.0;
        private bool m_rampingStartSlopeMode = false;
        private bool m_rampingEndSlopeMode = false;
        /// <summary>
        /// Starts at 0.025 mm, the lower end of the range noted on ArcRampingInterval.
        /// </summary>
        private double m_arcRampingInterval = 0.025;
        /// <summary>
        /// Off by default with ID 0. PowerProfileID is stored even while UsePowerProfile is false.
        /// </summary>
        private bool m_usePowerProfile = false;
        private int m_powerProfileID = 0;
        /// <summary>
        /// This is the only zigzag value a set holds; ZigzagEditorDlg reads and writes it through a
        /// clone.
        /// </summary>
        private bool m_zigzagWobbelEnable = false;
        private bool m_snowManEnable = false;
        /// <summary>
        /// Both lobes start as 5 mm circles traced at 10 mm/s, for which SnowManCycleTime gives
        /// about 6.28 s.
        /// </summary>
        private double m_horizontalRadiusOfHead = 5.0;
        private double m_verticalRadiusOfHead = 5.0;
        private double m_horizontalRadiusOfBody = 5.0;
        private double m_verticalRadiusOfBody = 5.0;
        /// <summary>
        /// SnowManCycleTime divides by both velocities. A velocity of 0 makes it positive infinity,
        /// or NaN if that lobe's radii are also 0.
        /// </summary>
        private double m_headVelocity = 10.0;
        private double m_bodyVelocity = 10.0;
        private int m_tiltingAngle = 0;
        #endregion

        #region Property
        [XmlSerializable]
        public int No
        {
            get { return m_no; }
            set { m_no = value; }
        }
        [XmlSerializable]
        public Color Color
        {
            get { return m_color; }
            set { m_color = value; }
        }
        /// <summary>
        /// Draw speed, mm/s.
        /// </summary>
        [XmlSerializable]
        public double MarkSpeed
        {
            get { return m_markSpeed; }
            set { m_markSpeed = value; }
        }
        /// <summary>
        /// mm/s.
        /// </summary>
        [XmlSerializable]
        public double JumpSpeed
        {
            get { return m_jumpSpeed; }
            set { m_jumpSpeed = value; }
        }
        /// <summary>
        /// us; signed, -1000 to 1000.
        /// </summary>
        [XmlSerializable]
        public int LaserOnDelay
        {
            get { return m_laserOnDelay; }
            set { m_laserOnDelay = value; }
        }
        /// <summary>
        /// us.
        /// </summary>
        [XmlSerializable]
        public uint LaserOffDelay
        {
            get { return m_laserOffDelay; }
            set { m_laserOffDelay = value; }
        }
        /// <summary>
        /// us.
        /// </summary>
        [XmlSerializable]
        public uint JumpDelay
        {
            get { return m_jumpDelay; }
            set { m_jumpDelay = value; }
        }
        /// <summary>
        /// us.
        /// </summary>
        [XmlSerializable]
        public uint MarkDelay
        {
            get { return m_markDelay; }
            set { m_markDelay = value; }
        }
        /// <summary>
        /// us.
        /// </summary>
        [XmlSerializable]
        public uint PolygonDelay
        {
            get { return m_polygonDelay; }
            set { m_polygonDelay = value; }
        }
        /// <summary>
        /// The type is uint, so 0 is the smallest value it can hold, and the setter does not refuse
        /// 0.
        /// </summary>
        [XmlSerializable]
        public uint NumberOfCount
        {
            get { return m_numberOfCount; }
            set { m_numberOfCount = value; }
        }
        /// <summary>
        /// Power #1, the core beam, W.
        /// </summary>
        [XmlSerializable]
        public uint LaserPower1
        {
            get { return m_laserPower1; }
            set { m_laserPower1 = value; }
        }
        /// <summary>
        /// Power #2, the ring beam, W.
        /// </summary>
        [XmlSerializable]
        public uint LaserPower2
        {
            get { return m_laserPower2; }
            set { m_laserPower2 = value; }
        }
        /// <summary>
        /// Hz.
        /// </summary>
        [XmlSerializable]
        public double LaserFrequency
        {
            get { return m_laserFrequency; }
            set { m_laserFrequency = value; }
        }
        /// <summary>
        /// us.
        /// </summary>
        [XmlSerializable]
        public double LaserPulseDuration
        {
            get { return m_laserPulseDuration; }
            set { m_laserPulseDuration = value; }
        }
        [XmlSerializable]
        public eProgramNo LaserProgramNo
        {
            get { return m_laserProgramNo; }
            set { m_laserProgramNo = value; }
        }
        /// <summary>
        /// msec.
        /// </summary>
        [XmlSerializable]
        public double SpotShotTime
        {
            get { return m_spotShotTime; }
            set { m_spotShotTime = value; }
        }
        [XmlSerializable]
        public bool WobbelEnable
        {
            get { return m_wobbelEnable; }
            set { m_wobbelEnable = value; }
        }
        [XmlSerializable]
        public eWobbelShape WobbelShape
        {
            get { return m_wobbelShape; }
            set { m_wobbelShape = value; }
        }
        /// <summary>
        /// mm.
        /// </summary>
        [XmlSerializable]
        public double WobbelTransversal
        {
            get { return m_wobbelTransversal; }
            set { m_wobbelTransversal = value; }
        }
        /// <summary>
        /// mm.
        /// </summary>
        [XmlSerializable]
        public double WobbelLongditudinal
        {
            get { return m_wobbelLongditudinal; }
            set { m_wobbelLongditudinal = value; }
        }
        /// <summary>
        /// Hz.
        /// </summary>
        [XmlSerializable]
        public double WobbelFrequency
        {
            get { return m_wobbelFrequency; }
            set { m_wobbelFrequency = value; }
        }
        /// <summary>
        /// %, 0 to 100.
        /// </summary>
        [XmlSerializable]
        public uint RampingStartPower
        {
            get { return m_rampingStartPower; }
            set { m_rampingStartPower = value; }
        }
        /// <summary>
        /// mm, 0 to 1000.
        /// </summary>
        [XmlSerializable]
        public double RampingStartDist
        {
            get { return m_rampingStartDist; }
            set { m_rampingStartDist = value; }
        }
        /// <summary>
        /// %, 0 to 100.
        /// </summary>
        [XmlSerializable]
        public uint RampingEndPower
        {
            get { return m_rampingEndPower; }
            set { m_rampingEndPower = value; }
        }
        /// <summary>
        /// mm, 0 to 1000.
        /// </summary>
        [XmlSerializable]
        public double RampingEndDist
        {
            get { return m_rampingEndDist; }
            set { m_rampingEndDist = value; }
        }
        [XmlSerializable]
        public bool RampingStartSlopeMode
        {
            get { return m_rampingStartSlopeMode; }
            set { m_rampingStartSlopeMode = value; }
        }
        [XmlSerializable]
        public bool RampingEndSlopeMode
        {
            get { return m_rampingEndSlopeMode; }
            set { m_rampingEndSlopeMode = value; }
        }
        /// <summary>
        /// mm, 0.025 to 0.2.
        /// </summary>
        [XmlSerializable]
        public double ArcRampingInterval
        {
            get { return m_arcRampingInterval; }
            set { m_arcRampingInterval = value; }
        }
        [XmlSerializable]
        public bool UsePowerProfile
        {
            get { return m_usePowerProfile; }
            set { m_usePowerProfile = value; }
        }
        [XmlSerializable]
        public int PowerProfileID
        {
            get { return m_powerProfileID; }
            set { m_powerProfileID = value; }
        }
        [XmlSerializable]
        public bool ZigzagWobbelEnable
        {
            get { return m_zigzagWobbelEnable; }
            set { m_zigzagWobbelEnable = value; }
        }
        [XmlSerializable]
        public bool SnowManEnable
        {
            get { return m_snowManEnable; }
            set { m_snowManEnable = value; }
        }
        /// <summary>
        /// mm.
        /// </summary>
        [XmlSerializable]
        public double HorizontalRadiusOfHead
        {
            get { return m_horizontalRadiusOfHead; }
            set { m_horizontalRadiusOfHead = value; }
        }
        /// <summary>
        /// mm.
        /// </summary>
        [XmlSerializable]
        public double VerticalRadiusOfHead
        {
            get { return m_verticalRadiusOfHead; }
            set { m_verticalRadiusOfHead = value; }
        }
        /// <summary>
        /// mm.
        /// </summary>
        [XmlSerializable]
        public double HorizontalRadiusOfBody
        {
            get { return m_horizontalRadiusOfBody; }
            set { m_horizontalRadiusOfBody = value; }
        }
        /// <summary>
        /// mm.
        /// </summary>
        [XmlSerializable]
        public double VerticalRadiusOfBody
        {
            get { return m_verticalRadiusOfBody; }
            set { m_verticalRadiusOfBody = value; }
        }
        /// <summary>
        /// mm/s along the head lobe.
        /// </summary>
        [XmlSerializable]
        public double HeadVelocity
        {
            get { return m_headVelocity; }
            set { m_headVelocity = value; }
        }
        /// <summary>
        /// mm/s along the body lobe.
        /// </summary>
        [XmlSerializable]
        public double BodyVelocity
        {
            get { return m_bodyVelocity; }
            set { m_bodyVelocity = value; }
        }
        /// <summary>
        /// Degrees, 0 to 360.
        /// </summary>
        [XmlSerializable]
        public int TiltingAngle
        {
            // Stored as given: values outside 0 to 360, such as 370 or -10, are not wrapped.
            get { return m_tiltingAngle; }
            set { m_tiltingAngle = value; }
        }

        /// <summary>
        /// Seconds for one snowman figure: the head lobe at HeadVelocity plus the body lobe at
        /// BodyVelocity, each lobe an ellipse of the given radii (Ramanujan's perimeter).
        /// </summary>
        public double SnowManCycleTime
        {
            // Computed on every read from the current fields, not cached, and it carries no
            // XmlSerializable mark. With the defaults, each lobe is a 5 mm circle with a perimeter
            // of 31.416 mm. At 10 mm/s each lobe takes 3.1416 s, so the total is about 6.283 s.
            get
            {
                return EllipsePerimeter(m_horizontalRadiusOfHead, m_verticalRadiusOfHead) / m_headVelocity
                    + EllipsePerimeter(m_horizontalRadiusOfBody, m_verticalRadiusOfBody) / m_bodyVelocity;
            }
        }
        #endregion

        #region Method
        /// <summary>
        /// Every member is a value, so a member-wise copy is a deep copy.
        /// </summary>
        public ScannerParam Clone()
        {
            // MemberwiseClone makes a new object with every field copied. A reference-type field
            // added later would be shared between the copy and the original by this call. Setters
            // on a clone therefore leave the table entry untouched only while all fields stay
            // value types.
            return (ScannerParam)MemberwiseClone();
        }

        /// <summary>
        /// The formula is exact for a circle: a = b = r gives π(6r − 4r) = 2πr. For a = 4 and b =
        /// 2: 3 × 6 = 18, √(14 × 10) ≈ 11.832, 18 − 11.832 = 6.168, and times π that is about
        /// 19.377 mm. Swapping a and b leaves both terms unchanged, so argument order does not
        /// matter.
        /// </summary>
        private static double EllipsePerimeter(double a, double b)
        {
            return Math.PI * (3.0 * (a + b) - Math.Sqrt((3.0 * a + b) * (a + 3.0 * b)));
        }
        #endregion
    }
}
