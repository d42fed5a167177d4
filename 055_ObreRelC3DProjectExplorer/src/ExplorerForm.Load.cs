/*
 * Prepares the explorer window once the form has loaded. It records whether the active civil
 * document is metric, and it loads embedded bitmaps into the image lists and tool items using a
 * resource prefix and image size taken from the form's Graphics. It then restores the preference,
 * layout, report and table styles from files under the last-used-styles path. The preferences
 * style is read first because its flags decide which other style files are read and which entry of
 * each vertical-scale drop-down is labelled as current. The layout is applied and the UI
 * initialised before drawing objects are gathered, and the tab-change handlers and document and
 * form event subscriptions are attached only after that. It ends by running the dynamic object-set
 * actions and sending a launch waypoint that carries their update count and three preference
 * flags.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Autodesk.Civil.ApplicationServices;
using static ObreRel.C3D.ProjectExplorer.ProjectExplorerApplication;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;


namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : Form
    {

        #region"EventHandlers"
        #region"Form-related"
        //  Confirmed Used By Designer
        private void explorerForm_Load(object sender, EventArgs e)
        {
            /* Several setups that need to be set or checked on form load after the form has been rendered. */

            CivilDocument civilDocument = CivilApplication.ActiveDocument;
            // With no active civil document, CvxUtilities.IsMetric is not assigned here and keeps
            // whatever value it already held, so later unit formatting uses that earlier setting.
            if (civilDocument != null)
                CvxUtilities.IsMetric = CvxUtilities.IsMetricCivilDocument(civilDocument);


            //  Windows image list stuff needs to be set here.
            NativeMethods.SetImageListBackColor(imageList_16.Handle, -1);

            // Both values are placeholders that the scaling call overwrites through its return
            // value and out parameter. They are declared outside the using block so the resource
            // prefix and size stay in scope for the whole block.
            var result = "";
            var size = new Size();
            // The Graphics object is needed only by the scaling call, but every bitmap load sits
            // inside the block so that it runs with the prefix and size that call produced. The
            // Graphics is disposed when the block ends.
            using (var graph = this.CreateGraphics())
            {
                // The returned string is put in front of every resource name below, so it selects
                // which set of embedded bitmaps is loaded. The out size becomes the ImageSize of
                // each image list this method fills.
                result = CvxUtilities.GetWindowsScalingFactor(graph, out size);

                // The list is cleared and resized before anything is added, so every image below
                // is stored at the scaled size rather than at the designer's size. Images of a
                // different pixel size are stretched to fit when they are added.
                imageList_16.Images.Clear();
                imageList_16.ImageSize = size;

                //  First images are for generic
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "corridor_16.png"));
                // Each Add appends, so an image's index equals its position in this sequence:
                // corridor_16 is index 0, this one is 1 and drawing_opened_16 is 2. Any code that
                // picks these images by index depends on this exact order.
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "corridor_out_of_date_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "drawing_opened_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "assembly_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "subassembly_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "assembly_baseline_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "assembly_offset_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "surface_tin_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "alignment_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "alignment_curb_return_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "alignment_offset_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "alignment_rail_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "alignment_utility_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "point_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "point_group_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "site_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "feature_line_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "parcel_collection_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "profile_design_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "profile_surface_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "profile_create_from_file_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "intersection_profile_grade_rules_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "offset_profile_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "profile_superimposed_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "profile_corridor_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "surface_grid_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "surface_grid_volume_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "surface_tin_volume_16.png"));
                // Several slots, such as indices 28 to 31 here, load drawing_opened_16.png again
                // as separate Bitmap objects. Removing or merging them would shift the index of
                // every image added after them.
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "drawing_opened_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "drawing_opened_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "drawing_opened_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "drawing_opened_16.png"));
                // Counting from index 0 on the corridor image, this surface_tin_violation entry
                // sits at index 32. The index of an entry equals its line position in this run
                // minus the position of the first Add.
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "surface_tin_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "pipe_network_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "pipe_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "structure_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "drawing_opened_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "sample_line_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "drawing_opened_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "drawing_opened_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "drawing_opened_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "drawing_opened_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "drawing_opened_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "sample_line_group_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "drawing_opened_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "drawing_opened_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "drawing_opened_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "surface_corridor_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "part_builder_line_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "part_builder_arc_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "drawing_opened_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "point_marker_circle_cross_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "point_marker_circle_dot_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "drawing_opened_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "subassembly_group_mod_left_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "subassembly_group_mod_right_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "subassembly_group_mod_both_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "drawing_opened_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "cant_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "drawing_opened_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "drawing_opened_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "object_set_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "object_set_export_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "pipe_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "structure_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "generic_warning_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "part_builder_block_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "point_marker_square_cross_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "drawing_opened_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "point_marker_square_circle_cross_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "drawing_opened_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "drawing_opened_16.png"));
                // The violation variants of the profile and alignment types form one contiguous
                // run of indices, separate from their plain icons near the top of the list.
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "intersection_profile_grade_rules_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "profile_corridor_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "profile_create_from_file_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "offset_profile_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "profile_superimposed_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "profile_surface_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "profile_design_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "alignment_curb_return_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "alignment_offset_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "alignment_rail_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "alignment_utility_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "alignment_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "drawing_opened_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "drawing_opened_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "point_marker_square_circle_dot_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "point_marker_square_circle_x_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "point_marker_square_dot_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "object_set_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "assembly_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "surface_corridor_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "surface_grid_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "surface_grid_volume_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "surface_tin_volume_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "generic_block_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "pipe_network_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "point_group_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "sample_line_group_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "feature_line_violation_16.png"));
                // The shortcut variants begin here, at index 100. New icons are safest appended
                // after the last entry, because an insertion here renumbers every later image.
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "corridor_data_shortcut_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "surface_shortcut_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "pipe_network_shortcut_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "alignment_shortcut_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "alignment_curb_return_shortcut_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "alignment_offset_shortcut_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "alignment_rail_shortcut_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "alignment_utility_shortcut_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "intersection_profile_grade_rules_shortcut_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "profile_corridor_shortcut_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "profile_create_from_file_shortcut_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "offset_profile_shortcut_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "profile_superimposed_shortcut_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "profile_surface_shortcut_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "profile_data_shortcut_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "surface_corridor_shortcut_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "surface_grid_data_shortcut_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "surface_grid_volume_data_shortcut_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "surface_tin_volume_data_shortcut_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "generic_unlock_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "generic_lock_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "parcel_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "object_set_table_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "object_set_export_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "parcel_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "subassembly_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "structure_with_pipe_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "pipe_shortcut_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "structure_shortcut_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "assembly_baseline_shortcut_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "assembly_shortcut_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "assembly_offset_shortcut_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "part_builder_catalog_generic_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "surface_triangle_exclude_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "surface_triangle_include_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "point_exclude_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "point_include_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "surface_cell_exclude_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "surface_cell_include_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "alignment_create_bar_spiral_add_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "alignment_layout_fixed_curve_three_point_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "alignment_layout_fixed_line_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "alignment_spiral_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "alignment_fixed_curve_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "alignment_fixed_line_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "superelevation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "profile_create_bar_pvi_draw_no_curve_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "profile_pvi_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "alignment_pi_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "surface_cell_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "surface_triangle_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "alignment_pi_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "corridor_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "pressure_network_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "pressure_pipes_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "fitting_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "appurtenance_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "pressure_network_shortcut_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "pressure_pipes_shortcut_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "fitting_shortcut_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "appurtenance_shortcut_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "pressure_network_violation_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "subassembly_link_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "subassembly_marker_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "subassembly_shape_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "part_builder_part_size_viewmode_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "property_set_16.png"));
                // These resource names are used exactly as written, with or without the _16
                // suffix. The Bitmap constructor raises an exception if the assembly has no
                // embedded resource with the composed name.
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "property_automatic.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "property_anchor.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "property_classification.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "property_formula.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "property_graphic.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "property_location.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "property_manual_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "property_material.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "add_property_definition_project.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "property_set_create_enabled.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "property_set_remove_enabled.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "catchment_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "flow_path_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "catchment_group_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "Propertyset_warning_16.png"));
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "body_16.png"));
                // This is the last image list entry, at index 183, which gives imageList_16 a
                // total of 184 images.
                imageList_16.Images.Add(new Bitmap(this.GetType(), result + "3D_Solid_16.png"));

                // Each assignment from here on creates its own Bitmap from the embedded resource,
                // so the alignment drop-down and its first menu item hold two separate objects
                // loaded from the same file.
                ddCreateAlignment.Image = new Bitmap(this.GetType(), result + "alignment_create_16.png");
                mnAlignCreateTools.Image = new Bitmap(this.GetType(), result + "alignment_create_16.png");
                mnAlignBestFit.Image = new Bitmap(this.GetType(), result + "alignment_best_fit_create_16.png");
                mnAlignFromObjects.Image = new Bitmap(this.GetType(), result + "alignment_create_from_polyline_16.png");
                mnAlignFromCorridor.Image = new Bitmap(this.GetType(), result + "alignment_from_corridor_create_16.png");
                mnAlignFromNetwork.Image = new Bitmap(this.GetType(), result + "alignment_from_network_parts_create_16.png");
                mnAlignFromPressureNetwork.Image = new Bitmap(this.GetType(), result + "alignment_from_pressure_network_create_16.png");
                mnAlignFromExisting.Image = new Bitmap(this.GetType(), result + "alignment_from_existing_create_16.png");
                mnAlignOffset.Image = new Bitmap(this.GetType(), result + "alignment_offset_16.png");
                mnAlignWidening.Image = new Bitmap(this.GetType(), result + "alignment_offset_insert_widening_16.png");

                // Profile creation items and the profile-type visibility toggles reuse the file
                // names of the matching imageList_16 entries, so a toggle and a tree entry of the
                // same profile type show the same picture.
                ddCreateProfile.Image = new Bitmap(this.GetType(), result + "profile_create_by_layout_16.png");
                mnCreateSurfaceProfile.Image = new Bitmap(this.GetType(), result + "profile_create_from_surface_16.png");
                mnCreateProfileFromFile.Image = new Bitmap(this.GetType(), result + "profile_create_from_file_16.png");
                mnCreateProfileFromCorridor.Image = new Bitmap(this.GetType(), result + "profile_corridor_16.png");
                btnShowCorridorProfiles.Image = new Bitmap(this.GetType(), result + "profile_corridor_16.png");
                btnShowCurbReturnProfiles.Image = new Bitmap(this.GetType(), result + "intersection_profile_grade_rules_16.png");
                btnShowEgProfiles.Image = new Bitmap(this.GetType(), result + "profile_surface_16.png");
                btnShowFgProfiles.Image = new Bitmap(this.GetType(), result + "profile_design_16.png");
                btnShowFileProfiles.Image = new Bitmap(this.GetType(), result + "profile_create_from_file_16.png");
                btnShowOffsetProfiles.Image = new Bitmap(this.GetType(), result + "offset_profile_16.png");
                btnShowSuperimposedProfiles.Image = new Bitmap(this.GetType(), result + "profile_superimposed_16.png");

                // The alignment pane-layout list is rebuilt at the scaled size with five entries.
                // Index 0 is double horizontal with view, 1 is double vertical with view, 2 is
                // single with view, 3 is double horizontal third and 4 is single.
                ilAlignmentPanesLayout.Images.Clear();
                ilAlignmentPanesLayout.ImageSize = size;
                ilAlignmentPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_horizontal_with_view_16.png"));
                ilAlignmentPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_vertical_with_view_16.png"));
                ilAlignmentPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_single_with_view_16.png"));
                ilAlignmentPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_horizontal_third_16.png"));
                ilAlignmentPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_single_16.png"));

                // The zoom-mode drop-down button shows the same picture as its "all" item, which
                // suggests it starts out displaying that mode.
                ddbtnPvZoomMode.Image = new Bitmap(this.GetType(), result + "view_zoom_16.png");
                ddItmPvZoomModeAll.Image = new Bitmap(this.GetType(), result + "view_zoom_16.png");
                ddItmPvZoomModeStationOnly.Image = new Bitmap(this.GetType(), result + "view_zoom_station_only_16.png");
                ddItmPvZoomModeElevOnly.Image = new Bitmap(this.GetType(), result + "view_zoom_elevation_only_16.png");

                // btnCreateAssembly gets its only image here. The assembly pane list that follows
                // differs from the alignment list at index 1, a triple vertical layout, and at
                // index 3, a triple horizontal layout.
                btnCreateAssembly.Image = new Bitmap(this.GetType(), result + "assembly_create_16.png");

                ilAssemblyPanesLayout.Images.Clear();
                ilAssemblyPanesLayout.ImageSize = size;
                ilAssemblyPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_horizontal_with_view_16.png"));
                ilAssemblyPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_triple_vertical_with_view_16.png"));
                ilAssemblyPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_single_with_view_16.png"));
                ilAssemblyPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_triple_horizontal_16.png"));
                ilAssemblyPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_single_16.png"));

                // In the assembly viewer the offset-only item reuses the station-only bitmap. The
                // same pairing appears in the subassembly, corridor and section zoom menus.
                ddbtnAvZoomMode.Image = new Bitmap(this.GetType(), result + "view_zoom_16.png");
                ddItmAvZoomModeAll.Image = new Bitmap(this.GetType(), result + "view_zoom_16.png");
                ddItmAvZoomModeOffsetOnly.Image = new Bitmap(this.GetType(), result + "view_zoom_station_only_16.png");
                ddItmAvZoomModeElevOnly.Image = new Bitmap(this.GetType(), result + "view_zoom_elevation_only_16.png");

                // This single refresh image sits apart from the base-subassembly pane list, which
                // uses the same five layouts in the same order as the alignment list.
                btnUpdateSubassemblies.Image = new Bitmap(this.GetType(), result + "subassemblies_Refresh_16.png");

                ilBaseSubassemblyPanesLayout.Images.Clear();
                ilBaseSubassemblyPanesLayout.ImageSize = size;
                ilBaseSubassemblyPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_horizontal_with_view_16.png"));
                ilBaseSubassemblyPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_vertical_with_view_16.png"));
                ilBaseSubassemblyPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_single_with_view_16.png"));
                ilBaseSubassemblyPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_horizontal_third_16.png"));
                ilBaseSubassemblyPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_single_16.png"));

                ddbtnUvZoomMode.Image = new Bitmap(this.GetType(), result + "view_zoom_16.png");
                ddItmUvZoomModeAll.Image = new Bitmap(this.GetType(), result + "view_zoom_16.png");
                ddItmUvZoomModeOffsetOnly.Image = new Bitmap(this.GetType(), result + "view_zoom_station_only_16.png");
                ddItmUvZoomModeElevOnly.Image = new Bitmap(this.GetType(), result + "view_zoom_elevation_only_16.png");

                // The corridor toolbar images cover create, rebuild and four station-navigation
                // buttons. The left and right codes buttons reuse the subassembly left and right
                // group bitmaps that also appear in imageList_16.
                btnCreateCorridor.Image = new Bitmap(this.GetType(), result + "corridor_create_16.png");
                btnRebuildCorridors.Image = new Bitmap(this.GetType(), result + "corridor_rebuild_16.png");
                btnCvMoveToStartStation.Image = new Bitmap(this.GetType(), result + "generic_first_over_16.png");
                btnCvMoveToPreviousStation.Image = new Bitmap(this.GetType(), result + "generic_previous_over_16.png");
                btnCvMoveToNextStation.Image = new Bitmap(this.GetType(), result + "generic_next_over_16.png");
                btnCvMoveToEndStation.Image = new Bitmap(this.GetType(), result + "generic_last_over_16.png");
                btnCorridorCodesLeft.Image = new Bitmap(this.GetType(), result + "subassembly_group_mod_left_16.png");
                btnCorridorCodesRight.Image = new Bitmap(this.GetType(), result + "subassembly_group_mod_right_16.png");

                // The corridor pane list repeats the five-entry alignment layout order, so the
                // same index means the same arrangement in both lists.
                ilCorridorPanesLayout.Images.Clear();
                ilCorridorPanesLayout.ImageSize = size;
                ilCorridorPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_horizontal_with_view_16.png"));
                ilCorridorPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_vertical_with_view_16.png"));
                ilCorridorPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_single_with_view_16.png"));
                ilCorridorPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_horizontal_third_16.png"));
                ilCorridorPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_single_16.png"));

                ddbtnCvZoomMode.Image = new Bitmap(this.GetType(), result + "view_zoom_16.png");
                ddItmCvZoomModeAll.Image = new Bitmap(this.GetType(), result + "view_zoom_16.png");
                ddItmCvZoomModeOffsetOnly.Image = new Bitmap(this.GetType(), result + "view_zoom_station_only_16.png");
                ddItmCvZoomModeElevOnly.Image = new Bitmap(this.GetType(), result + "view_zoom_elevation_only_16.png");

                // The drop-down and both of its create items load the same file three times,
                // giving three independent Bitmap objects.
                ddCreatePointGroup.Image = new Bitmap(this.GetType(), result + "point_group_create_16.png");
                mnCreatePoints.Image = new Bitmap(this.GetType(), result + "point_group_create_16.png");
                mnCreatePointGroup.Image = new Bitmap(this.GetType(), result + "point_group_create_16.png");
                mnCOGOfromCorridor.Image = new Bitmap(this.GetType(), result + "point_create_from_corridor_16.png");
                mnCreateBlocksFromPoints.Image = new Bitmap(this.GetType(), result + "blocks_create_from_cogo_points_16.png");
                btnApplyPointFilter.Image = new Bitmap(this.GetType(), result + "filter_apply_16.png");
                btnRemoveTriangleFilter.Image = new Bitmap(this.GetType(), result + "filter_remove_16.png");

                // The point-group property-set toggle shows the generic property-set picture. The
                // pipe and pressure network toggles further down use the same picture.
                cbShowPointGroupPropertySets.Image = new Bitmap(this.GetType(), result + "property_set_16.png");

                // Point groups have only three layouts. Index 0 is double horizontal third, 1 is
                // double vertical third and 2 is single, so indices are not interchangeable with
                // the five-entry lists.
                ilPointGroupPanesLayout.Images.Clear();
                ilPointGroupPanesLayout.ImageSize = size;
                ilPointGroupPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_horizontal_third_16.png"));
                ilPointGroupPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_vertical_third_16.png"));
                ilPointGroupPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_single_16.png"));

                // The surface creation drop-down and its eight menu items each receive a distinct
                // creation-source bitmap, except the drop-down and its first item, which share a
                // file.
                ddCreateSurface.Image = new Bitmap(this.GetType(), result + "surface_create_16.png");
                mnCreateSurface.Image = new Bitmap(this.GetType(), result + "surface_create_16.png");
                mnCreateSurfaceFromDEM.Image = new Bitmap(this.GetType(), result + "surface_grid_create_from_dem_16.png");
                mnCreateSurfaceFromCloud.Image = new Bitmap(this.GetType(), result + "surface_from_point_cloud_16.png");
                mnCreateSurfaceFromTIN.Image = new Bitmap(this.GetType(), result + "surface_create_from_tin_16.png");
                mnCreateSurfaceFromGIS.Image = new Bitmap(this.GetType(), result + "create_surface_from_gis_16.png");
                mnCreateSurfaceFromGrading.Image = new Bitmap(this.GetType(), result + "grading_detached_surface_create_16.png");
                mnCreateSurfaceFromCorridor.Image = new Bitmap(this.GetType(), result + "surface_from_corridor_create_16.png");
                mnCreateCroppedSurface.Image = new Bitmap(this.GetType(), result + "surface_create_cropped_surface_16.png");

                // The four surface-type toggles reuse the bitmaps of the matching surface entries
                // in imageList_16.
                btnShowTinSurfaces.Image = new Bitmap(this.GetType(), result + "surface_tin_16.png");
                btnShowTinVolumeSurfaces.Image = new Bitmap(this.GetType(), result + "surface_tin_volume_16.png");
                btnShowGridSurfaces.Image = new Bitmap(this.GetType(), result + "surface_grid_16.png");
                btnShowGridVolumeSurfaces.Image = new Bitmap(this.GetType(), result + "surface_grid_volume_16.png");
                btnApplyTriangleFilter.Image = new Bitmap(this.GetType(), result + "filter_apply_16.png");
                btnRemovePointFilter.Image = new Bitmap(this.GetType(), result + "filter_remove_16.png");

                // The surface pane list uses the same three layouts, in the same order, as the
                // point-group list.
                ilSurfacePanesLayout.Images.Clear();
                ilSurfacePanesLayout.ImageSize = size;
                ilSurfacePanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_horizontal_third_16.png"));
                ilSurfacePanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_vertical_third_16.png"));
                ilSurfacePanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_single_16.png"));

                // The feature-line creation drop-down and its five menu items are set here. The
                // site button and site filter that follow use the generic site bitmaps.
                ddCreateSiteFeatureLine.Image = new Bitmap(this.GetType(), result + "feature_line_create_16.png");
                mnCreateFeatureLine.Image = new Bitmap(this.GetType(), result + "feature_line_create_16.png");
                mnCreateFeatureLineFromObjects.Image = new Bitmap(this.GetType(), result + "feature_line_create_from_objects_16.png");
                mnCreateFeatureLineFromAlignment.Image = new Bitmap(this.GetType(), result + "feature_line_create_from_alignment_16.png");
                mnCreateFeatureLineFromCorridor.Image = new Bitmap(this.GetType(), result + "feature_line_corridor_link_16.png");
                mnCreateFeatureLineFromOffset.Image = new Bitmap(this.GetType(), result + "feature_Offset_16.png");

                btnCreateFeatureLinesSite.Image = new Bitmap(this.GetType(), result + "site_create_16.png");
                ddSiteFilterFeatureLines.Image = new Bitmap(this.GetType(), result + "site_16.png");

                // Feature lines get the five-entry layout order, unlike parcels and catchments,
                // which get the three-entry order.
                ilFeatureLinesPanesLayout.Images.Clear();
                ilFeatureLinesPanesLayout.ImageSize = size;
                ilFeatureLinesPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_horizontal_with_view_16.png"));
                ilFeatureLinesPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_vertical_with_view_16.png"));
                ilFeatureLinesPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_single_with_view_16.png"));
                ilFeatureLinesPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_horizontal_third_16.png"));
                ilFeatureLinesPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_single_16.png"));

                // The feature-line zoom menu labels its middle item station-only, matching the
                // profile, network and pressure viewers rather than the offset-only viewers.
                ddbtnFvZoomMode.Image = new Bitmap(this.GetType(), result + "view_zoom_16.png");
                ddItmFvZoomModeAll.Image = new Bitmap(this.GetType(), result + "view_zoom_16.png");
                ddItmFvZoomModeStationOnly.Image = new Bitmap(this.GetType(), result + "view_zoom_station_only_16.png");
                ddItmFvZoomModeElevOnly.Image = new Bitmap(this.GetType(), result + "view_zoom_elevation_only_16.png");

                // All four parcel creation items load the same layout bitmap, each as its own
                // object.
                ddCreateSiteParcel.Image = new Bitmap(this.GetType(), result + "parcel_create_by_layout_16.png");
                mnCreateParcels.Image = new Bitmap(this.GetType(), result + "parcel_create_by_layout_16.png");
                mnCreateParcelFromObjects.Image = new Bitmap(this.GetType(), result + "parcel_create_by_layout_16.png");
                mnCreateRightOfWay.Image = new Bitmap(this.GetType(), result + "parcel_create_by_layout_16.png");

                btnCreateParcelsSite.Image = new Bitmap(this.GetType(), result + "site_create_16.png");
                ddSiteFilterParcels.Image = new Bitmap(this.GetType(), result + "site_16.png");

                // The parcel pane list has the three-entry order: double horizontal third, double
                // vertical third, then single.
                ilParcelsPanesLayout.Images.Clear();
                ilParcelsPanesLayout.ImageSize = size;
                ilParcelsPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_horizontal_third_16.png"));
                ilParcelsPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_vertical_third_16.png"));
                ilParcelsPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_single_16.png"));

                // The catchment group button and the catchment filter drop-down both show the
                // catchment-group bitmap, loaded twice.
                ddCreateCatchment.Image = new Bitmap(this.GetType(), result + "surface_catchment_area_create_16.png");
                mnCreateCatchmentFromObject.Image = new Bitmap(this.GetType(), result + "catchment_create_from_object_16.png");
                mnCreateCatchmentFromSurface.Image = new Bitmap(this.GetType(), result + "catchment_create_from_surface_16.png");
                btnCreateCatchmentGroup.Image = new Bitmap(this.GetType(), result + "catchment_group_16.png");
                ddCatchmentFilter.Image = new Bitmap(this.GetType(), result + "catchment_group_16.png");

                // The catchment pane list uses the three-entry order, so index 2 always means the
                // single pane.
                ilCatchmentsPanesLayout.Images.Clear();
                ilCatchmentsPanesLayout.ImageSize = size;
                ilCatchmentsPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_horizontal_third_16.png"));
                ilCatchmentsPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_vertical_third_16.png"));
                ilCatchmentsPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_single_16.png"));

                // The start and end structure drop-downs share the structure file, and the two
                // pick buttons share the pick-object file, each loaded as a separate bitmap.
                ddCreateNetwork.Image = new Bitmap(this.GetType(), result + "network_create_from_layout_16.png");
                mnCreatePipeNetwork.Image = new Bitmap(this.GetType(), result + "network_create_from_layout_16.png");
                mnCreateNetworkFromObjects.Image = new Bitmap(this.GetType(), result + "pipe_network_create_from_object_16.png");
                btnEditPipeRun.Image = new Bitmap(this.GetType(), result + "pipe_network_edit_16.png");
                ddStartStructure.Image = new Bitmap(this.GetType(), result + "structure_16.png");
                ddEndStructure.Image = new Bitmap(this.GetType(), result + "structure_16.png");
                // A check box that carries an image shows it next to or in place of its text,
                // depending on its appearance settings.
                cbLockToSelectedPipe.Image = new Bitmap(this.GetType(), result + "generic_lock_16.png");
                btnPickStartStructure.Image = new Bitmap(this.GetType(), result + "generic_pick_object_16.png");
                btnPickEndStructure.Image = new Bitmap(this.GetType(), result + "generic_pick_object_16.png");

                cbShowPipeNetworkPropertySets.Image = new Bitmap(this.GetType(), result + "property_set_16.png");

                // The pipe-network pane list uses the five-entry order, so indices 0 to 2 are the
                // layouts with a view and 3 and 4 are the ones without.
                ilPipeNetworkPanesLayout.Images.Clear();
                ilPipeNetworkPanesLayout.ImageSize = size;
                ilPipeNetworkPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_horizontal_with_view_16.png"));
                ilPipeNetworkPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_vertical_with_view_16.png"));
                ilPipeNetworkPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_single_with_view_16.png"));
                ilPipeNetworkPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_horizontal_third_16.png"));
                ilPipeNetworkPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_single_16.png"));

                // The network viewer's zoom menu follows the station/elevation naming used by the
                // profile viewer.
                ddbtnNvZoomMode.Image = new Bitmap(this.GetType(), result + "view_zoom_16.png");
                ddItmNvZoomModeAll.Image = new Bitmap(this.GetType(), result + "view_zoom_16.png");
                ddItmNvZoomModeStationOnly.Image = new Bitmap(this.GetType(), result + "view_zoom_station_only_16.png");
                ddItmNvZoomModeElevOnly.Image = new Bitmap(this.GetType(), result + "view_zoom_elevation_only_16.png");

                // The pressure-network drop-down, its create item and the pipe-run drop-down are
                // set before that viewer's own pane list and zoom menu.
                ddCreatePressureNetwork.Image = new Bitmap(this.GetType(), result + "pressure_network_create_16.png");
                mnCreatePressureNetwork.Image = new Bitmap(this.GetType(), result + "pressure_network_create_16.png");
                ddPressurePipeRun.Image = new Bitmap(this.GetType(), result + "pressure_network_16.png");

                cbShowPressureNetworkPropertySets.Image = new Bitmap(this.GetType(), result + "property_set_16.png");

                // The pressure-network pane list repeats the five-entry order used for pipe
                // networks.
                ilPressureNetworkPanesLayout.Images.Clear();
                ilPressureNetworkPanesLayout.ImageSize = size;
                ilPressureNetworkPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_horizontal_with_view_16.png"));
                ilPressureNetworkPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_vertical_with_view_16.png"));
                ilPressureNetworkPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_single_with_view_16.png"));
                ilPressureNetworkPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_horizontal_third_16.png"));
                ilPressureNetworkPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_single_16.png"));

                ddbtnRvZoomMode.Image = new Bitmap(this.GetType(), result + "view_zoom_16.png");
                ddItmRvZoomModeAll.Image = new Bitmap(this.GetType(), result + "view_zoom_16.png");
                ddItmRvZoomModeStationOnly.Image = new Bitmap(this.GetType(), result + "view_zoom_station_only_16.png");
                ddItmRvZoomModeElevOnly.Image = new Bitmap(this.GetType(), result + "view_zoom_elevation_only_16.png");

                // The sample-line toolbar reuses the same first, previous, next and last bitmaps
                // as the corridor station buttons.
                btnCreateSampleLines.Image = new Bitmap(this.GetType(), result + "sample_line_group_create_new_16.png");
                btnSvMoveToStartStation.Image = new Bitmap(this.GetType(), result + "generic_first_over_16.png");
                btnSvMoveToPreviousStation.Image = new Bitmap(this.GetType(), result + "generic_previous_over_16.png");
                btnSvMoveToNextStation.Image = new Bitmap(this.GetType(), result + "generic_next_over_16.png");
                btnSvMoveToEndStation.Image = new Bitmap(this.GetType(), result + "generic_last_over_16.png");

                // The sample-line pane list uses the five-entry order, like corridors.
                ilSampleLinePanesLayout.Images.Clear();
                ilSampleLinePanesLayout.ImageSize = size;
                ilSampleLinePanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_horizontal_with_view_16.png"));
                ilSampleLinePanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_vertical_with_view_16.png"));
                ilSampleLinePanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_single_with_view_16.png"));
                ilSampleLinePanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_horizontal_third_16.png"));
                ilSampleLinePanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_single_16.png"));

                ddbtnSvZoomMode.Image = new Bitmap(this.GetType(), result + "view_zoom_16.png");
                ddItmSvZoomModeAll.Image = new Bitmap(this.GetType(), result + "view_zoom_16.png");
                ddItmSvZoomModeOffsetOnly.Image = new Bitmap(this.GetType(), result + "view_zoom_station_only_16.png");
                ddItmSvZoomModeElevOnly.Image = new Bitmap(this.GetType(), result + "view_zoom_elevation_only_16.png");

                // The property-set reference and property-set buttons share three files: create,
                // remove and definition edit. Each button still receives its own Bitmap object.
                btnPSetRefAdd.Image = new Bitmap(this.GetType(), result + "property_set_create_enabled.png");
                btnPSetRefRemove.Image = new Bitmap(this.GetType(), result + "property_set_remove_enabled.png");
                btnManagePropertySetDefs.Image = new Bitmap(this.GetType(), result + "property_set_definition_edit_16.png");

                btnManagePropertySets.Image = new Bitmap(this.GetType(), result + "property_set_definition_edit_16.png");
                btnPropertySetAdd.Image = new Bitmap(this.GetType(), result + "property_set_create_enabled.png");
                btnPropertySetRemove.Image = new Bitmap(this.GetType(), result + "property_set_remove_enabled.png");
                ddPropertySetRefsFilter.Image = new Bitmap(this.GetType(), result + "part_builder_catalog_generic_16.png");

                // The property-set-definition pane list uses the three-entry order.
                ilPropertySetDefsPanesLayout.Images.Clear();
                ilPropertySetDefsPanesLayout.ImageSize = size;
                ilPropertySetDefsPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_horizontal_third_16.png"));
                ilPropertySetDefsPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_vertical_third_16.png"));
                ilPropertySetDefsPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_single_16.png"));

                btnCreateBlock.Image = new Bitmap(this.GetType(), result + "blocks_create_from_cogo_points_16.png");

                // The block pane list has its own three entries. Index 0 is triple horizontal, 1
                // is triple vertical then horizontal and 2 is single.
                ilBlockPanesLayout.Images.Clear();
                ilBlockPanesLayout.ImageSize = size;
                ilBlockPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_triple_horizontal_16.png"));
                ilBlockPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_triple_vertical_then_horizontal_16.png"));
                ilBlockPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_single_16.png"));

                // The object-set toolbar covers adding and deleting sets, running actions, showing
                // history and adding, moving, removing and filtering items. The delete and
                // item-remove buttons share a file but get separate bitmaps.
                btnAddObjectSet.Image = new Bitmap(this.GetType(), result + "object_set_create_new_16.png");
                btnDeleteObjectSet.Image = new Bitmap(this.GetType(), result + "generic_delete_16.png");
                btnRunActions.Image = new Bitmap(this.GetType(), result + "object_set_run_all_actions_16.png");
                btnRunThisAction.Image = new Bitmap(this.GetType(), result + "object_set_run_action_16.png");
                btnReportHistory.Image = new Bitmap(this.GetType(), result + "AeccPublishKml_ToolTip_Exclamation_16.png");
                btnAddObjectsToObjectSet.Image = new Bitmap(this.GetType(), result + "generic_add_16.png");
                btnObjectSetItemMoveTop.Image = new Bitmap(this.GetType(), result + "surface_property_up_top_arrow_16.png");
                btnObjectSetItemMoveUp.Image = new Bitmap(this.GetType(), result + "generic_up_arrow_16.png");
                btnObjectSetItemMoveDown.Image = new Bitmap(this.GetType(), result + "generic_down_arrow_16.png");
                btnObjectSetItemMoveBottom.Image = new Bitmap(this.GetType(), result + "surface_property_down_bottom_arrow_16.png");
                btnObjectSetItemRemove.Image = new Bitmap(this.GetType(), result + "generic_delete_16.png");
                btnClearObjectSet.Image = new Bitmap(this.GetType(), result + "AeccEventViewerError_16.png");
                btnObjectSetItemUseObjectTable.Image = new Bitmap(this.GetType(), result + "object_set_show_object_table_type_16.png");
                btnAddObjectSetItemFilter.Image = new Bitmap(this.GetType(), result + "filter_apply_16.png");
                btnRemoveObjectSetItemFilter.Image = new Bitmap(this.GetType(), result + "filter_remove_16.png");
                btnObjectSetItemNotes.Image = new Bitmap(this.GetType(), result + "report_16.png");

                // The object-set pane list is triple horizontal, then double horizontal third,
                // then single.
                ilObjectSetPanesLayout.Images.Clear();
                ilObjectSetPanesLayout.ImageSize = size;
                ilObjectSetPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_triple_horizontal_16.png"));
                ilObjectSetPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_double_horizontal_third_16.png"));
                ilObjectSetPanesLayout.Images.Add(new Bitmap(this.GetType(), result + "pane_layout_single_16.png"));

                // One Bitmap object is shared by all 14 search buttons below. Anything done to
                // that bitmap through one button, such as disposing or editing it, affects every
                // one of them.
                var zoomPic = new Bitmap(this.GetType(), result + "zoom_16.png");
                btnSearchAlignments.Image = zoomPic;
                btnSearchAssemblies.Image = zoomPic;
                btnSearchBaseSubassemblies.Image = zoomPic;
                btnSearchBlocks.Image = zoomPic;
                btnSearchCorridors.Image = zoomPic;
                btnSearchParcels.Image = zoomPic;
                btnSearchCatchments.Image = zoomPic;
                btnSearchPipeNetworks.Image = zoomPic;
                btnSearchPointGroups.Image = zoomPic;
                btnSearchPressureNetworks.Image = zoomPic;
                btnSearchSampleLineGroups.Image = zoomPic;
                btnSearchPropertySetDefs.Image = zoomPic;
                btnSearchSites.Image = zoomPic;
                btnSearchSurfaces.Image = zoomPic;

                // totalsImage is a form field loaded with the same prefix as the rest, so it
                // follows the scaled image set like every other picture.
                totalsImage = new Bitmap(this.GetType(), result + "part_builder_part_size_viewmode_16.png");
            }

            // The font size is in points because no unit is given. views_FontAscentPx scales the
            // family's cell ascent by its em height and by 1.25 times that size. For example, with
            // a cell ascent of 1800 and an em height of 2048, the value is 1.25 × 8 × 1800 / 2048
            // ≈ 8.79.
            fontProfileViews = new Font("Segoe UI", 8);
            views_FontAscentPx = 1.25f * fontProfileViews.Size * fontProfileViews.FontFamily.GetCellAscent(FontStyle.Regular) / fontProfileViews.FontFamily.GetEmHeight(FontStyle.Regular);

            /* Clone existing TabPages to be able to hide them to the proper TabPage. */
            foreach (TabPage page in tCtrlExplorerForm.TabPages) {
                // These are references to the existing TabPage objects, kept in their current tab
                // order. A page later removed from tCtrlExplorerForm stays reachable through this
                // list and can be put back. The list is appended to without being cleared first.
                categoryTabPagesList.Add(page);
            }

            // The collection is cleared so that each of the 14 object types gets exactly one
            // entry, each holding its own new CvxPropertySetFilter that starts with no filter
            // settings.
            propertySetFilters_ForMainUI.Clear();
            propertySetFilters_ForMainUI.Add(CvxBaseObjectType.AlignmentOrProfile, new CvxPropertySetFilter());
            propertySetFilters_ForMainUI.Add(CvxBaseObjectType.Assembly, new CvxPropertySetFilter());
            propertySetFilters_ForMainUI.Add(CvxBaseObjectType.Subassembly, new CvxPropertySetFilter());
            propertySetFilters_ForMainUI.Add(CvxBaseObjectType.Corridor, new CvxPropertySetFilter());
            propertySetFilters_ForMainUI.Add(CvxBaseObjectType.PointGroup, new CvxPropertySetFilter());
            propertySetFilters_ForMainUI.Add(CvxBaseObjectType.Surface, new CvxPropertySetFilter());
            propertySetFilters_ForMainUI.Add(CvxBaseObjectType.SiteFeatureLine, new CvxPropertySetFilter());
            propertySetFilters_ForMainUI.Add(CvxBaseObjectType.SiteParcel, new CvxPropertySetFilter());
            propertySetFilters_ForMainUI.Add(CvxBaseObjectType.Catchment, new CvxPropertySetFilter());
            propertySetFilters_ForMainUI.Add(CvxBaseObjectType.PipeNetwork, new CvxPropertySetFilter());
            propertySetFilters_ForMainUI.Add(CvxBaseObjectType.PressureNetwork, new CvxPropertySetFilter());
            propertySetFilters_ForMainUI.Add(CvxBaseObjectType.SampleLineGroup, new CvxPropertySetFilter());
            propertySetFilters_ForMainUI.Add(CvxBaseObjectType.PropertySetDefinition, new CvxPropertySetFilter());
            propertySetFilters_ForMainUI.Add(CvxBaseObjectType.BlockTableRecord, new CvxPropertySetFilter());

            // Localisation runs before any style file is read or applied, so any control text that
            // a later style setting changes is changed after translation.
            localizeUI();

            // These per-session flags start false each time the form loads.
            quickReport_SpecificLayoutStyleOptionWasUsedInThisSession = false;
            quickTable_SpecificLayoutStyleOptionWasUsedInThisSession = false;
            quickTable_WasUsedInThisSession = false;

            // These set which list view each network viewer treats as focused before the user
            // clicks one: structures for gravity networks and pressure pipes for pressure
            // networks.
            networkView_FocussedListView = lvStructures;
            pressureView_FocussedListView = lvPressurePipes;

            try
            {
                // The directory part of this path is created so that the style files read below
                // have a folder to live in. Every later read builds its path by appending a file
                // name to this same value.
                FileInfo fileInfo = new FileInfo(ProjectExplorerApplication.FilePathForLastUsedSpecialStyles);
                fileInfo.Directory.Create(); // If the directory already exists, this method does nothing.
            }
            catch
            {
                // Any failure, such as an invalid path, ends up here. The user sees a localised
                // error and loading continues, and the style reads below still use the same path.
                showMessageBoxFromExplorerWindow(MessageBoxButtons.OK, MessageBoxIcon.Error, Localizer.GetString("EXUI_Configuration_Error_1"));
            }

            // Each of the five interval spinners, three for alignment element types and two for
            // pipe runs, gets the same range from the shared helper.
            CvxNumericUpDownTools.SetNumericUpDownRangeForIntervals(nmIntervalTangents);
            CvxNumericUpDownTools.SetNumericUpDownRangeForIntervals(nmIntervalCurves);
            CvxNumericUpDownTools.SetNumericUpDownRangeForIntervals(nmIntervalSpirals);
            CvxNumericUpDownTools.SetNumericUpDownRangeForIntervals(nmPipeRunInterval);
            CvxNumericUpDownTools.SetNumericUpDownRangeForIntervals(nmPressurePipeRunInterval);

            // The field is passed by ref to the read method, so the method can replace the object
            // it is called on. From here on, every flag is read from whatever instance the field
            // holds after the call.
            preferencesStyle = new PreferencesStyle();
            preferencesStyle.ReadPreferencesStyleFromFile(FilePathForLastUsedSpecialStyles + "LastUsedPreferencesStyle_MainWindow.xmpp", ref preferencesStyle);

            // Preferences are applied to the form before any layout style is read, because the
            // reads below depend on its persistence flags.
            applyPreferencesStyleToExplorerForm();

            // The object-set layout style is always a fresh default and is never read from a file
            // here.
            layoutStyle_objectSets = new LayoutStyle();

            // The explorer layout is read from its file only when the preference makes it
            // persistent. Otherwise the constructor's defaults are what gets applied below. This
            // read passes true as its last argument, while the quick report and quick table layout
            // reads pass false.
            layoutStyle_explorerUI = new LayoutStyle();
            if (preferencesStyle.UiLayoutStyleIsPersistent)
                layoutStyle_explorerUI.ReadLayoutStyleFromFile(FilePathForLastUsedSpecialStyles + "LastUsedLayoutStyle_MainWindow.xmpt", ref layoutStyle_explorerUI, true);

            // InitializeListVariables runs before the optional read, so the report style's lists
            // are set up even when persistence is off and no file is read.
            reportStyle_objectSetsGlobal = new ReportStyle();
            reportStyle_objectSetsGlobal.InitializeListVariables();
            if (preferencesStyle.UiGlobalReportStyleIsPersistent)
                reportStyle_objectSetsGlobal.ReadReportStyleFromFile(FilePathForLastUsedSpecialStyles + "LastUsedReportStyle_ObjectSets.xmpr",
                                                                  ref reportStyle_objectSetsGlobal);

            // Table styles use the .xmpa extension, layout styles .xmpt, report styles .xmpr and
            // preferences .xmpp. All of them sit under the same last-used path.
            tableStyle_objectSetsGlobal = new TableStyle();
            if (preferencesStyle.UiGlobalTableStyleIsPersistent)
                tableStyle_objectSetsGlobal.ReadTableStyleFromFile(FilePathForLastUsedSpecialStyles + "LastUsedTableStyle_ObjectSets.xmpa",
                                                                  ref tableStyle_objectSetsGlobal);

            // The quick report's layout and report styles are both gated by
            // UiQuickReportSettingsArePersistent. Turning that flag off leaves both at their
            // defaults.
            layoutStyle_quickReport = new LayoutStyle();
            if (preferencesStyle.UiQuickReportSettingsArePersistent)
                layoutStyle_quickReport.ReadLayoutStyleFromFile(FilePathForLastUsedSpecialStyles + "LastUsedLayoutStyle_QuickReports.xmpt", ref layoutStyle_quickReport, false);

            // The quick table's layout and table styles are both gated by
            // UiQuickTableSettingsArePersistent.
            layoutStyle_quickTable = new LayoutStyle();
            if (preferencesStyle.UiQuickTableSettingsArePersistent)
                layoutStyle_quickTable.ReadLayoutStyleFromFile(FilePathForLastUsedSpecialStyles + "LastUsedLayoutStyle_QuickTables.xmpt", ref layoutStyle_quickTable, false);

            // As with the global report style, lists are initialised before the optional read, so
            // a missing or skipped file still leaves usable list members.
            reportStyle_quickReport = new ReportStyle();
            reportStyle_quickReport.InitializeListVariables();
            if (preferencesStyle.UiQuickReportSettingsArePersistent)
                reportStyle_quickReport.ReadReportStyleFromFile(FilePathForLastUsedSpecialStyles + "LastUsedReportStyle_QuickReports.xmpr",
                                                                 ref reportStyle_quickReport);

            tableStyle_quickTable = new TableStyle();
            if (preferencesStyle.UiQuickTableSettingsArePersistent)
                tableStyle_quickTable.ReadTableStyleFromFile(FilePathForLastUsedSpecialStyles + "LastUsedTableStyle_QuickTables.xmpa",
                                                               ref tableStyle_quickTable);

            // The layout is applied before initializeUI receives the same layout object, so
            // initialisation works on a form whose layout has already been set.
            applyLayoutStyleToExplorerForm(layoutStyle_explorerUI);
            initializeUI(true, true, layoutStyle_explorerUI);

            /* Dynamically built options for Scale drop down items. */
            ddNvScaleFactor.DropDownItems.Clear();
            // DropDownItems is the drop-down's own item collection, so clearing it empties the
            // list that DropDown.Items.Add fills. This also removes any designer items before the
            // scales are listed.
            foreach (int scale in views_VerticalScales)
            {
                // The menu text shows the scale as a plain integer in the current culture. The
                // scale is stored in Tag as a boxed int, which the click handler can read back.
                var ddItm = new ToolStripMenuItem(string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), scale.ToString())) { Tag = scale };
                ddItm.Click += networkViewScaleFactor_Click;
                ddNvScaleFactor.DropDown.Items.Add(ddItm);

                // The saved exaggeration is truncated to an int before comparing, so 2.7 matches
                // scale 2 and the button then reads the value as 2.70. If no scale matches, the
                // button keeps whatever text it had before.
                if ((int)preferencesStyle.NetworkViewScaleExaggeration == scale)
                {
                    // The label is formatted with F2 and the invariant culture, so it always has
                    // two decimals and a dot separator, for example 5.00, whatever the user's
                    // locale.
                    ddNvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.NetworkViewScaleExaggeration.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
                }
            }

            // The pressure viewer repeats the same build with its own handler and its own saved
            // exaggeration. The profile, feature-line, section, corridor, assembly and subassembly
            // drop-downs that follow do the same, for eight drop-downs in all.
            ddRvScaleFactor.DropDownItems.Clear();
            foreach (int scale in views_VerticalScales)
            {
                var ddItm = new ToolStripMenuItem(string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), scale.ToString())) { Tag = scale };
                ddItm.Click += pressureViewScaleFactor_Click;
                ddRvScaleFactor.DropDown.Items.Add(ddItm);

                if ((int)preferencesStyle.PressureViewScaleExaggeration == scale)
                {
                    ddRvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.PressureViewScaleExaggeration.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
                }
            }

            // The profile viewer's items use click_ProfileViewScaleFactor, and the saved value
            // comes from ProfileViewScaleExaggeration.
            ddPvScaleFactor.DropDownItems.Clear();
            foreach (int scale in views_VerticalScales)
            {
                var ddItm = new ToolStripMenuItem(string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), scale.ToString())) { Tag = scale };
                ddItm.Click += click_ProfileViewScaleFactor;
                ddPvScaleFactor.DropDown.Items.Add(ddItm);

                if ((int)preferencesStyle.ProfileViewScaleExaggeration == scale)
                {
                    ddPvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.ProfileViewScaleExaggeration.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
                }
            }

            ddFvScaleFactor.DropDownItems.Clear();
            foreach (int scale in views_VerticalScales)
            {
                var ddItm = new ToolStripMenuItem(string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), scale.ToString())) { Tag = scale };
                ddItm.Click += featureLineViewScaleFactor_Click;
                ddFvScaleFactor.DropDown.Items.Add(ddItm);

                if ((int)preferencesStyle.FeatureLineViewScaleExaggeration == scale)
                {
                    ddFvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.FeatureLineViewScaleExaggeration.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
                }
            }

            // The section viewer drop-down is filled from the same views_VerticalScales list, so
            // all eight drop-downs offer identical choices in identical order.
            ddSvScaleFactor.DropDownItems.Clear();
            foreach (int scale in views_VerticalScales)
            {
                var ddItm = new ToolStripMenuItem(string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), scale.ToString())) { Tag = scale };
                ddItm.Click += SectionViewScaleFactor_Click;
                ddSvScaleFactor.DropDown.Items.Add(ddItm);

                if ((int)preferencesStyle.SectionViewScaleExaggeration == scale)
                {
                    ddSvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.SectionViewScaleExaggeration.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
                }
            }

            ddCvScaleFactor.DropDownItems.Clear();
            foreach (int scale in views_VerticalScales)
            {
                var ddItm = new ToolStripMenuItem(string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), scale.ToString())) { Tag = scale };
                ddItm.Click += click_CorridorViewScaleFactor;
                ddCvScaleFactor.DropDown.Items.Add(ddItm);

                if ((int)preferencesStyle.CorridorViewScaleExaggeration == scale)
                {
                    ddCvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.CorridorViewScaleExaggeration.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
                }
            }

            // The assembly and subassembly drop-downs are the last two. After this, each of the
            // eight viewers has its scale menu and, where the saved value matches a listed scale,
            // a current label.
            ddAvScaleFactor.DropDownItems.Clear();
            foreach (int scale in views_VerticalScales)
            {
                var ddItm = new ToolStripMenuItem(string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), scale.ToString())) { Tag = scale };
                ddItm.Click += assemblyViewScaleFactor_Click;
                ddAvScaleFactor.DropDown.Items.Add(ddItm);

                if ((int)preferencesStyle.AssemblyViewScaleExaggeration == scale)
                {
                    ddAvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.AssemblyViewScaleExaggeration.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
                }
            }

            ddUvScaleFactor.DropDownItems.Clear();
            foreach (int scale in views_VerticalScales)
            {
                var ddItm = new ToolStripMenuItem(string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), scale.ToString())) { Tag = scale };
                ddItm.Click += subassemblyViewScaleFactor_Click;
                ddUvScaleFactor.DropDown.Items.Add(ddItm);

                if ((int)preferencesStyle.SubassemblyViewScaleExaggeration == scale)
                {
                    ddUvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.SubassemblyViewScaleExaggeration.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
                }
            }

            // Drawing objects are gathered only after the UI has been initialised and the scale
            // menus built, so the gathered data has the controls it needs already in place.
            gatherObjectsFromNODtoForm();

            // The selection-change handlers are attached only now, so tab changes made earlier in
            // this method do not reach them through these subscriptions. Running Load again would
            // attach each handler a second time.
            tCtrlExplorerForm.SelectedIndexChanged += new System.EventHandler(this.tCtrlExplorerForm_SelectedIndexChanged);

            // One handler is attached to each of the 15 category sub-tab controls. Each control
            // gets the handler that matches its own name.
            tCtrlAlignments.SelectedIndexChanged += new System.EventHandler(this.tCtrlAlignments_SelectedIndexChanged);
            tCtrlAssemblies.SelectedIndexChanged += new System.EventHandler(this.tCtrlAssemblies_SelectedIndexChanged);
            tCtrlBaseSubassemblies.SelectedIndexChanged += new System.EventHandler(this.tCtrlBaseSubassemblies_SelectedIndexChanged);
            tCtrlCorridors.SelectedIndexChanged += new System.EventHandler(this.tCtrlCorridors_SelectedIndexChanged);
            tCtrlPointGroups.SelectedIndexChanged += new System.EventHandler(this.tCtrlPointGroups_SelectedIndexChanged);
            tCtrlSurfaces.SelectedIndexChanged += new System.EventHandler(this.tCtrlSurfaces_SelectedIndexChanged);
            tCtrlFeatureLines.SelectedIndexChanged += new System.EventHandler(this.tCtrlFeatureLines_SelectedIndexChanged);
            tCtrlParcels.SelectedIndexChanged += new System.EventHandler(this.tCtrlParcels_SelectedIndexChanged);
            tCtrlCatchments.SelectedIndexChanged += new System.EventHandler(this.tCtrlCatchments_SelectedIndexChanged);
            tCtrlPipeNetworks.SelectedIndexChanged += new System.EventHandler(this.tCtrlPipeNetworks_SelectedIndexChanged);
            tCtrlPressureNetworks.SelectedIndexChanged += new System.EventHandler(this.tCtrlPressureNetworks_SelectedIndexChanged);
            tCtrlSampleLineGroups.SelectedIndexChanged += new System.EventHandler(this.tCtrlSampleLineGroups_SelectedIndexChanged);
            tCtrlPropertySetDefs.SelectedIndexChanged += new System.EventHandler(this.tCtrlPropertySetDefs_SelectedIndexChanged);
            tCtrlBlocks.SelectedIndexChanged += new System.EventHandler(this.tCtrlBlocks_SelectedIndexChanged);
            tCtrlBlocks2.SelectedIndexChanged += new System.EventHandler(this.tCtrlBlocks2_SelectedIndexChanged);

            // Document-collection and form events are subscribed last, after all state they might
            // touch has been built above.
            subscribeToDocumentCollectionEvents();
            subscribeToExplorerFormEvents();

            // The dynamic object-set actions run once the form and its data are ready. The
            // returned count is reported in the waypoint below.
            int dynamicActionUpdateCount = processDynamicObjectSetActions(-1);

            /* start record launching UI to track monthly active users */
            Autodesk.Civil.Internal.AdpWaypoint waypoint = new Autodesk.Civil.Internal.AdpWaypoint("CIV3D.PE.Launch");
            // The two version attributes are strings and pass false as the third argument, which
            // the count and boolean attributes below do not.
            waypoint.addAttribute("ACADVersion", Application.Version.ToString(), false);
            waypoint.addAttribute("PEVersion", ProjectExplorerApplication.myAssemblyFileVersionInfo.FileVersion, false);
            waypoint.addAttribute("DynamicActionsUpdatedCount", dynamicActionUpdateCount);

            // These three preference flags are recorded in the launch waypoint.
            waypoint.addAttribute("ShowPointGroupPropertySets", preferencesStyle.ShowPointGroupPropertySets);
            waypoint.addAttribute("ShowPipeNetworkPropertySets", preferencesStyle.ShowPipeNetworkPropertySets);
            waypoint.addAttribute("ShowPressureNetworkPropertySets", preferencesStyle.ShowPressureNetworkPropertySets);

            // reached() is called only after every attribute has been added, so all of them go out
            // with the waypoint.
            waypoint.reached();
            /* end record */
        }
        #endregion
        #endregion
    }
}
