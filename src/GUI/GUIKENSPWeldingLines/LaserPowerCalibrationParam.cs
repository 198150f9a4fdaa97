using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace GUI.GUIKENSPWeldingLines
{
    /// <summary>
    /// Power calibration of the two laser beams, Power #1 (core, center beam) and Power #2 (ring
    /// beam), read from the calibration CSV files named in the system recipe. Each row of a file
    /// is one calibration point, its comma-separated values as numbers.
    /// </summary>
    public class LaserPowerCalibrationParam
    {
        #region Field
        private List<double[]> m_centerBeamTable = new List<double[]>();
        private List<double[]> m_ringBeamTable = new List<double[]>();
        #endregion

        #region Property
        public List<double[]> CenterBeamTable
        {
            get { lock (this) { return m_centerBeamTable; } }
        }
        public List<double[]> RingBeamTable
        {
            get { lock (this) { return m_ringBeamTable; } }
        }
        #endregion

        #region Method
        /// <summary>
        /// Reloads both tables. The system recipe returns "" for a file not set yet, so an empty
        /// or missing file gives an empty table.
        /// </summary>
        public void Initialize(string centerBeamCsvFile, string ringBeamCsvFile)
        {
            List<double[]> centerBeamTable = ReadCsvFile(centerBeamCsvFile);
            List<double[]> ringBeamTable = ReadCsvFile(ringBeamCsvFile);

            lock (this)
            {
                m_centerBeamTable = centerBeamTable;
                m_ringBeamTable = ringBeamTable;
            }
        }

        /// <summary>
        /// Rows whose values are not all numbers, such as a header line or a blank line, are
        /// skipped.
        /// </summary>
        private static List<double[]> ReadCsvFile(string csvFile)
        {
            List<double[]> table = new List<double[]>();

            if (string.IsNullOrEmpty(csvFile) || !File.Exists(csvFile))
                return table;

            foreach (string line in File.ReadAllLines(csvFile))
            {
                string[] cells = line.Split(',');
                double[] row = new double[cells.Length];
                bool isNumberRow = true;

                for (int i = 0; i < cells.Length; i++)
                {
                    if (!double.TryParse(cells[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out row[i]))
                        isNumberRow = false;
                }

                if (isNumberRow)
                    table.Add(row);
            }

            return table;
        }
        #endregion
    }
}
