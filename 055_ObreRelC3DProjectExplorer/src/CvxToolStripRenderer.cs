/*
 * Gives checked toggle buttons a light sky blue fill with a shadow-colored border, and leaves
 * other items to the default professional rendering.
 */
namespace ObreRel.C3D.ProjectExplorer;

internal class CvxToolStripRenderer : ToolStripProfessionalRenderer
{
    protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
    {
        // A checked button without CheckOnClick falls through to the base renderer.
        if (e.Item is ToolStripButton item && item.CheckOnClick && item.Checked)
        {
            Rectangle r = new(Point.Empty, e.Item.Size);
            e.Graphics.FillRectangle(Brushes.LightSkyBlue, r);
            e.Graphics.DrawRectangle(SystemPens.ButtonShadow, r);
        }
        else
        {
            base.OnRenderButtonBackground(e);
        }
    }
}
