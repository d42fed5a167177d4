/*
 * Selection helpers that act on every entity of a canvas, plus angle conversion and polar-offset
 * math.
 */
using System;
using System.Windows;

namespace Autodesk.SubassemblyComposer.WorkflowEditor.Preview {
    internal static class Utils2D {
        public static void SelectAll(DrawingCanvas drawingCanvas) {
            for (int i = 0; i < drawingCanvas.Count; i++) {
                drawingCanvas[i].IsSelected = true;
            }
        }

        public static void UnselectAll(DrawingCanvas drawingCanvas) {
            for (int i = 0; i < drawingCanvas.Count; i++) {
                drawingCanvas[i].IsSelected = false;
            }
        }

        public static double RadianToDegree(double rad) {
            // For example, Math.PI radians gives 180 degrees.
            return rad * 180 / Math.PI;
        }

        public static double DegreeToRadian(double deg) {
            return deg * Math.PI / 180;
        }

        /// <summary>
        /// The angle is in radians, measured from +X toward +Y; point (1,1) with angle 0 and length
        /// 5 gives (6,1).
        /// </summary>
        public static Point PolarPoint(Point pt1, double angle, double length) {
            return new Point(pt1.X + length * Math.Cos(angle), pt1.Y + length * Math.Sin(angle));
        }
    }
}
