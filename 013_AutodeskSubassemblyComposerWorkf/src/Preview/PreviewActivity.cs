/*
 * Lets the user drag elevation, offset and surface target markers in the preview to change their
 * values. Mouse-down hit tests the control and keeps the topmost entity whose PreviewId contains a
 * target label. Each later move builds a draft target from that entity's stored value, shifted by
 * the pointer movement divided by the zoom scale. Mouse-up writes the last draft back into the
 * workflow model and clears both. State lives in static fields, so one drag is tracked at a time.
 * While a target is held, the move and wheel handlers return false.
 */
using System;
using System.Windows;
using System.Windows.Media;

using Autodesk.SubassemblyComposer.WorkflowEngine;
using Point = System.Windows.Point;

namespace Autodesk.SubassemblyComposer.WorkflowEditor.Preview
{
  internal class PreviewActivity
  {
    /// <summary>
    /// Latest draft built during a drag. When it is null at mouse-up, nothing is written.
    /// </summary>
    public static WorkflowEngine.Target DraftTarget;
    /// <summary>
    /// Entity held by the current drag. It is set during mouse-down hit testing and cleared at
    /// mouse-up.
    /// </summary>
    private static Entity2D storedHitTarget;
    public static bool OnMouseLeftButtonDown(PreviewControl ctrl, Point mousePos)
    {
      PointHitTestParameters p = new PointHitTestParameters(mousePos);

      // No filter is passed, so every visual under the point reaches the callback in WPF's
      // top-to-bottom order.
      VisualTreeHelper.HitTest(ctrl, null, new HitTestResultCallback(HitTargetTestResult), p);
      return true;
    }

    public static bool OnMouseLeftButtonUp(SubassemblyDocument subassembly)
    {
      if (storedHitTarget != null)
      {
        if (DraftTarget != null)
        {
          ResetATarget(DraftTarget, subassembly);
          DraftTarget = null;
        }
        storedHitTarget = null;
      }
      return true;
    }

    public static bool OnMouseWheel()
    {
      if (storedHitTarget != null)
        return false;
      return true;
    }
    public static bool OnMouseMove(SubassemblyDocument subassembly, double zoomScale, Point mousePos, Point lastMousePosition)
    {
      if (storedHitTarget != null)
      {
        // The movement is the delta since the previous mouse position, not since the drag began.
        DraftTarget = GetDraftTarget(storedHitTarget, subassembly, zoomScale, mousePos.X - lastMousePosition.X, mousePos.Y - lastMousePosition.Y);
        return false;
      }
      // Moving without a held target discards any draft.
      DraftTarget = null;
      return true;
    }

    private static HitTestResultBehavior HitTargetTestResult(System.Windows.Media.HitTestResult raw)
    {
      PointHitTestResult result = raw as PointHitTestResult;
      Entity2D entity = result.VisualHit as Entity2D;

      if (entity != null && !string.IsNullOrEmpty(entity.PreviewId))
      {
        if (entity.PreviewId.Contains(PreviewControl.LABEL_ELEVATIONTARGET)
            || entity.PreviewId.Contains(PreviewControl.LABEL_OFFSETTARGET)
            || entity.PreviewId.Contains(PreviewControl.LABEL_SURFACETARGET))
        {
          storedHitTarget = entity;
        }
      }
      // Stop ends the walk after the first result, so only the topmost visual is examined and
      // overlapping entities beneath it are ignored.
      return HitTestResultBehavior.Stop;
    }

    private static WorkflowEngine.Target GetDraftTarget(Entity2D hitTarget, SubassemblyDocument subassembly, double zoomScale, double moveX, double moveY)
    {
      double zoomRatio = zoomScale;
      if (hitTarget == null || string.IsNullOrEmpty(hitTarget.PreviewId))
        return null;

      if (hitTarget.PreviewId.Contains(PreviewControl.LABEL_ELEVATIONTARGET))
      {
        // The target name is the rest of PreviewId after dropping the label's length from its
        // start.
        string targetName = hitTarget.PreviewId.Substring(PreviewControl.LABEL_ELEVATIONTARGET.Length);
        PreviewElevationTarget newTarget = null;

        foreach (PreviewElevationTarget et in subassembly.Geometries.elevationTargets.Values)
        {
          // Names are compared case-insensitively, and the first match wins.
          if (string.Compare(targetName, et.Name, true) == 0)
          {
            newTarget = et;
            break;
          }
        }
        if (newTarget != null)
        {
          // Screen y grows downward, so dragging down lowers the elevation. A value of 10 with
          // moveY 20 at zoom 4 gives 10 − 20/4 = 5.
          double newValue = newTarget.Value - moveY / zoomRatio;
          return new PreviewElevationTarget(newTarget.Name, true, newValue);
        }
      }
      else if (hitTarget.PreviewId.Contains(PreviewControl.LABEL_OFFSETTARGET))
      {
        string targetName = hitTarget.PreviewId.Substring(PreviewControl.LABEL_OFFSETTARGET.Length);
        PreviewOffsetTarget newTarget = null;

        foreach (PreviewOffsetTarget et in subassembly.Geometries.offsetTargets.Values)
        {
          if (string.Compare(targetName, et.Name, true) == 0)
          {
            newTarget = et;
            break;
          }
        }
        if (newTarget != null)
        {
          // Offset follows x directly. A value of 3 with moveX 20 at zoom 4 gives 3 + 20/4 = 8.
          double newValue = newTarget.Value + moveX / zoomRatio;
          return new PreviewOffsetTarget(newTarget.Name, true, newValue);
        }
      }
      else if (hitTarget.PreviewId.Contains(PreviewControl.LABEL_SURFACETARGET))
      {
        string targetName = hitTarget.PreviewId.Substring(PreviewControl.LABEL_SURFACETARGET.Length);
        PreviewSurfaceTarget newTarget = null;

        foreach (PreviewSurfaceTarget et in subassembly.Geometries.surfaceTargets.Values)
        {
          if (string.Compare(targetName, et.Name, true) == 0)
          {
            newTarget = et;
            break;
          }
        }
        if (newTarget != null)
        {
          // Starts from the first surface point's elevation. The new value fills the second and
          // fourth entries of the array, and ResetATarget reads it back from SurfacePoints[0].
          double newValue = newTarget.SurfacePoints[0].Elevation - moveY / zoomRatio;
          return new PreviewSurfaceTarget(newTarget.Name, newTarget.IsValid, new double[] { 1000, newValue, -1000, newValue });
        }
      }
      return null;
    }
    /// <summary>
    /// Turns a draft into a default input parameter of the matching target type and writes its
    /// value into the workflow root's model property named after the target. Any other target type
    /// leaves param null and writes nothing.
    /// </summary>
    private static void ResetATarget(Target target, SubassemblyDocument subassembly)
    {
      IParameter param = null;
      double value = 0;
      if (target is PreviewSurfaceTarget)
      {
        param = ParameterTypeRegister.CreateDefaultTargetParameter(target.Name, target.IsValid, typeof(SurfaceTargetParameter), ParameterDirection.Input);
        value = (target as PreviewSurfaceTarget).SurfacePoints[0].Elevation;
      }
      else if (target is PreviewElevationTarget)
      {
        param = ParameterTypeRegister.CreateDefaultTargetParameter(target.Name, target.IsValid, typeof(ElevationTargetParameter), ParameterDirection.Input);
        value = (target as PreviewElevationTarget).Value;
      }
      else if (target is PreviewOffsetTarget)
      {
        param = ParameterTypeRegister.CreateDefaultTargetParameter(target.Name, target.IsValid, typeof(OffsetTargetParameter), ParameterDirection.Input);
        value = (target as PreviewOffsetTarget).Value;
      }
      if (param != null)
      {
        System.Activities.Presentation.Model.ModelItem rootItem = subassembly.Workflow.WorkflowDesigner.Context.Services.GetService<System.Activities.Presentation.Services.ModelService>().Root;
        // The value is rounded with TargetParameter.Round and parsed from text. ParamValue is then
        // set to the parameter's display format before ModelProperty_Modify applies it.
        value = TargetParameter.Round(value);
        String tmpValue = value.ToString();
        param.ParseValue(tmpValue);
        param.ParamValue = param.FormatDisplayValue();
        ParameterFactory.ModelProperty_Modify(rootItem,
            subassembly.Workflow.ModelProperties,
            param,
            "ParamValue",
            target.Name);
      }
    }
  }
}
