/*
 * Converts DXF entities read with IxMilia.Dxf into AddObjectParam records, adds those records to
 * the scanner canvas, and measures the bounds of the drawn objects. GetEntity turns each supported
 * entity into one or more records, and it logs and skips the rest. An Insert yields only its
 * location, and GetCandidate moves a non-insert record by such a location plus a rectangle's
 * origin. AddObjects passes every record to the canvas in order and closes the grouping once at
 * the end. GetRect gathers corner or key points from the drawn objects and hands them to
 * ScreenUtils.GetRect.
 */
using ElteTo.Control.UserControl.Canvas;
using ElteTo.Scanner.UserControl.ScannerCanvas;
using IxMilia.Dxf;
using IxMilia.Dxf.Entities;
using System;
using System.Collections.Generic;
using System.Linq;


namespace GUI.Common
{
    internal static class ParserHelper
    {
        /// <summary>
        /// Returns a copy of nonInsert shifted by the insert's Point1 plus the X and Y of rect; the
        /// width and height of rect are not used. Only the fields each shape kind uses are copied,
        /// so the other fields keep their defaults. Example: an insert at (10,5) and rect at (2,3)
        /// give offset (12,8), so a line from (0,0) to (1,1) becomes (12,8) to (13,9).
        /// </summary>
        public static AddObjectParam GetCandidate(this AddObjectParam insert, AddObjectParam nonInsert, System.Drawing.RectangleF rect)
        {
            var offset = new UnitPoint(insert.Point1.X + rect.X, insert.Point1.Y + rect.Y);
            switch (nonInsert.ObjectType)
            {
                // The center is the shape's own center moved by the offset, and the sweep is kept.
                // Example: offset (12,8) and center (2,3) give center (14,11).
                case "ArcCR":
                    return new AddObjectParam()
                    {
                        ObjectType = "ArcCR",
                        Center = nonInsert.Center + offset,
                        StartAngle = nonInsert.StartAngle,
                        EndAngle = nonInsert.EndAngle,
                        MajorRadius = nonInsert.MajorRadius,
                    };
                // Both end points move by the same offset, so length and direction are kept.
                case "Line":
                    return new AddObjectParam()
                    {
                        ObjectType = "Line",
                        Point1 = nonInsert.Point1 + offset,
                        Point2 = nonInsert.Point2 + offset,
                    };
                case "Dot":
                    return new AddObjectParam()
                    {
                        ObjectType = "Dot",
                        Point1 = offset + nonInsert.Point1,
                    };
                // Moved the same way as a Line, but the record keeps the PolyLine type.
                case "PolyLine":
                    return new AddObjectParam()
                    {
                        ObjectType = "PolyLine",
                        Point1 = nonInsert.Point1 + offset,
                        Point2 = nonInsert.Point2 + offset,
                    };
                // The center, Point1 and Point2 (the bounding corners) are moved by the offset as
                // in the arc case, and the sweep is kept.
                case "Ellipse":
                    return new AddObjectParam()
                    {
                        ObjectType = "Ellipse",
                        Center = nonInsert.Center + offset,
                        Point1 = offset + nonInsert.Point1,
                        Point2 = offset + nonInsert.Point2,
                        StartAngle = nonInsert.StartAngle,
                        EndAngle = nonInsert.EndAngle,
                        RotateAngle = nonInsert.RotateAngle,
                    };
                // Any other type, Insert included, is only logged, and the method falls through to
                // return a default-constructed record.
                default:
                    System.Console.WriteLine("Entity type: " + nonInsert.ObjectType);
                    break;
            }
            return new AddObjectParam();
        }

        /// <summary>
        /// Adds each record to the canvas in list order, so each returned object sits at the same
        /// index as its record. FinalizeGrouping is called once, after all the adds. ToList means a
        /// lazy sequence is enumerated only once. An empty input still calls FinalizeGrouping and
        /// returns an empty list.
        /// </summary>
        public static List<IDrawObject> AddObjects(this IEnumerable<AddObjectParam> dataModelParams, ScannerCanvasUserCtrl scannerCanvas)
        {
            List<IDrawObject> drawObjects = new List<IDrawObject>();
            dataModelParams.ToList().ForEach(param => drawObjects.Add(scannerCanvas.AddObject(param)));
            scannerCanvas.FinalizeGrouping();
            return drawObjects;
        }
        /// <summary>
        /// Builds records in entity order, and entities of any other type only write their type to
        /// the console. X and Y are kept and Z is dropped. Returns a list that is already filled,
        /// not a lazy sequence.
        /// </summary>
        public static IEnumerable<AddObjectParam> GetEntity(this IList<DxfEntity> dxfEntities)
        {
            List <AddObjectParam> dataModelParams = new List<AddObjectParam>();
            dxfEntities.ToList().ForEach(entity =>
            {
                switch (entity.EntityType)
                {
                    case DxfEntityType.Line:
                        var line = (DxfLine)entity;
                        System.Console.WriteLine($"Line from {line.P1} to {line.P2}");
                        dataModelParams.Add(new AddObjectParam() { ObjectType = "Line", Point1 = new UnitPoint(line.P1.X, line.P1.Y), Point2 = new UnitPoint(line.P2.X, line.P2.Y) });
                        break;
                    case DxfEntityType.Circle:
                        var circle = (DxfCircle)entity;
                        System.Console.WriteLine($"Circle with center {circle.Center} and radius {circle.Radius}");
                        // A circle becomes a full ArcCR from 0 to 360 degrees with the same
                        // radius.
                        dataModelParams.Add(new AddObjectParam()
                        {
                            ObjectType = "ArcCR",
                            Center = new UnitPoint(circle.Center.X, circle.Center.Y),
                            StartAngle = 0,
                            EndAngle = 360,
                            MajorRadius = (float)circle.Radius,
                        });
                        break;
                    case DxfEntityType.Arc:
                        var arc = (DxfArc)entity;
                        System.Console.WriteLine($"Arc with center {arc.Center}, radius {arc.Radius}, start angle {arc.StartAngle}, end angle {arc.EndAngle}");
                        // The arc's angles are passed through as read, only narrowed to float.
                        dataModelParams.Add(new AddObjectParam()
                        {
                            ObjectType = "ArcCR",
                            Center = new UnitPoint(arc.Center.X, arc.Center.Y),
                            StartAngle = (float)arc.StartAngle,
                            EndAngle = (float)arc.EndAngle,
                            MajorRadius = (float)arc.Radius,
                        });
                        break;
                    // Each vertex becomes a straight segment to the next vertex. The last vertex
                    // joins back to the first only when the polyline is closed.
                    // Example: 4 vertices give 4 segments when closed, the last running from v3
                    // to v0, and 3 when open.
                    case DxfEntityType.LwPolyline:
                        var polyline = (DxfLwPolyline)entity;
                        System.Console.WriteLine($"LwPolyline with {polyline.Vertices.Count} vertices:");
                        // Starts at -1 so that the first increment gives index 0.
                        var idx = -1;
                        foreach (var vertex in polyline.Vertices)
                        {
                            // The position in the list, so a repeated vertex takes its own successor.
                            idx++;
                            // With zero vertices the loop does not run. With one vertex on a
                            // closed polyline, a zero-length segment from that vertex to itself is
                            // added.
                            if (idx == polyline.Vertices.Count - 1 && !polyline.IsClosed)
                                break;
                            var ptnext = (idx < polyline.Vertices.Count - 1) ? polyline.Vertices[idx + 1] : polyline.Vertices[0];
                            dataModelParams.Add(new AddObjectParam() { ObjectType = "PolyLine", Point1 = new UnitPoint(vertex.X, vertex.Y), Point2 = new UnitPoint(ptnext.X, ptnext.Y) });
                        }
                        break;
                    case DxfEntityType.Insert:
                        var insert = (DxfInsert)entity;
                        System.Console.WriteLine($"Insert block at position ({insert.Location.X}, {insert.Location.Y}, {insert.Location.Z})");
                        // Only the insertion point's X and Y are stored; GetCandidate uses this
                        // Point1 as its base offset.
                        dataModelParams.Add(new AddObjectParam() { ObjectType = "Insert", Point1 = new UnitPoint(insert.Location.X, insert.Location.Y) });
                        break;
                    case DxfEntityType.Ellipse:
                        var ellipse = (DxfEllipse)entity;
                        System.Console.WriteLine($"Ellipse with center {ellipse.Center}, major axis direction {ellipse.MajorAxis}, and normal {ellipse.Normal}, start {ellipse.StartParameter}, end {ellipse.EndParameter} ");
                        // The corners use the major and minor axis lengths as half-widths along X
                        // and Y, with no rotation applied. Example: center (10,10), major length 4
                        // and minor length 2 give corners (6,8) and (14,12).
                        UnitPoint ellipsePt1 = new UnitPoint(ellipse.Center.X - ellipse.MajorAxis.Length, ellipse.Center.Y - ellipse.MinorAxis().Length);
                        UnitPoint ellipsePt2 = new UnitPoint(ellipse.Center.X + ellipse.MajorAxis.Length, ellipse.Center.Y + ellipse.MinorAxis().Length);
                        dataModelParams.Add(new AddObjectParam()
                        {
                            ObjectType = "Ellipse",
                            Center = new UnitPoint(ellipse.Center.X, ellipse.Center.Y),
                            Point1 = ellipsePt1,
                            Point2 = ellipsePt2,
                            StartAngle = (float)HitUtil.RadiansToDegrees(ellipse.StartParameter),
                            EndAngle = (float)HitUtil.RadiansToDegrees(ellipse.EndParameter),
                            RotateAngle = CalculateRotationAngle(ellipse),
                        });
                        break;
                    case DxfEntityType.ModelPoint:
                        var modelPoint = (DxfModelPoint)entity;
                        System.Console.WriteLine($"ModelPoint at ({modelPoint.Location.X}, {modelPoint.Location.Y}, {modelPoint.Location.Z})");
                        // A model point becomes a Dot at its X and Y.
                        dataModelParams.Add(new AddObjectParam() { ObjectType = "Dot", Point1 = new UnitPoint(modelPoint.Location.X, modelPoint.Location.Y) });
                        break;
                    default:
                        System.Console.WriteLine($"Entity type: {entity.EntityType}");
                        break;
                }
            }
            );
            return dataModelParams;
        }
        /// <summary>
        /// Collects points that bound each drawn object and returns ScreenUtils.GetRect over them,
        /// with 0 as the second argument. Line, SnowMan and ZigZag give two points, Group four, Dot
        /// one and Spline only its center. Arc3Point, Arc, EllipseTool and RectangleTool give the
        /// four corners of their ClientRect. Objects of other types add no points.
        /// </summary>
        public static System.Drawing.RectangleF GetRect(this IList<IDrawObject> drawObjects)
        {
            var ptList = new List<UnitPoint>();
            drawObjects.ToList().ForEach(obj =>
            {
                switch (obj)
                {
                    case Line _:
                        ptList.Add(((Line)obj).P1);
                        ptList.Add(((Line)obj).P2);
                        break;
                    case Dot _:
                        ptList.Add(((Dot)obj).P1);
                        break;
                    case Spline _:
                        ptList.Add(((Spline)obj).Center);
                        break;
                    case SnowMan _:
                        ptList.Add(((SnowMan)obj).P1);
                        ptList.Add(((SnowMan)obj).P2);
                        break;
                    case Group _:
                        ptList.Add(((Group)obj).P1);
                        ptList.Add(((Group)obj).P2);
                        ptList.Add(((Group)obj).P3);
                        ptList.Add(((Group)obj).P4);
                        break;
                    // Switch cases are tested from top to bottom, so an object that matches both
                    // Arc3Point and Arc is handled here.
                    case Arc3Point _:
                        var rec3 = ((Arc3Point)obj).ClientRect;
                        // Adding all four corners covers the whole client rectangle, whichever way
                        // its Top and Bottom run.
                        ptList.Add(new UnitPoint(rec3.Left, rec3.Bottom));
                        ptList.Add(new UnitPoint(rec3.Left, rec3.Top));
                        ptList.Add(new UnitPoint(rec3.Right, rec3.Bottom));
                        ptList.Add(new UnitPoint(rec3.Right, rec3.Top));
                        break;
                    case Arc _:
                        var rect = ((Arc)obj).ClientRect;
                        ptList.Add(new UnitPoint(rect.Left, rect.Bottom));
                        ptList.Add(new UnitPoint(rect.Left, rect.Top));
                        ptList.Add(new UnitPoint(rect.Right, rect.Bottom));
                        ptList.Add(new UnitPoint(rect.Right, rect.Top));
                        break;
                    case ZigZag _:
                        ptList.Add(((ZigZag)obj).P1);
                        ptList.Add(((ZigZag)obj).P2);
                        break;
                    case EllipseTool _:
                        var ell = ((EllipseTool)obj).ClientRect;
                        ptList.Add(new UnitPoint(ell.Left, ell.Bottom));
                        ptList.Add(new UnitPoint(ell.Left, ell.Top));
                        ptList.Add(new UnitPoint(ell.Right, ell.Bottom));
                        ptList.Add(new UnitPoint(ell.Right, ell.Top));
                        break;
                    case RectangleTool _:
                        var rt = ((RectangleTool)obj).ClientRect;
                        ptList.Add(new UnitPoint(rt.Left, rt.Bottom));
                        ptList.Add(new UnitPoint(rt.Left, rt.Top));
                        ptList.Add(new UnitPoint(rt.Right, rt.Bottom));
                        ptList.Add(new UnitPoint(rt.Right, rt.Top));
                        break;
                    default:
                        break;
                }
            });
            return ScreenUtils.GetRect(ptList, 0);
        }
        /// <summary>
        /// Returns the direction of the major axis in degrees, measured from the positive X axis,
        /// in the range -180 to 180. Example: axis (0,1) gives 90, and axis (-1,0) gives 180.
        /// </summary>
        public static float CalculateRotationAngle(DxfEllipse ellipse)
        {
            var axis = ellipse.MajorAxis;
            var angle = (float)(Math.Atan2(axis.Y, axis.X) * (180.0 / Math.PI)); // Convert radians to degrees
            return angle;
        }
    }


}
