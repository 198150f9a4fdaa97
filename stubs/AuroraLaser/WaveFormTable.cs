// Stand-in for the laser maker's waveform table library (AuroraLaser.Trupulse.DataTables), which
// can't be had here. Only what this program uses: WeldingParamDlg loads the table from
// {DATA_PATH}\External\Tables\waveFormTable.csv and shows a program's PRF0 and PRFmax.
// File layout (plain CSV, comma-separated, no quoting): a header row, then one row per laser
// program, e.g.
//   ProgramNo,PRF0,PRFmax
//   0,100,5000
//   1,200,4000
// ProgramNo is the program number (0 = ScannerParam.eProgramNo.Program0); PRF0 and PRFmax are
// kept as written. Blank lines are skipped.
using System.Collections.Generic;
using System.IO;

namespace AuroraLaser.Trupulse.DataTables
{
    /// <summary>
    /// One laser program's waveform values, as text.
    /// </summary>
    public class WaveFormData
    {
        public string PRF0 { get; set; }
        public string PRFmax { get; set; }
    }

    /// <summary>
    /// The waveform table: one WaveFormData per laser program number.
    /// </summary>
    public class WaveFormTable
    {
        #region Field
        private readonly Dictionary<int, WaveFormData> m_waveForms = new Dictionary<int, WaveFormData>();
        #endregion

        #region Method
        /// <summary>
        /// Replaces the table with the file's rows. A missing file or a row whose ProgramNo is not
        /// a number throws.
        /// </summary>
        public void LoadFromFile(string csvPath)
        {
            m_waveForms.Clear();
            string[] lines = File.ReadAllLines(csvPath);
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length == 0)
                    continue;

                string[] cells = lines[i].Split(',');
                m_waveForms[int.Parse(cells[0].Trim())] = new WaveFormData { PRF0 = cells[1].Trim(), PRFmax = cells[2].Trim() };
            }
        }

        /// <summary>
        /// The row of program number index, or null when the table has none.
        /// </summary>
        public WaveFormData GetWaveForm(int index)
        {
            WaveFormData waveForm;
            return m_waveForms.TryGetValue(index, out waveForm) ? waveForm : null;
        }
        #endregion
    }
}
