// Stand-in for the IxMilia.Dxf library, which the package registry does not serve: only what this program calls.
// It reads ASCII DXF (pairs of lines: a group code, then its value). The ENTITIES section becomes
// DxfFile.Entities in file order, the BLOCKS section one DxfBlock per BLOCK..ENDBLK. Entity types it
// does not model (TEXT, HATCH, SPLINE, POLYLINE/VERTEX, ...) are skipped. A file that is not DXF throws.
using IxMilia.Dxf.Entities;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace IxMilia.Dxf
{
    /// <summary>
    /// A DXF drawing: the top-level entities and the block definitions.
    /// </summary>
    public class DxfFile
    {
        #region Properties
        public IList<DxfEntity> Entities { get; } = new List<DxfEntity>();
        public IList<DxfBlock> Blocks { get; } = new List<DxfBlock>();
        #endregion

        #region Load
        /// <summary>
        /// Reads an ASCII DXF file. Throws InvalidDataException when the file is not DXF.
        /// </summary>
        public static DxfFile Load(string path)
        {
            var pairs = ReadPairs(File.ReadAllLines(path));
            if (pairs.Count == 0 || !pairs[0].Is("SECTION"))
                throw new InvalidDataException($"Not an ASCII DXF file: {path}");

            var file = new DxfFile();
            int i = 0;
            while (i < pairs.Count && !pairs[i].Is("EOF"))
            {
                // 0 SECTION, 2 <name>, ..., 0 ENDSEC
                if (!pairs[i++].Is("SECTION"))
                    continue;
                string section = (i < pairs.Count && pairs[i].Code == 2) ? pairs[i++].Value : "";
                while (i < pairs.Count && !pairs[i].Is("ENDSEC"))
                {
                    var record = ReadRecord(pairs, ref i);
                    if (section == "ENTITIES")
                        AddEntity(file.Entities, record);
                    else if (section == "BLOCKS" && record[0].Is("BLOCK"))
                        file.Blocks.Add(ReadBlock(pairs, ref i, record));
                }
                i++;
            }
            return file;
        }
        #endregion

        #region Parsing
        private struct Pair
        {
            public int Code;
            public string Value;
            public bool Is(string name) => Code == 0 && Value == name;
            public double Double => double.Parse(Value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private static List<Pair> ReadPairs(string[] lines)
        {
            var pairs = new List<Pair>();
            for (int n = 0; n + 1 < lines.Length; n += 2)
            {
                if (!int.TryParse(lines[n].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int code))
                    throw new InvalidDataException($"Line {n + 1} is not a DXF group code: '{lines[n]}'");
                if (code == 999) continue;   // comment
                pairs.Add(new Pair { Code = code, Value = lines[n + 1].Trim() });
                if (pairs[pairs.Count - 1].Is("EOF")) break;
            }
            return pairs;
        }

        /// <summary>
        /// Returns the pairs from the code 0 at i up to the next code 0, and moves i there.
        /// </summary>
        private static List<Pair> ReadRecord(List<Pair> pairs, ref int i)
        {
            var record = new List<Pair> { pairs[i++] };
            while (i < pairs.Count && pairs[i].Code != 0)
                record.Add(pairs[i++]);
            return record;
        }

        private static DxfBlock ReadBlock(List<Pair> pairs, ref int i, List<Pair> header)
        {
            var block = new DxfBlock { Name = header.Where(p => p.Code == 2).Select(p => p.Value).FirstOrDefault() ?? "" };
            while (i < pairs.Count && !pairs[i].Is("ENDSEC"))
            {
                var record = ReadRecord(pairs, ref i);
                if (record[0].Is("ENDBLK"))
                    break;
                AddEntity(block.Entities, record);
            }
            return block;
        }

        private static void AddEntity(IList<DxfEntity> entities, List<Pair> record)
        {
            DxfPoint Point(int code, DxfPoint initial = null) => new DxfPoint(Get(code, initial?.X ?? 0), Get(code + 10, initial?.Y ?? 0), Get(code + 20, initial?.Z ?? 0));
            double Get(int code, double initial) { var p = record.FindLast(q => q.Code == code); return p.Value == null ? initial : p.Double; }

            switch (record[0].Code == 0 ? record[0].Value : "")
            {
                case "LINE":
                    entities.Add(new DxfLine(Point(10), Point(11)));
                    break;
                case "CIRCLE":
                    entities.Add(new DxfCircle(Point(10), Get(40, 0)));
                    break;
                case "ARC":
                    entities.Add(new DxfArc(Point(10), Get(40, 0), Get(50, 0), Get(51, 360)));
                    break;
                case "LWPOLYLINE":
                    var polyline = new DxfLwPolyline { IsClosed = ((int)Get(70, 0) & 1) != 0 };
                    double x = 0;
                    foreach (var p in record)
                    {
                        if (p.Code == 10) x = p.Double;
                        else if (p.Code == 20) polyline.Vertices.Add(new DxfLwPolylineVertex(x, p.Double));
                    }
                    entities.Add(polyline);
                    break;
                case "INSERT":
                    entities.Add(new DxfInsert(Point(10)));
                    break;
                case "ELLIPSE":
                    var majorAxis = Point(11);
                    var normal = Point(210, new DxfPoint(0, 0, 1));
                    entities.Add(new DxfEllipse(Point(10), new DxfVector(majorAxis.X, majorAxis.Y, majorAxis.Z), new DxfVector(normal.X, normal.Y, normal.Z),
                        Get(40, 1), Get(41, 0), Get(42, 2 * Math.PI)));
                    break;
                case "POINT":
                    entities.Add(new DxfModelPoint(Point(10)));
                    break;
                default:
                    break;   // not modelled
            }
        }
        #endregion
    }

    /// <summary>
    /// A block definition: its name (group code 2) and the entities between BLOCK and ENDBLK.
    /// </summary>
    public class DxfBlock
    {
        public string Name { get; set; }
        public IList<DxfEntity> Entities { get; } = new List<DxfEntity>();
    }

    public class DxfPoint
    {
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public DxfPoint(double x, double y, double z) { X = x; Y = y; Z = z; }
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", X, Y, Z);
    }

    public class DxfVector
    {
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);
        public DxfVector(double x, double y, double z) { X = x; Y = y; Z = z; }
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", X, Y, Z);
    }

    /// <summary>
    /// Imported with "using static" by RecipeWeldingLines; nothing in it is called.
    /// </summary>
    public static class DxfAcadVersionExtensions
    {
    }
}
