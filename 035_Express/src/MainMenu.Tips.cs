/*
 * Picks the on-screen help tip for one input row of the current calculation task and returns it as
 * text. The task is read from Task and matched against the strings "1" to "5", and the row number
 * then chooses the tip inside that task's branch. Many rows also read the current selection from
 * shared arrays in Module1, indexed by Module1.Sc, so the same row can give different text for
 * different shape, inlet, hydrograph or weir types. Non-empty tips come from the Resources strings
 * and are passed through WrapText together with the current width of ProgressBar. Unknown tasks,
 * row 0 and rows past each task's last case all give an empty string.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Express.My.Resources;

namespace Express
{
    public partial class MainMenu : UserControl
    {

        /// <summary>
        /// Gets its result by one pass through nested branches: task first, then Row, then
        /// sometimes one or two Module1 selections for index Sc, ending in one Resources string
        /// sent to WrapText. No calculation happens here and no input value is checked; the method
        /// only reads state. Row is declared ref, but the method only reads it and never assigns
        /// it, so the caller's value comes back unchanged. A caller that changes Task or a Module1
        /// selection must call this again to get text that matches.
        /// </summary>
        public string GetTips(ref short Row)
        {
            // Starts as the string default, null, but every branch below assigns this variable
            // before the single return at the end, so the initial value is never returned as it
            // stands.
            string GetTipsRet = default;
            // The width is read once per call, so every tip built in this call is passed to
            // WrapText with the same width, even when one branch calls WrapText twice.
            var PBarWidth = ProgressBar.Width;
            // Task is copied into a local once, so each comparison in the chain below tests that
            // one value and not a fresh read.
            var argexpression = Task;


            // CompareString is called with false, which means a binary, case-sensitive comparison,
            // and it returns 0 on equality; Conversions.ToString(1) gives "1". The tests run in
            // order from "1" to "5", and a Task value matching none of them falls through to the
            // final else and yields an empty tip.
            if (Operators.CompareString(argexpression, Conversions.ToString(1), false) == 0) // Culvert
            {

                // Each case number is one row of the culvert input grid. Row 0 and any number
                // outside 1 to 18, including negative values, give an empty string.
                switch (Row)
                {
                    // Row 0 has no tip in this branch, and the same holds in every task branch
                    // below.
                    case 0:
                        {
                            GetTipsRet = string.Empty;
                            break;
                        }

                    case 1:
                        {
                            // Rows 1 and 2 always give the same tip, whatever culvert shape is
                            // selected.
                            GetTipsRet = WrapText(Resources.MainMenu_Enter_the_downstream_invert_elevation_, PBarWidth);
                            break;
                        }

                    case 2:
                        {
                            GetTipsRet = WrapText(Resources.MainMenu_Enter_the_culvert_length_, PBarWidth);
                            break;
                        }

                    // Rows 3 and 4 return tips whose resource names call the slope and the
                    // upstream invert optional. This method only chooses the text; it neither
                    // checks nor computes either value.
                    case 3:
                        {
                            GetTipsRet = WrapText(Resources.MainMenu_Optional__Enter_the_invert_slope_in_percent__Hydraflow_will_automatically_compute_Inv_Elev_Up__Enter_zero_to_design_, PBarWidth);
                            break;
                        }

                    case 4:
                        {
                            GetTipsRet = WrapText(Resources.MainMenu_Optional__Enter_the_upstream_invert_elevation__Hydraflow_will_automatically_compute_Slope_if_omitted__Enter_zero_to_design_, PBarWidth);
                            break;
                        }

                    case 5:
                        {
                            // The rise tip is the same for every barrel shape. Only the span tip
                            // in row 7 depends on the shape.
                            GetTipsRet = WrapText(Resources.MainMenu_Optional__Enter_the_pipe_barrel_height_or_Rise_in_inches__Enter_zero_to_design_circular_section_, PBarWidth);
                            break;
                        }

                    case 6:
                        {
                            // The shape chosen in this row is read back through Module1.LType by
                            // row 7, so the tip for row 7 follows whatever this row currently
                            // holds.
                            GetTipsRet = WrapText(Resources.MainMenu_Select_the_barrel_shape__Design_options_available_for_Circular_only_, PBarWidth);
                            break;
                        }

                    case 7:
                        {
                            // Reads the barrel shape for index Sc. Example: an Arch selection
                            // gives the tip that ties span to rise, Circular gives the optional
                            // span tip, and any other value, such as another shape, gives the
                            // plain span tip.
                            switch (Module1.LType[Module1.Sc])
                            {
                                case ExpressEnums.EnumLType.ExpressApp_Circular:
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Optional__Enter_the_pipe_barrel_width_or_Span_in_inches__Enter_zero_to_design_circular_section_, PBarWidth);
                                        break;
                                    }

                                case ExpressEnums.EnumLType.ExpressApp_Arch:
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_Span_or_width_of_the_barrel__Must_be_equal_to_2_x_Rise_for_arch_pipes_, PBarWidth);
                                        break;
                                    }

                                default:
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_pipe_barrel_width_or_Span_in_inches_, PBarWidth);
                                        break;
                                    }
                            }

                            break;
                        }

                    case 8:
                        {
                            // Returns a fixed tip text. The limit on the number of barrels named
                            // in the resource is not enforced here.
                            GetTipsRet = WrapText(Resources.MainMenu_Select_the_number_of_pipes_or_barrels__Four_max_, PBarWidth);
                            break;
                        }

                    case 9:
                        {
                            GetTipsRet = WrapText(Resources.MainMenu_Enter_Manning_s_roughness_coefficient__n_, PBarWidth);
                            break;
                        }

                    case 10:
                        {
                            // Rows 10 and 11 both describe the upstream end and do not depend on
                            // any Module1 selection.
                            GetTipsRet = WrapText(Resources.MainMenu_Select_the_culvent_type_for_the_upstream_end_, PBarWidth);
                            break;
                        }

                    case 11:
                        {
                            GetTipsRet = WrapText(Resources.MainMenu_Select_the_edge_type_for_the_upstream_end_, PBarWidth);
                            break;
                        }

                    case 12:
                        {
                            // Rows 12 to 14 describe the embankment. The limits named in the
                            // resource text, above the crown and shorter than the culvert, are not
                            // checked by this method.
                            GetTipsRet = WrapText(Resources.MainMenu_Enter_the_elevation_for_the_top_of_the_embankment__Must_be_above_pipe_crown_, PBarWidth);
                            break;
                        }

                    case 13:
                        {
                            GetTipsRet = WrapText(Resources.MainMenu_Enter_the_width_of_the_top_of_embankment__Must_be_less_than_culvert_length_, PBarWidth);
                            break;
                        }

                    case 14:
                        {
                            GetTipsRet = WrapText(Resources.MainMenu_Enter_the_length_of_the_embankment_crest__Used_as_the_weir_crest_length_for_overtopping_flow_, PBarWidth);
                            break;
                        }

                    case 15:
                        {
                            // Rows 15 to 17 give the rating flow range: the smallest Q, the
                            // largest Q and the step. Per the row 16 text, setting the largest
                            // equal to the smallest gives a single flow.
                            GetTipsRet = WrapText(Resources.MainMenu_Enter_the_smallest_Q_to_be_used_for_the_rating_calculations_, PBarWidth);
                            break;
                        }

                    case 16:
                        {
                            GetTipsRet = WrapText(Resources.MainMenu_Enter_the_largest_Q_to_be_used_for_the_rating_calculations__Set_to_Q_Min_to_analyze_a_single_flow_rate_, PBarWidth);
                            break;
                        }

                    case 17:
                        {
                            GetTipsRet = WrapText(Resources.MainMenu_Enter_the_incremental_Q_to_be_used_for_the_rating_calculations__Default___1_0_, PBarWidth);
                            break;
                        }

                    case 18:
                        {
                            // Row 18 is the last culvert row that has a tip; from row 19 up the
                            // default case gives an empty string.
                            GetTipsRet = WrapText(Resources.MainMenu_Select_a_starting_HG__Tailwater__elevation_or_enter_a_known_elevation_, PBarWidth);
                            break;
                        }

                    default:
                        {
                            GetTipsRet = string.Empty;
                            break;
                        }
                }
            }

            else if (Operators.CompareString(argexpression, Conversions.ToString(2), false) == 0) // Section
            {

                // Each case is one row of the channel section grid; rows 1 to 9 have tips, and the
                // rest, including 0, give an empty string.
                switch (Row)
                {
                    case 0:
                        {
                            GetTipsRet = string.Empty;
                            break;
                        }

                    case 1:
                        {
                            // The section type chosen in this row is read through Module1.ChType
                            // in rows 2, 3, 4 and 7, so those tips follow this selection.
                            GetTipsRet = WrapText(Resources.MainMenu_Choose_Channel_section_type_, PBarWidth);
                            break;
                        }

                    case 2:
                        {

                            // Reads the section type for index Sc. Example: Trapezoidal gives the
                            // bottom width tip, Gutter turns this row into the roadway cross slope
                            // Sx, and Circular gives the "not required" tip. Any value not listed
                            // gives an empty string, not the "not required" text.
                            switch (Module1.ChType[Module1.Sc])
                            {
                                case ExpressEnums.EnumChType.ExpressApp_Rectangular // Rectangular
                               :
                                case ExpressEnums.EnumChType.ExpressApp_Trapezoidal // Trapezoidal
                               :
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_bottom_width_of_the_channel_, PBarWidth);
                                        break;
                                    }

                                case ExpressEnums.EnumChType.ExpressApp_Gutter // Gutter
                               :
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_roadway_cross_slope__Sx_in_ft_ft_, PBarWidth);
                                        break;
                                    }

                                case ExpressEnums.EnumChType.ExpressApp_Triangular // Triangular
                               :
                                case ExpressEnums.EnumChType.ExpressApp_Circular // Circular
                               :
                                case ExpressEnums.EnumChType.ExpressApp_User_defined // User defined
                               :
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Item_not_required_for_this_section_type_, PBarWidth);
                                        break;
                                    }

                                default:
                                    {
                                        GetTipsRet = string.Empty;
                                        break;
                                    }
                            }

                            break;
                        }

                    case 3:
                        {


                            // Row 3 also changes meaning by type. Triangular and Trapezoidal ask
                            // for both side slopes as one semicolon-separated entry, Gutter asks
                            // for the gutter cross slope Sw, and Rectangular, Circular and User
                            // defined get "not required".
                            switch (Module1.ChType[Module1.Sc])
                            {
                                case ExpressEnums.EnumChType.ExpressApp_Triangular // Triangular
                               :
                                case ExpressEnums.EnumChType.ExpressApp_Trapezoidal // Trapezoidal
                               :
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_left_and_right_side_slopes__z_1__for_the_channel__Separate_values_with_a_semicolon__For_example__2_3_, PBarWidth);
                                        break;
                                    }

                                case ExpressEnums.EnumChType.ExpressApp_Rectangular // Rectangular
                               :
                                case ExpressEnums.EnumChType.ExpressApp_Circular // Circular
                               :
                                case ExpressEnums.EnumChType.ExpressApp_User_defined // User defined
                               :
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Item_not_required_for_this_section_type_, PBarWidth);
                                        break;
                                    }

                                case ExpressEnums.EnumChType.ExpressApp_Gutter // Gutter
                               :
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_gutter_cross_slope__Sw__in_ft_ft_, PBarWidth);
                                        break;
                                    }

                                default:
                                    {
                                        GetTipsRet = string.Empty;
                                        break;
                                    }
                            }

                            break;
                        }

                    case 4:
                        {

                            // Row 4 holds a different quantity for each type: total depth for the
                            // three prismatic shapes, the width of the Sx part for Gutter, and the
                            // diameter for Circular. For User defined it points to the ellipsis
                            // button instead.
                            switch (Module1.ChType[Module1.Sc])
                            {
                                case ExpressEnums.EnumChType.ExpressApp_Rectangular // Rectangular
                               :
                                case ExpressEnums.EnumChType.ExpressApp_Triangular // Triangular
                               :
                                case ExpressEnums.EnumChType.ExpressApp_Trapezoidal // Trapezoidal
                               :
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_total_depth_to_be_analyzed_for_the_channel_, PBarWidth);
                                        break;
                                    }

                                case ExpressEnums.EnumChType.ExpressApp_Gutter // Gutter
                               :
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_width_of_the_gutter_section_pertaining_to_slope__Sx_, PBarWidth);
                                        break;
                                    }

                                case ExpressEnums.EnumChType.ExpressApp_Circular // Circular
                               :
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_diameter_of_the_circular_section_in_feet_, PBarWidth);
                                        break;
                                    }

                                case ExpressEnums.EnumChType.ExpressApp_User_defined // User defined
                               :
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Click_the_ellipsis_________to_enter_Sta__Elev__n_value_data_for_this_channel_, PBarWidth);
                                        break;
                                    }

                                default:
                                    {
                                        GetTipsRet = string.Empty;
                                        break;
                                    }
                            }

                            break;
                        }

                    case 5:
                        {
                            // Unlike rows 2 to 4, the invert tip does not depend on the section
                            // type; the resource text itself mentions the User defined case.
                            GetTipsRet = WrapText(Resources.MainMenu_Enter_the_invert_elevation__Will_be_extracted_from_User_defined_section_types_, PBarWidth);
                            break;
                        }

                    case 6:
                        {
                            // This tip comes from an ExpressApp_ resource and not from a MainMenu_
                            // one. It is still a plain resource lookup, wrapped like the others.
                            GetTipsRet = WrapText(Resources.ExpressApp_Enter_the_slope_of_the_channel_in_percent_______Must_be_greater_than_zero_, PBarWidth);
                            break;
                        }

                    case 7:
                        {
                            // For User defined sections, row 7 shows the same ellipsis tip as row
                            // 4, since both lead to the same data entry. Every other type,
                            // including values not listed, gets the channel roughness tip.
                            switch (Module1.ChType[Module1.Sc])
                            {
                                case ExpressEnums.EnumChType.ExpressApp_User_defined // User defined
                               :
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Click_the_ellipsis_________to_enter_Sta__Elev__n_value_data_for_this_channel_, PBarWidth);
                                        break;
                                    }

                                default:
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_Manning_s_roughness_coefficient__n__for_the_channel_, PBarWidth);
                                        break;
                                    }
                            }

                            break;
                        }

                    case 8:
                        {
                            // The method chosen in this row is read through Module1.ChMethod by
                            // row 9, so row 9's tip follows this selection.
                            GetTipsRet = WrapText(Resources.MainMenu_Select_the_calculation_method__Q_vs_Depth_will_produce_a_rating_curve_, PBarWidth);
                            break;
                        }

                    case 9:
                        {
                            // Reads the calculation method for index Sc. Q vs Depth asks for the
                            // number of rating points, Known Q asks for a flow, and any other
                            // method value falls to the default and asks for a known depth.
                            switch (Module1.ChMethod[Module1.Sc])
                            {
                                case ExpressEnums.EnumChMethod.ExpressApp_Q_vs_Depth // Q vs Depth
                               :
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_number_of_increments_or_points_to_be_created_for_the_rating_table__Default___10__Cannot_exceed_50_, PBarWidth);
                                        break;
                                    }

                                case ExpressEnums.EnumChMethod.ExpressApp_Known_Q // Known Q
                               :
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_a_known_flow_rate_in_cfs_, PBarWidth);
                                        break;
                                    }

                                default:
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_a_known_depth_in_feet_, PBarWidth);
                                        break;
                                    }
                            }

                            break;
                        }

                    default:
                        {
                            GetTipsRet = string.Empty;
                            break;
                        }
                }
            }

            else if (Operators.CompareString(argexpression, Conversions.ToString(3), false) == 0) // Inlet
            {

                // Each case is one row of the inlet grid; rows 1 to 16 have tips. Most rows depend
                // on the inlet type, and some on whether the inlet sits on a sag or on grade.
                switch (Row)
                {
                    case 0:
                        {
                            GetTipsRet = string.Empty;
                            break;
                        }

                    case 1:
                        {
                            GetTipsRet = WrapText(Resources.MainMenu_Choose_Inlet_type_, PBarWidth);
                            break;
                        }

                    case 2:
                        {
                            // The sag or on-grade choice made here is read through Module1.INLSAG
                            // by rows 5, 13 and 14.
                            GetTipsRet = WrapText(Resources.MainMenu_Select_inlet_location__Sag_or_On_grade__Sag_only_for_Drop_Curb_inlets_, PBarWidth);
                            break;
                        }

                    case 3:
                        {

                            // The curb opening length applies only to Drop_Curb, Curb and
                            // Combination. Any other inlet type, for example Grate or Slotted,
                            // gets the "not required" tip.
                            switch (Module1.InlType[Module1.Sc])
                            {
                                case ExpressEnums.EnumInlType.ExpressApp_Drop_Curb:
                                case ExpressEnums.EnumInlType.ExpressApp_Curb:
                                case ExpressEnums.EnumInlType.ExpressApp_Combination:
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_total_length__L__of_the_curb_opening__Enter_zero_for_design_, PBarWidth);
                                        break;
                                    }

                                default:
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Item_not_required_for_this_inlet_type_, PBarWidth);
                                        break;
                                    }
                            }

                            break;
                        }

                    case 4:
                        {

                            // Row 4 uses the same three curb-opening types as row 3, so the length
                            // and the throat height are always offered or withheld together.
                            switch (Module1.InlType[Module1.Sc])
                            {
                                case ExpressEnums.EnumInlType.ExpressApp_Drop_Curb:
                                case ExpressEnums.EnumInlType.ExpressApp_Curb:
                                case ExpressEnums.EnumInlType.ExpressApp_Combination:
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_vertical_throat_height_of_the_curb_opening_in_inches__Measured_from_projection_of_slope__Sx_, PBarWidth);
                                        break;
                                    }

                                default:
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Item_not_required_for_this_inlet_type_, PBarWidth);
                                        break;
                                    }
                            }

                            break;
                        }

                    case 5:
                        {
                            // The inlet type is read once into a local so that all three
                            // comparisons below test the same value.
                            var locExpression = Module1.InlType[Module1.Sc];

                            // The single | here is the non-short-circuit OR on bools: all three
                            // comparisons run, and the result is the same as with ||. The type
                            // test comes before the sag test, so a Drop_Curb inlet gets "not
                            // required" even on a sag.
                            if (locExpression == ExpressEnums.EnumInlType.ExpressApp_Drop_Curb 
                                | locExpression == ExpressEnums.EnumInlType.ExpressApp_Curb | locExpression == ExpressEnums.EnumInlType.ExpressApp_Slotted)
                            {
                                GetTipsRet = WrapText(Resources.MainMenu_Item_not_required_for_this_inlet_type_, PBarWidth);
                            }

                            else if (Module1.INLSAG[Module1.Sc] == ExpressEnums.EnumINLSAG.ExpressApp_Sag)
                            {
                                // Reached only for types outside the three above. Example: Grate
                                // or Combination on a sag gets the grate clear opening area tip.
                                GetTipsRet = WrapText(Resources.MainMenu_Enter_the_clear_opening_area_for_the_grate_in_sqft__Enter_zero_for_design_, PBarWidth);
                            }

                            else // On grade
                            {
                                // Any INLSAG value other than Sag lands here, so a Grate or
                                // Combination inlet on grade gets the on-grade "not required" tip.
                                GetTipsRet = WrapText(Resources.MainMenu_Item_not_required_for_inlets_on_grade_, PBarWidth);
                            }

                            break;
                        }

                    case 6:
                        {

                            // The grate width is withheld only from Drop_Curb and Curb. Every
                            // other type, Slotted included, gets the grate width tip.
                            switch (Module1.InlType[Module1.Sc])
                            {
                                case ExpressEnums.EnumInlType.ExpressApp_Drop_Curb:
                                case ExpressEnums.EnumInlType.ExpressApp_Curb:
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Item_not_required_for_this_inlet_type_, PBarWidth);
                                        break;
                                    }

                                default:
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_width__W__of_the_grate_in_ft_, PBarWidth);
                                        break;
                                    }
                            }

                            break;
                        }

                    case 7:
                        {

                            // Row 7 withholds the same two types as row 6, but splits the rest.
                            // Slotted asks for a slot length, and every other remaining type asks
                            // for a grate length. Both tips say zero means design.
                            switch (Module1.InlType[Module1.Sc])
                            {
                                case ExpressEnums.EnumInlType.ExpressApp_Drop_Curb:
                                case ExpressEnums.EnumInlType.ExpressApp_Curb:
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Item_not_required_for_this_inlet_type_, PBarWidth);
                                        break;
                                    }

                                case ExpressEnums.EnumInlType.ExpressApp_Slotted:
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_length_of_the_slot_in_ft__Enter_zero_for_design_, PBarWidth);
                                        break;
                                    }

                                default:
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_length_of_the_grate_in_ft__Enter_zero_for_design_, PBarWidth);
                                        break;
                                    }
                            }

                            break;
                        }

                    case 8:
                        {

                            // The local depression set differs from rows 3 and 4: Grate is
                            // included and Drop_Curb is not. So Drop_Curb, Slotted and any other
                            // type not listed get "not required".
                            switch (Module1.InlType[Module1.Sc])
                            {
                                case ExpressEnums.EnumInlType.ExpressApp_Curb:
                                case ExpressEnums.EnumInlType.ExpressApp_Grate:
                                case ExpressEnums.EnumInlType.ExpressApp_Combination:
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_local_depression_at_the_inlet_face_in_inches__Measured_down_from_projection_of_Sw_, PBarWidth);
                                        break;
                                    }

                                default:
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Item_not_required_for_this_inlet_type_, PBarWidth);
                                        break;
                                    }
                            }

                            break;
                        }

                    case 9:
                        {

                            // Rows 9 and 11 use the same three types as row 8, so the depression,
                            // the gutter cross slope Sw and the derived gutter depression appear
                            // together.
                            switch (Module1.InlType[Module1.Sc])
                            {
                                case ExpressEnums.EnumInlType.ExpressApp_Curb:
                                case ExpressEnums.EnumInlType.ExpressApp_Grate:
                                case ExpressEnums.EnumInlType.ExpressApp_Combination:
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_cross_slope_of_the_gutter__Sw__in_ft_ft_, PBarWidth);
                                        break;
                                    }

                                default:
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Item_not_required_for_this_inlet_type_, PBarWidth);
                                        break;
                                    }
                            }

                            break;
                        }

                    case 10:
                        {

                            // Unlike rows 8, 9 and 11, the default here still asks for a value.
                            // Types outside the three listed get the "perpendicular" cross slope
                            // Sx tip instead of "not required", so every inlet type is asked for
                            // Sx in some form.
                            switch (Module1.InlType[Module1.Sc])
                            {
                                case ExpressEnums.EnumInlType.ExpressApp_Curb:
                                case ExpressEnums.EnumInlType.ExpressApp_Grate:
                                case ExpressEnums.EnumInlType.ExpressApp_Combination:
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_cross_slope_of_the_roadway__Sx__in_ft_ft_, PBarWidth);
                                        break;
                                    }

                                default:
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_perpendicular_cross_slope__Sx__in_ft_ft_, PBarWidth);
                                        break;
                                    }
                            }

                            break;
                        }

                    case 11:
                        {

                            // This row only explains a value shown to the user. The tip states
                            // that the value depends on Sx, Sw and the gutter width and cannot be
                            // edited.
                            switch (Module1.InlType[Module1.Sc])
                            {
                                case ExpressEnums.EnumInlType.ExpressApp_Curb:
                                case ExpressEnums.EnumInlType.ExpressApp_Grate:
                                case ExpressEnums.EnumInlType.ExpressApp_Combination:
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_The_gutter_depression_is_in_inches__It_depends_on_Sx__Sw_and_gutter_width__It_cannot_be_edited_, PBarWidth);
                                        break;
                                    }

                                default:
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Item_not_required_for_this_inlet_type_, PBarWidth);
                                        break;
                                    }
                            }

                            break;
                        }

                    case 12:
                        {
                            // The inlet type is read once for the chain below. Drop_Grate is
                            // tested on its own first because its gutter width tip carries a limit
                            // tied to the grate width.
                            var locExpression = Module1.InlType[Module1.Sc];

                            if (locExpression == ExpressEnums.EnumInlType.ExpressApp_Drop_Grate)
                            {
                                GetTipsRet = WrapText(Resources.MainMenu_Enter_the_bottom_width_of_the_gutter_section__Must_be____Grate_Width_, PBarWidth);
                            }

                            else if (locExpression == ExpressEnums.EnumInlType.ExpressApp_Curb 
                                | locExpression == ExpressEnums.EnumInlType.ExpressApp_Grate | locExpression == ExpressEnums.EnumInlType.ExpressApp_Combination)
                            {
                                // Curb, Grate and Combination share the plain gutter width tip.
                                // The | operators evaluate all three comparisons but give the same
                                // result as ||.
                                GetTipsRet = WrapText(Resources.MainMenu_Enter_the_width_of_the_gutter_section_, PBarWidth);
                            }

                            else
                            {
                                // Reached by any type not matched above, such as Drop_Curb or
                                // Slotted.
                                GetTipsRet = WrapText(Resources.MainMenu_Item_not_required_for_this_inlet_type_, PBarWidth);
                            }

                            break;
                        }

                    case 13:
                        {

                            // The sag test comes before the type test, so on a sag every inlet
                            // type, Drop_Curb included, gets the sag "not required" tip.
                            if (Module1.INLSAG[Module1.Sc] == ExpressEnums.EnumINLSAG.ExpressApp_Sag)
                            {
                                GetTipsRet = WrapText(Resources.MainMenu_Item_not_required_for_inlets_on_sag_, PBarWidth);
                            }

                            else
                            {
                                var locExpression = Module1.InlType[Module1.Sc];

                                // Only reached on grade. Drop_Curb is the one type that gets "not
                                // required" there; every other type is asked for the longitudinal
                                // gutter slope.
                                if (locExpression == ExpressEnums.EnumInlType.ExpressApp_Drop_Curb)
                                {
                                    GetTipsRet = WrapText(Resources.MainMenu_Item_not_required_for_this_inlet_type_, PBarWidth);
                                }

                                else // Gutter slope = Grade
                                {
                                    GetTipsRet = WrapText(Resources.MainMenu_Enter_the_longitudinal_gutter_slope_in_percent______, PBarWidth);
                                }
                            }

                            break;
                        }

                    case 14:
                        {

                            // Row 14 depends only on the sag flag and not on the inlet type: on
                            // grade every type is asked for the gutter roughness.
                            if (Module1.INLSAG[Module1.Sc] == ExpressEnums.EnumINLSAG.ExpressApp_Sag) // SAG
                            {
                                GetTipsRet = WrapText(Resources.MainMenu_Item_not_required_for_inlets_on_sag_, PBarWidth);
                            }
                            else
                            {
                                GetTipsRet = WrapText(Resources.MainMenu_Enter_Manning_s_roughness_coefficient__n__for_the_gutter_, PBarWidth);
                            }

                            break;
                        }

                    case 15:
                        {
                            // This tip names a fixed rating step in its own text. The method
                            // chosen here is read through Module1.InlMethod by row 16.
                            GetTipsRet = WrapText(Resources.MainMenu_Select_the_calculation_method__Q_vs_Depth_will_produce_a_rating_curve_at_0_25_cfs_increments_, PBarWidth);
                            break;
                        }

                    case 16:
                        {
                            // Q vs Depth asks for a maximum depth in inches, not a number of
                            // points as in the section and weir branches. Known Q asks for a flow,
                            // and any other method value gives an empty string instead of a depth
                            // tip.
                            switch (Module1.InlMethod[Module1.Sc])
                            {
                                case ExpressEnums.EnumInlMethod.ExpressApp_Q_vs_Depth // Q vs Depth
                               :
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_maximum_depth_in_inches_to_be_used_for_the_rating_table__Default___6_, PBarWidth);
                                        break;
                                    }

                                case ExpressEnums.EnumInlMethod.ExpressApp_Known_Q // Known Q
                               :
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_a_known_flow_rate_in_cfs_, PBarWidth);
                                        break;
                                    }

                                default:
                                    {
                                        GetTipsRet = string.Empty;
                                        break;
                                    }
                            }

                            break;
                        }

                    default:
                        {
                            GetTipsRet = string.Empty;
                            break;
                        }
                }
            }
            else if (Operators.CompareString(argexpression, Conversions.ToString(4), false) == 0) // Storm
            {

                // Each case is one row of the hydrograph grid; rows 1 to 10 have tips. Most depend
                // on Module1.HydType, the choice made in row 1.
                switch (Row)
                {
                    case 0:
                        {
                            GetTipsRet = string.Empty;
                            break;
                        }

                    case 1:
                        {
                            GetTipsRet = WrapText(Resources.MainMenu_Choose_Hydrograph_method_, PBarWidth);
                            break;
                        }

                    case 2:
                        {
                            // Per the tip text, a drainage area of zero selects composite data.
                            // Row 3 tests that same zero through Module1.AR.
                            GetTipsRet = WrapText(Resources.MainMenu_Enter_the_drainage_area_in_acres__Enter_zero_for_composite_C_CN_Area_, PBarWidth);
                            break;
                        }

                    case 3:
                        {
                            // Picks the base tip from the hydrograph type. SCS asks for CN, while
                            // Rational and Mod_Rational ask for C. Any other value leaves an empty
                            // string, and the composite test below may still add text to it.
                            switch (Module1.HydType[Module1.Sc])
                            {
                                case ExpressEnums.EnumHydType.ExpressApp_SCS:
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_curve_number__CN_, PBarWidth);
                                        break;
                                    }

                                case ExpressEnums.EnumHydType.ExpressApp_Rational // Rational
                               :
                                case ExpressEnums.EnumHydType.ExpressApp_Mod_Rational // Mod_Rational
                               :
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_runoff_coefficient__C_, PBarWidth);
                                        break;
                                    }

                                default:
                                    {
                                        GetTipsRet = string.Empty;
                                        break;
                                    }
                            }

                            // In C#, & binds tighter than |, so this reads as AR zero OR (first
                            // CompA above zero AND first CompCN above zero), and all operands are
                            // evaluated. Example: AR 0 adds the ellipsis text; AR 5 with CompA 2
                            // and CompCN 70 adds it too; AR 5 with CompA 2 and CompCN 0 leaves the
                            // base tip alone.
                            if (Module1.AR[Module1.Sc].EngValue == 0f | (Module1.CompA[Module1.Sc, 1].EngValue > 0f) & (Module1.CompCN[Module1.Sc, 1] > 0f)) // Drainage area of 0 designates Composite area, CN and AR data
                            {
                                // The base tip, already passed through WrapText, is joined with
                                // the composite-screen resource, and the joined text is passed
                                // through WrapText again at the same width. When the base tip is
                                // empty, the added resource text is the whole result.
                                GetTipsRet = WrapText(GetTipsRet + Resources.MainMenu__Click_the_ellipsis_________to_open_Composite_data_screen_, PBarWidth);
                            }

                            break;
                        }

                    case 4:
                        {
                            GetTipsRet = WrapText(Resources.MainMenu_Select_the_Tc_calculation_method_, PBarWidth);
                            break;
                        }

                    case 5:
                        {
                            // Only the MainMenu_User Tc method makes this row an editable value in
                            // minutes; any other method points to the ellipsis that opens the Tc
                            // data screen.
                            if (Module1.TcMethod[Module1.Sc] == ExpressEnums.EnumTcMethod.MainMenu_User)
                            {
                                GetTipsRet = WrapText(Resources.MainMenu_Enter_the_time_of_concentration_in_whole_minutes_, PBarWidth);
                            }

                            else
                            {
                                GetTipsRet = WrapText(Resources.MainMenu_Click_the_ellipsis_________to_open_Tc_data_screen_, PBarWidth);
                            }

                            break;
                        }

                    case 6:
                        {
                            // The hydrograph type is read once for the chain. Per the tip text,
                            // only SCS takes a storm distribution, while both Rational forms use
                            // IDF curves instead.
                            var locExpression = Module1.HydType[Module1.Sc];
                            if (locExpression == ExpressEnums.EnumHydType.ExpressApp_SCS)
                            {
                                GetTipsRet = WrapText(Resources.MainMenu_Select_the_storm_distribution__Synthetic_uses_IDF_curves_, PBarWidth);
                            }

                            else if (locExpression == ExpressEnums.EnumHydType.ExpressApp_Rational | locExpression == ExpressEnums.EnumHydType.ExpressApp_Mod_Rational)
                            {
                                GetTipsRet = WrapText(Resources.MainMenu_Item_not_required__Uses_IDF_curves_, PBarWidth);
                            }

                            else
                            {
                                GetTipsRet = string.Empty;
                            }

                            break;
                        }

                    case 7:
                        {
                            // Row 7 is nested two levels. The hydrograph type decides first, and
                            // for SCS the distribution chosen in row 6, read through Module1.DIST,
                            // then decides the text.
                            var locExpression = Module1.HydType[Module1.Sc];

                            if (locExpression == ExpressEnums.EnumHydType.ExpressApp_SCS)
                            {

                                switch (Module1.DIST[Module1.Sc])
                                {
                                    case ExpressEnums.EnumDIST.ExpressApp_Synthetic:
                                        {
                                            // A Synthetic distribution is the only one where the
                                            // duration is asked for; the tips for the named
                                            // distributions below state a fixed duration.
                                            GetTipsRet = WrapText(Resources.MainMenu_Enter_the_total_storm_duration_in_hours_, PBarWidth);
                                            break;
                                        }

                                    case ExpressEnums.EnumDIST.ExpressApp_SCS_6_Hr:
                                        {
                                            // The text that EnumFuncs.EnumToString returns for the
                                            // current distribution is placed in front of the
                                            // duration resource, so the tip starts with the
                                            // distribution's own name.
                                            GetTipsRet = WrapText(EnumFuncs.EnumToString(typeof(ExpressEnums.EnumDIST), Module1.DIST[Module1.Sc], true) + Resources.MainMenu__storm_duration_is_6_hours_, PBarWidth);
                                            break;
                                        }

                                    case ExpressEnums.EnumDIST.ExpressApp_Type_I:
                                    case ExpressEnums.EnumDIST.ExpressApp_Type_IA:
                                    case ExpressEnums.EnumDIST.ExpressApp_Type_II:
                                    case ExpressEnums.EnumDIST.ExpressApp_Type_III:
                                        {
                                            // The four Type distributions share one 24-hour tip.
                                            // The name prefix still comes from the selected value,
                                            // so each of them shows its own name.
                                            GetTipsRet = WrapText(EnumFuncs.EnumToString(typeof(ExpressEnums.EnumDIST), Module1.DIST[Module1.Sc], true) + Resources.MainMenu__storm_duration_is_24_hours_, PBarWidth);
                                            break;
                                        }

                                    default:
                                        {
                                            GetTipsRet = string.Empty;
                                            break;
                                        }
                                }
                            }

                            else if (locExpression == ExpressEnums.EnumHydType.ExpressApp_Rational | locExpression == ExpressEnums.EnumHydType.ExpressApp_Mod_Rational)
                            {
                                // Both Rational forms get a "not required" tip for the duration
                                // row, and any other hydrograph type gets an empty string.
                                GetTipsRet = WrapText(Resources.MainMenu_Item_not_required_, PBarWidth);
                            }

                            else
                            {
                                GetTipsRet = string.Empty;
                            }

                            break;
                        }

                    case 8:
                        {
                            // Row 8 holds a different factor for each hydrograph type: the shape
                            // factor for SCS, the receding limb factor for Rational, and the storm
                            // duration factor for Mod_Rational. The Mod_Rational text links a zero
                            // factor to the target Q in row 10.
                            switch (Module1.HydType[Module1.Sc])
                            {
                                case ExpressEnums.EnumHydType.ExpressApp_SCS:
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_Shape_Factor__Default_is_484_, PBarWidth);
                                        break;
                                    }

                                case ExpressEnums.EnumHydType.ExpressApp_Rational // Rational
                               :
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_Receding_Limb_Factor__RLF__Default_is_1_0_, PBarWidth);
                                        break;
                                    }

                                case ExpressEnums.EnumHydType.ExpressApp_Mod_Rational // Mod_Rational
                               :
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_Storm_Duration_Factor__Default_is_1_0___Will_design_for_maximum_storage_if_set_to_zero__Must_specify_Target_Q__0__, PBarWidth);
                                        break;
                                    }

                                default:
                                    {
                                        GetTipsRet = string.Empty;
                                        break;
                                    }
                            }
                            break;
                        }

                    case 9:
                        {
                            // Rows 9 and 10 are the same for every hydrograph type.
                            GetTipsRet = WrapText(Resources.MainMenu_Select_the_return_period_in_years_, PBarWidth);
                            break;
                        }

                    case 10:
                        {
                            // Target outflow is optional per the tip text. Its stated bound
                            // against the inflow peak is not checked here.
                            GetTipsRet = WrapText(Resources.MainMenu_Optional__Enter_a_target_outflow_to_determine_required_storage__Must_be___Peak_Q_of_inflow_hydrograph_, PBarWidth);
                            break;
                        }

                    default:
                        {
                            GetTipsRet = string.Empty;
                            break;
                        }
                }
            }

            else if (Operators.CompareString(argexpression, Conversions.ToString(5), false) == 0) // Weir
            {

                // Each case is one row of the weir grid; rows 1 to 9 have tips. Most depend on
                // Module1.WeirType, the choice made in row 1.
                switch (Row)
                {
                    case 0:
                        {
                            GetTipsRet = string.Empty;
                            break;
                        }

                    case 1:
                        {
                            GetTipsRet = WrapText(Resources.MainMenu_Choose_Weir_type_, PBarWidth);
                            break;
                        }

                    case 2:
                        {

                            // Only Rectangular, Compound and V-notch offer a crest choice.
                            // Circular, Trapezoidal and Proportional get a tip saying they are
                            // sharp crested only, and any other value gives an empty string.
                            switch (Module1.WeirType[Module1.Sc])
                            {
                                case ExpressEnums.EnumWeirType.ExpressApp_Rectangular // Rectangular
                               :
                                case ExpressEnums.EnumWeirType.ExpressApp_Compound // Compound
                               :
                                case ExpressEnums.EnumWeirType.ExpressApp_V_Notch // V-notch
                               :
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Select_the_type_of_crest_, PBarWidth);
                                        break;
                                    }

                                case ExpressEnums.EnumWeirType.ExpressApp_Circular // Circular
                               :
                                case ExpressEnums.EnumWeirType.ExpressApp_Trapezoidal // Trapezoidal
                               :
                                case ExpressEnums.EnumWeirType.ExpressApp_Proportional // Proportional
                               :
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Sharp_crested_only_, PBarWidth);
                                        break;
                                    }

                                default:
                                    {
                                        GetTipsRet = string.Empty;
                                        break;
                                    }
                            }

                            break;
                        }

                    case 3:
                        {

                            // Row 3 holds the main size of the weir. It is a bottom length for
                            // four of the types, a diameter for Circular, and an angle for
                            // V-notch.
                            switch (Module1.WeirType[Module1.Sc])
                            {
                                case ExpressEnums.EnumWeirType.ExpressApp_Rectangular // Rectangular
                               :
                                case ExpressEnums.EnumWeirType.ExpressApp_Compound // Compound
                               :
                                case ExpressEnums.EnumWeirType.ExpressApp_Trapezoidal // Trapezoidal
                               :
                                case ExpressEnums.EnumWeirType.ExpressApp_Proportional //Proportional
                               :
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_total_bottom_length_of_the_weir_in_feet_, PBarWidth);
                                        break;
                                    }

                                case ExpressEnums.EnumWeirType.ExpressApp_Circular // Circular
                               :
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_diameter_in_feet_, PBarWidth);
                                        break;
                                    }

                                case ExpressEnums.EnumWeirType.ExpressApp_V_Notch // V-notch
                               :
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_weir_angle_in_degrees__Cannot_exceed_120_, PBarWidth);
                                        break;
                                    }

                                default:
                                    {
                                        GetTipsRet = string.Empty;
                                        break;
                                    }
                            }

                            break;
                        }

                    case 4:
                        {
                            // Only Circular gets the depth tip that carries a limit tied to the
                            // diameter. Every other type, including values not listed, gets the
                            // plain total depth tip.
                            if (Module1.WeirType[Module1.Sc] == ExpressEnums.EnumWeirType.ExpressApp_Circular)
                            {
                                GetTipsRet = WrapText(Resources.MainMenu_Enter_the_total_depth_in_feet__Cannot_exceed_1_2_Diameter_, PBarWidth);
                            }

                            else
                            {
                                GetTipsRet = WrapText(Resources.MainMenu_Enter_the_total_depth_in_feet_, PBarWidth);
                            }

                            break;
                        }

                    case 5:
                        {

                            // Row 5 is a type-specific extra dimension: a lower bottom length for
                            // Compound, a side slope for Trapezoidal, and a depth for
                            // Proportional. Rectangular, Circular and V-notch get "not required".
                            switch (Module1.WeirType[Module1.Sc])
                            {
                                case ExpressEnums.EnumWeirType.ExpressApp_Rectangular // Rectangular
                               :
                                case ExpressEnums.EnumWeirType.ExpressApp_Circular // Circular
                               :
                                case ExpressEnums.EnumWeirType.ExpressApp_V_Notch // V-notch
                               :
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Item_not_required_, PBarWidth);
                                        break;
                                    }

                                case ExpressEnums.EnumWeirType.ExpressApp_Compound // Compound
                               :
                                    {
                                        GetTipsRet = WrapText(Resources.ExpressApp_Enter_the_lower_bottom_length__x__in_feet__Must_be___Bottom_Length_, PBarWidth);
                                        break;
                                    }

                                case ExpressEnums.EnumWeirType.ExpressApp_Trapezoidal // Trapezoidal
                               :
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_weir_side_slope__z_1__Cannot_exceed_4_1__Cipoletti__, PBarWidth);
                                        break;
                                    }

                                case ExpressEnums.EnumWeirType.ExpressApp_Proportional:
                                    {
                                        GetTipsRet = WrapText(Resources.ExpressApp_Enter_depth__a__in_feet__Q_is_linearly_proportional_to_y_when_y___1_2a_, PBarWidth);
                                        break;
                                    }

                                default:
                                    {
                                        GetTipsRet = string.Empty;
                                        break;
                                    }
                            }

                            break;
                        }

                    case 6:
                        {

                            // Only Compound uses row 6, for its lower depth. Together with row 5
                            // it describes the lower part of the compound section.
                            if (Module1.WeirType[Module1.Sc] == ExpressEnums.EnumWeirType.ExpressApp_Compound)
                            {
                                GetTipsRet = WrapText(Resources.ExpressApp_Enter_the_lower_depth__a__in_feet__Must_be___Total_Depth_, PBarWidth);
                            }

                            else
                            {
                                GetTipsRet = WrapText(Resources.MainMenu_Item_not_required_, PBarWidth);
                            }

                            break;
                        }

                    case 7:
                        {
                            // The coefficient tip is the same for every weir type. Per its text,
                            // the default comes from the selected type and zero resets it.
                            GetTipsRet = WrapText(Resources.MainMenu_Enter_weir_coefficient__Cw__Default_is_automatically_provided_for_the_weir_type_selected__Can_be_overwritten__Zero_to_reset_, PBarWidth);
                            break;
                        }

                    case 8:
                        {
                            GetTipsRet = WrapText(Resources.MainMenu_Select_the_calculation_method__Q_vs_Depth_will_produce_a_rating_curve_, PBarWidth);
                            break;
                        }

                    case 9:
                        {
                            // Same choice as in the section branch. Q vs Depth asks for a point
                            // count, Known Q asks for a flow, and any other method value falls to
                            // the known depth tip.
                            switch (Module1.WeirMethod[Module1.Sc])
                            {
                                case ExpressEnums.EnumWeirMethod.ExpressApp_Q_vs_Depth // Q vs Depth
                               :
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_the_number_of_increments_or_points_to_be_created_for_the_rating_table__Default___10__Cannot_exceed_50_, PBarWidth);
                                        break;
                                    }

                                case ExpressEnums.EnumWeirMethod.ExpressApp_Known_Q // Known Q
                               :
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_a_known_flow_rate_in_cfs_, PBarWidth);
                                        break;
                                    }

                                default:
                                    {
                                        GetTipsRet = WrapText(Resources.MainMenu_Enter_a_known_depth_in_feet_, PBarWidth);
                                        break;
                                    }

                            }

                            break;
                        }

                    default:
                        {
                            // Rows past 9, and row 0 above, give an empty string in the weir
                            // branch.
                            GetTipsRet = string.Empty;
                            break;
                        }
                }
            }

            else
            {
                // Reached when Task matched none of "1" to "5"; such a task has no tips at all.
                GetTipsRet = string.Empty;
            }

            // The single exit point for all branches, so every result leaves through this line.
            return GetTipsRet;
        }
    }
}
