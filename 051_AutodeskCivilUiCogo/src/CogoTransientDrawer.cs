/*
 * Builds a temporary MText label centred on a Line's midpoint and rotated to follow the line,
 * turned a half turn for some directions. Height comes from the style when one is given. Otherwise
 * it comes from the annotation scale and is shrunk to fit within three quarters of the line
 * length. A failure while setting height or colour is logged, and the label is still returned.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Colors;


namespace Autodesk.Civil.UiCogo {
  /// <summary>
  /// A helper class
  /// </summary>
  public class CogoTransientDrawer {
    #region static methods

    static double GetTextRotationFromLineAngle (double angle) {
      var threshold = 1.91986217719376253490199877181;

      // Line angles between the threshold and π beyond it get π added, so labels on lines in those
      // directions turn a half turn; all other angles are used as they are.
      if (angle > threshold && angle < Math.PI + threshold)
        return Math.PI + angle;

      return angle;
    }

    public static MText CreateTransientLabelOfLine (Line aLine, string sContents, Color colorFromStyle, double? txtHeightFromStyle) {
      var retText = new MText();

      var startPt = aLine.StartPoint;
      var endPt = aLine.EndPoint;

      var midPt = startPt + startPt.GetVectorTo(endPt) / 2;

      retText.Location = midPt;

      retText.Contents = sContents;

      try {
        if (txtHeightFromStyle.HasValue)
          retText.TextHeight = txtHeightFromStyle.Value;
        else
          SetMtextHeight(retText, aLine.Length);
      } catch (Exception ex) {
        Utils.WriteDebugLog(ex);
      }

      try {
        // A null style colour falls back to white.
        retText.Color = colorFromStyle != null ? colorFromStyle : Color.FromRgb(255, 255, 255);
      } catch (Exception ex) {
        Utils.WriteDebugLog(ex);
      }

      retText.Rotation = GetTextRotationFromLineAngle(aLine.Angle);
      retText.Attachment = AttachmentPoint.MiddleCenter;

      return retText;
    }

    public static void SetMtextHeight (MText text, double lineLength) {
      try {
        text.TextHeight = 0.1 / Convert.ToDouble(Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("CANNOSCALEVALUE"));
      } catch (Exception ex) {
        Utils.WriteDebugLog(ex);
      }

      try {
        var actualTextWidth = text.ActualWidth;
        var lineLenthScope = lineLength * 0.75;

        // Example: a 4-unit line gives a 3-unit scope, so text 6 units wide has its height halved
        // and its width drops to about 3.
        if (lineLenthScope.LessThan(actualTextWidth)) {
          text.TextHeight *= lineLenthScope / actualTextWidth;
        }
      } catch (Exception ex) {
        Utils.WriteDebugLog(ex);
      }
    }
    #endregion
  }
}
