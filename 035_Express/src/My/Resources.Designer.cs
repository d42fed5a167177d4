namespace Express.My.Resources
{
    /// <summary>The program's message and label strings.</summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    internal static class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("Express.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string ExpressApp_A
        {
            get { return ResourceManager.GetString("ExpressApp_A", resourceCulture); }
        }

        internal static string ExpressApp_Arch
        {
            get { return ResourceManager.GetString("ExpressApp_Arch", resourceCulture); }
        }

        internal static string ExpressApp_B
        {
            get { return ResourceManager.GetString("ExpressApp_B", resourceCulture); }
        }

        internal static string ExpressApp_Bottom_Width_must_be_gearer_than_0
        {
            get { return ResourceManager.GetString("ExpressApp_Bottom_Width_must_be_gearer_than_0", resourceCulture); }
        }

        internal static string ExpressApp_Box
        {
            get { return ResourceManager.GetString("ExpressApp_Box", resourceCulture); }
        }

        internal static string ExpressApp_C
        {
            get { return ResourceManager.GetString("ExpressApp_C", resourceCulture); }
        }

        internal static string ExpressApp_Circular
        {
            get { return ResourceManager.GetString("ExpressApp_Circular", resourceCulture); }
        }

        internal static string ExpressApp_Clear_Data
        {
            get { return ResourceManager.GetString("ExpressApp_Clear_Data", resourceCulture); }
        }

        internal static string ExpressApp_Clear_all_data_
        {
            get { return ResourceManager.GetString("ExpressApp_Clear_all_data_", resourceCulture); }
        }

        internal static string ExpressApp_Critical
        {
            get { return ResourceManager.GetString("ExpressApp_Critical", resourceCulture); }
        }

        internal static string ExpressApp_Crown
        {
            get { return ResourceManager.GetString("ExpressApp_Crown", resourceCulture); }
        }

        internal static string ExpressApp_Data_Error
        {
            get { return ResourceManager.GetString("ExpressApp_Data_Error", resourceCulture); }
        }

        internal static string ExpressApp_Depth__a_must_be_greater_than_0_and_less_
        {
            get { return ResourceManager.GetString("ExpressApp_Depth__a_must_be_greater_than_0_and_less_", resourceCulture); }
        }

        internal static string ExpressApp_Depth_format_0
        {
            get { return ResourceManager.GetString("ExpressApp_Depth_format_0", resourceCulture); }
        }

        internal static string ExpressApp_Elev_format_0
        {
            get { return ResourceManager.GetString("ExpressApp_Elev_format_0", resourceCulture); }
        }

        internal static string ExpressApp_Elliptical
        {
            get { return ResourceManager.GetString("ExpressApp_Elliptical", resourceCulture); }
        }

        internal static string ExpressApp_Enter_depth__a__in_feet__Q_is_linearly_proportional_to_y_when_y___1_2a_
        {
            get { return ResourceManager.GetString("ExpressApp_Enter_depth__a__in_feet__Q_is_linearly_proportional_to_y_when_y___1_2a_", resourceCulture); }
        }

        internal static string ExpressApp_Enter_the_lower_bottom_length__x__in_feet__Must_be___Bottom_Length_
        {
            get { return ResourceManager.GetString("ExpressApp_Enter_the_lower_bottom_length__x__in_feet__Must_be___Bottom_Length_", resourceCulture); }
        }

        internal static string ExpressApp_Enter_the_lower_depth__a__in_feet__Must_be___Total_Depth_
        {
            get { return ResourceManager.GetString("ExpressApp_Enter_the_lower_depth__a__in_feet__Must_be___Total_Depth_", resourceCulture); }
        }

        internal static string ExpressApp_Enter_the_slope_of_the_channel_in_percent_______Must_be_greater_than_zero_
        {
            get { return ResourceManager.GetString("ExpressApp_Enter_the_slope_of_the_channel_in_percent_______Must_be_greater_than_zero_", resourceCulture); }
        }

        internal static string ExpressApp_Gutter
        {
            get { return ResourceManager.GetString("ExpressApp_Gutter", resourceCulture); }
        }

        internal static string ExpressApp_Help_File_Not_Exist
        {
            get { return ResourceManager.GetString("ExpressApp_Help_File_Not_Exist", resourceCulture); }
        }

        internal static string ExpressApp_Hw_Depth_format_0
        {
            get { return ResourceManager.GetString("ExpressApp_Hw_Depth_format_0", resourceCulture); }
        }

        internal static string ExpressApp_Hw_format_0
        {
            get { return ResourceManager.GetString("ExpressApp_Hw_format_0", resourceCulture); }
        }

        internal static string ExpressApp_Hydraflow_Express
        {
            get { return ResourceManager.GetString("ExpressApp_Hydraflow_Express", resourceCulture); }
        }

        internal static string ExpressApp_Known_Depth
        {
            get { return ResourceManager.GetString("ExpressApp_Known_Depth", resourceCulture); }
        }

        internal static string ExpressApp_Known_Q
        {
            get { return ResourceManager.GetString("ExpressApp_Known_Q", resourceCulture); }
        }

        internal static string ExpressApp_Lag
        {
            get { return ResourceManager.GetString("ExpressApp_Lag", resourceCulture); }
        }

        internal static string ExpressApp_New_hxp
        {
            get { return ResourceManager.GetString("ExpressApp_New_hxp", resourceCulture); }
        }

        internal static string ExpressApp_New_idf
        {
            get { return ResourceManager.GetString("ExpressApp_New_idf", resourceCulture); }
        }

        internal static string ExpressApp_Normal
        {
            get { return ResourceManager.GetString("ExpressApp_Normal", resourceCulture); }
        }

        internal static string ExpressApp_Paved
        {
            get { return ResourceManager.GetString("ExpressApp_Paved", resourceCulture); }
        }

        internal static string ExpressApp_Q_format_0
        {
            get { return ResourceManager.GetString("ExpressApp_Q_format_0", resourceCulture); }
        }

        internal static string ExpressApp_SCS_6_Hr
        {
            get { return ResourceManager.GetString("ExpressApp_SCS_6_Hr", resourceCulture); }
        }

        internal static string ExpressApp_Sharp
        {
            get { return ResourceManager.GetString("ExpressApp_Sharp", resourceCulture); }
        }

        internal static string ExpressApp_Slope_must_be_greater_than_0
        {
            get { return ResourceManager.GetString("ExpressApp_Slope_must_be_greater_than_0", resourceCulture); }
        }

        internal static string ExpressApp_TR55
        {
            get { return ResourceManager.GetString("ExpressApp_TR55", resourceCulture); }
        }

        internal static string ExpressApp_Total_Travel_Time__Tc_
        {
            get { return ResourceManager.GetString("ExpressApp_Total_Travel_Time__Tc_", resourceCulture); }
        }

        internal static string ExpressApp_Type_I
        {
            get { return ResourceManager.GetString("ExpressApp_Type_I", resourceCulture); }
        }

        internal static string ExpressApp_Type_IA
        {
            get { return ResourceManager.GetString("ExpressApp_Type_IA", resourceCulture); }
        }

        internal static string ExpressApp_Type_II
        {
            get { return ResourceManager.GetString("ExpressApp_Type_II", resourceCulture); }
        }

        internal static string ExpressApp_Type_III
        {
            get { return ResourceManager.GetString("ExpressApp_Type_III", resourceCulture); }
        }

        internal static string ExpressApp_Unnecessay_Input
        {
            get { return ResourceManager.GetString("ExpressApp_Unnecessay_Input", resourceCulture); }
        }

        internal static string ExpressApp_Users_Guide_dosent_exist
        {
            get { return ResourceManager.GetString("ExpressApp_Users_Guide_dosent_exist", resourceCulture); }
        }

        internal static string ExpressApp_Velocity__0_
        {
            get { return ResourceManager.GetString("ExpressApp_Velocity__0_", resourceCulture); }
        }

        internal static string ExpressApp_Warning
        {
            get { return ResourceManager.GetString("ExpressApp_Warning", resourceCulture); }
        }

        internal static string ExpressApp__dc_D__2
        {
            get { return ResourceManager.GetString("ExpressApp__dc_D__2", resourceCulture); }
        }

        internal static string ExpressApp__hrs_
        {
            get { return ResourceManager.GetString("ExpressApp__hrs_", resourceCulture); }
        }

        internal static string ExpressApp__min_
        {
            get { return ResourceManager.GetString("ExpressApp__min_", resourceCulture); }
        }

        internal static string File_Changed
        {
            get { return ResourceManager.GetString("File_Changed", resourceCulture); }
        }

        internal static string MainMenu_Angle__deg____
        {
            get { return ResourceManager.GetString("MainMenu_Angle__deg____", resourceCulture); }
        }

        internal static string MainMenu_Angle_must_be_greater_than_0_and_equal_or_less_than_120_degrees
        {
            get { return ResourceManager.GetString("MainMenu_Angle_must_be_greater_than_0_and_equal_or_less_than_120_degrees", resourceCulture); }
        }

        internal static string MainMenu_Area
        {
            get { return ResourceManager.GetString("MainMenu_Area", resourceCulture); }
        }

        internal static string MainMenu_Area__0____
        {
            get { return ResourceManager.GetString("MainMenu_Area__0____", resourceCulture); }
        }

        internal static string MainMenu_At_least_one_Side_Slope_must_be_greater_than_0
        {
            get { return ResourceManager.GetString("MainMenu_At_least_one_Side_Slope_must_be_greater_than_0", resourceCulture); }
        }

        internal static string MainMenu_Basin
        {
            get { return ResourceManager.GetString("MainMenu_Basin", resourceCulture); }
        }

        internal static string MainMenu_Bottom_Len__0____
        {
            get { return ResourceManager.GetString("MainMenu_Bottom_Len__0____", resourceCulture); }
        }

        internal static string MainMenu_Bottom_Length_must_be_greater_than_0
        {
            get { return ResourceManager.GetString("MainMenu_Bottom_Length_must_be_greater_than_0", resourceCulture); }
        }

        internal static string MainMenu_Broad
        {
            get { return ResourceManager.GetString("MainMenu_Broad", resourceCulture); }
        }

        internal static string MainMenu_Btm_Width__0____
        {
            get { return ResourceManager.GetString("MainMenu_Btm_Width__0____", resourceCulture); }
        }

        internal static string MainMenu_Bypass
        {
            get { return ResourceManager.GetString("MainMenu_Bypass", resourceCulture); }
        }

        internal static string MainMenu_Calcs
        {
            get { return ResourceManager.GetString("MainMenu_Calcs", resourceCulture); }
        }

        internal static string MainMenu_Cannot_Print
        {
            get { return ResourceManager.GetString("MainMenu_Cannot_Print", resourceCulture); }
        }

        internal static string MainMenu_Channel
        {
            get { return ResourceManager.GetString("MainMenu_Channel", resourceCulture); }
        }

        internal static string MainMenu_Choose_Channel_section_type_
        {
            get { return ResourceManager.GetString("MainMenu_Choose_Channel_section_type_", resourceCulture); }
        }

        internal static string MainMenu_Choose_Hydrograph_method_
        {
            get { return ResourceManager.GetString("MainMenu_Choose_Hydrograph_method_", resourceCulture); }
        }

        internal static string MainMenu_Choose_Inlet_type_
        {
            get { return ResourceManager.GetString("MainMenu_Choose_Inlet_type_", resourceCulture); }
        }

        internal static string MainMenu_Choose_Weir_type_
        {
            get { return ResourceManager.GetString("MainMenu_Choose_Weir_type_", resourceCulture); }
        }

        internal static string MainMenu_Click_the_ellipsis_________to_enter_Sta__Elev__n_value_data_for_this_channel_
        {
            get { return ResourceManager.GetString("MainMenu_Click_the_ellipsis_________to_enter_Sta__Elev__n_value_data_for_this_channel_", resourceCulture); }
        }

        internal static string MainMenu_Click_the_ellipsis_________to_open_Tc_data_screen_
        {
            get { return ResourceManager.GetString("MainMenu_Click_the_ellipsis_________to_open_Tc_data_screen_", resourceCulture); }
        }

        internal static string MainMenu_Compute_by___
        {
            get { return ResourceManager.GetString("MainMenu_Compute_by___", resourceCulture); }
        }

        internal static string MainMenu_Crest_Len
        {
            get { return ResourceManager.GetString("MainMenu_Crest_Len", resourceCulture); }
        }

        internal static string MainMenu_Crest___
        {
            get { return ResourceManager.GetString("MainMenu_Crest___", resourceCulture); }
        }

        internal static string MainMenu_Culvert_Entrance___
        {
            get { return ResourceManager.GetString("MainMenu_Culvert_Entrance___", resourceCulture); }
        }

        internal static string MainMenu_Culvert_Type___
        {
            get { return ResourceManager.GetString("MainMenu_Culvert_Type___", resourceCulture); }
        }

        internal static string MainMenu_Curve_No___CN____
        {
            get { return ResourceManager.GetString("MainMenu_Curve_No___CN____", resourceCulture); }
        }

        internal static string MainMenu_Curve_No_is_out_of_range
        {
            get { return ResourceManager.GetString("MainMenu_Curve_No_is_out_of_range", resourceCulture); }
        }

        internal static string MainMenu_Data
        {
            get { return ResourceManager.GetString("MainMenu_Data", resourceCulture); }
        }

        internal static string MainMenu_Depth
        {
            get { return ResourceManager.GetString("MainMenu_Depth", resourceCulture); }
        }

        internal static string MainMenu_Depth__0____
        {
            get { return ResourceManager.GetString("MainMenu_Depth__0____", resourceCulture); }
        }

        internal static string MainMenu_Depth__a__0____
        {
            get { return ResourceManager.GetString("MainMenu_Depth__a__0____", resourceCulture); }
        }

        internal static string MainMenu_Depth_must_be_greater_than_0
        {
            get { return ResourceManager.GetString("MainMenu_Depth_must_be_greater_than_0", resourceCulture); }
        }

        internal static string MainMenu_Design
        {
            get { return ResourceManager.GetString("MainMenu_Design", resourceCulture); }
        }

        internal static string MainMenu_Design_options_only_available_for_circular_sections_
        {
            get { return ResourceManager.GetString("MainMenu_Design_options_only_available_for_circular_sections_", resourceCulture); }
        }

        internal static string MainMenu_Detention
        {
            get { return ResourceManager.GetString("MainMenu_Detention", resourceCulture); }
        }

        internal static string MainMenu_Diameter__0____
        {
            get { return ResourceManager.GetString("MainMenu_Diameter__0____", resourceCulture); }
        }

        internal static string MainMenu_Diameter_must_be_greater_than_0
        {
            get { return ResourceManager.GetString("MainMenu_Diameter_must_be_greater_than_0", resourceCulture); }
        }

        internal static string MainMenu_Distribution___
        {
            get { return ResourceManager.GetString("MainMenu_Distribution___", resourceCulture); }
        }

        internal static string MainMenu_Dn
        {
            get { return ResourceManager.GetString("MainMenu_Dn", resourceCulture); }
        }

        internal static string MainMenu_Drainage_Area_must_be_greater_than_0
        {
            get { return ResourceManager.GetString("MainMenu_Drainage_Area_must_be_greater_than_0", resourceCulture); }
        }

        internal static string MainMenu_Drawdown_Time
        {
            get { return ResourceManager.GetString("MainMenu_Drawdown_Time", resourceCulture); }
        }

        internal static string MainMenu_Drawdown__0_
        {
            get { return ResourceManager.GetString("MainMenu_Drawdown__0_", resourceCulture); }
        }

        internal static string MainMenu_Duration__hrs____
        {
            get { return ResourceManager.GetString("MainMenu_Duration__hrs____", resourceCulture); }
        }

        internal static string MainMenu_Efficiency
        {
            get { return ResourceManager.GetString("MainMenu_Efficiency", resourceCulture); }
        }

        internal static string MainMenu_Efficiency____
        {
            get { return ResourceManager.GetString("MainMenu_Efficiency____", resourceCulture); }
        }

        internal static string MainMenu_Embank
        {
            get { return ResourceManager.GetString("MainMenu_Embank", resourceCulture); }
        }

        internal static string MainMenu_Energy
        {
            get { return ResourceManager.GetString("MainMenu_Energy", resourceCulture); }
        }

        internal static string MainMenu_Enter_Manning_s_roughness_coefficient__n_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_Manning_s_roughness_coefficient__n_", resourceCulture); }
        }

        internal static string MainMenu_Enter_Manning_s_roughness_coefficient__n__for_the_channel_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_Manning_s_roughness_coefficient__n__for_the_channel_", resourceCulture); }
        }

        internal static string MainMenu_Enter_Manning_s_roughness_coefficient__n__for_the_gutter_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_Manning_s_roughness_coefficient__n__for_the_gutter_", resourceCulture); }
        }

        internal static string MainMenu_Enter_a_known_depth_in_feet_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_a_known_depth_in_feet_", resourceCulture); }
        }

        internal static string MainMenu_Enter_a_known_flow_rate_in_cfs_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_a_known_flow_rate_in_cfs_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_Receding_Limb_Factor__RLF__Default_is_1_0_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_Receding_Limb_Factor__RLF__Default_is_1_0_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_Shape_Factor__Default_is_484_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_Shape_Factor__Default_is_484_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_Span_or_width_of_the_barrel__Must_be_equal_to_2_x_Rise_for_arch_pipes_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_Span_or_width_of_the_barrel__Must_be_equal_to_2_x_Rise_for_arch_pipes_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_Storm_Duration_Factor__Default_is_1_0___Will_design_for_maximum_storage_if_set_to_zero__Must_specify_Target_Q__0__
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_Storm_Duration_Factor__Default_is_1_0___Will_design_for_maximum_storage_if_set_to_zero__Must_specify_Target_Q__0__", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_bottom_width_of_the_channel_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_bottom_width_of_the_channel_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_bottom_width_of_the_gutter_section__Must_be____Grate_Width_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_bottom_width_of_the_gutter_section__Must_be____Grate_Width_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_clear_opening_area_for_the_grate_in_sqft__Enter_zero_for_design_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_clear_opening_area_for_the_grate_in_sqft__Enter_zero_for_design_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_cross_slope_of_the_gutter__Sw__in_ft_ft_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_cross_slope_of_the_gutter__Sw__in_ft_ft_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_cross_slope_of_the_roadway__Sx__in_ft_ft_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_cross_slope_of_the_roadway__Sx__in_ft_ft_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_culvert_length_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_culvert_length_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_curve_number__CN_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_curve_number__CN_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_diameter_in_feet_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_diameter_in_feet_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_diameter_of_the_circular_section_in_feet_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_diameter_of_the_circular_section_in_feet_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_downstream_invert_elevation_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_downstream_invert_elevation_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_drainage_area_in_acres__Enter_zero_for_composite_C_CN_Area_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_drainage_area_in_acres__Enter_zero_for_composite_C_CN_Area_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_elevation_for_the_top_of_the_embankment__Must_be_above_pipe_crown_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_elevation_for_the_top_of_the_embankment__Must_be_above_pipe_crown_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_gutter_cross_slope__Sw__in_ft_ft_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_gutter_cross_slope__Sw__in_ft_ft_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_incremental_Q_to_be_used_for_the_rating_calculations__Default___1_0_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_incremental_Q_to_be_used_for_the_rating_calculations__Default___1_0_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_invert_elevation__Will_be_extracted_from_User_defined_section_types_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_invert_elevation__Will_be_extracted_from_User_defined_section_types_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_largest_Q_to_be_used_for_the_rating_calculations__Set_to_Q_Min_to_analyze_a_single_flow_rate_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_largest_Q_to_be_used_for_the_rating_calculations__Set_to_Q_Min_to_analyze_a_single_flow_rate_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_left_and_right_side_slopes__z_1__for_the_channel__Separate_values_with_a_semicolon__For_example__2_3_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_left_and_right_side_slopes__z_1__for_the_channel__Separate_values_with_a_semicolon__For_example__2_3_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_length_of_the_embankment_crest__Used_as_the_weir_crest_length_for_overtopping_flow_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_length_of_the_embankment_crest__Used_as_the_weir_crest_length_for_overtopping_flow_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_length_of_the_grate_in_ft__Enter_zero_for_design_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_length_of_the_grate_in_ft__Enter_zero_for_design_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_length_of_the_slot_in_ft__Enter_zero_for_design_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_length_of_the_slot_in_ft__Enter_zero_for_design_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_local_depression_at_the_inlet_face_in_inches__Measured_down_from_projection_of_Sw_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_local_depression_at_the_inlet_face_in_inches__Measured_down_from_projection_of_Sw_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_longitudinal_gutter_slope_in_percent______
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_longitudinal_gutter_slope_in_percent______", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_maximum_depth_in_inches_to_be_used_for_the_rating_table__Default___6_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_maximum_depth_in_inches_to_be_used_for_the_rating_table__Default___6_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_number_of_increments_or_points_to_be_created_for_the_rating_table__Default___10__Cannot_exceed_50_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_number_of_increments_or_points_to_be_created_for_the_rating_table__Default___10__Cannot_exceed_50_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_perpendicular_cross_slope__Sx__in_ft_ft_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_perpendicular_cross_slope__Sx__in_ft_ft_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_pipe_barrel_width_or_Span_in_inches_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_pipe_barrel_width_or_Span_in_inches_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_roadway_cross_slope__Sx_in_ft_ft_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_roadway_cross_slope__Sx_in_ft_ft_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_runoff_coefficient__C_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_runoff_coefficient__C_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_smallest_Q_to_be_used_for_the_rating_calculations_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_smallest_Q_to_be_used_for_the_rating_calculations_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_time_of_concentration_in_whole_minutes_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_time_of_concentration_in_whole_minutes_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_total_bottom_length_of_the_weir_in_feet_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_total_bottom_length_of_the_weir_in_feet_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_total_depth_in_feet_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_total_depth_in_feet_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_total_depth_in_feet__Cannot_exceed_1_2_Diameter_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_total_depth_in_feet__Cannot_exceed_1_2_Diameter_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_total_depth_to_be_analyzed_for_the_channel_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_total_depth_to_be_analyzed_for_the_channel_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_total_length__L__of_the_curb_opening__Enter_zero_for_design_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_total_length__L__of_the_curb_opening__Enter_zero_for_design_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_total_storm_duration_in_hours_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_total_storm_duration_in_hours_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_vertical_throat_height_of_the_curb_opening_in_inches__Measured_from_projection_of_slope__Sx_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_vertical_throat_height_of_the_curb_opening_in_inches__Measured_from_projection_of_slope__Sx_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_weir_angle_in_degrees__Cannot_exceed_120_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_weir_angle_in_degrees__Cannot_exceed_120_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_weir_side_slope__z_1__Cannot_exceed_4_1__Cipoletti__
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_weir_side_slope__z_1__Cannot_exceed_4_1__Cipoletti__", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_width__W__of_the_grate_in_ft_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_width__W__of_the_grate_in_ft_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_width_of_the_gutter_section_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_width_of_the_gutter_section_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_width_of_the_gutter_section_pertaining_to_slope__Sx_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_width_of_the_gutter_section_pertaining_to_slope__Sx_", resourceCulture); }
        }

        internal static string MainMenu_Enter_the_width_of_the_top_of_embankment__Must_be_less_than_culvert_length_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_the_width_of_the_top_of_embankment__Must_be_less_than_culvert_length_", resourceCulture); }
        }

        internal static string MainMenu_Enter_weir_coefficient__Cw__Default_is_automatically_provided_for_the_weir_type_selected__Can_be_overwritten__Zero_to_reset_
        {
            get { return ResourceManager.GetString("MainMenu_Enter_weir_coefficient__Cw__Default_is_automatically_provided_for_the_weir_type_selected__Can_be_overwritten__Zero_to_reset_", resourceCulture); }
        }

        internal static string MainMenu_FAA
        {
            get { return ResourceManager.GetString("MainMenu_FAA", resourceCulture); }
        }

        internal static string MainMenu_Frequency__yrs____
        {
            get { return ResourceManager.GetString("MainMenu_Frequency__yrs____", resourceCulture); }
        }

        internal static string MainMenu_Grate_Length__0____
        {
            get { return ResourceManager.GetString("MainMenu_Grate_Length__0____", resourceCulture); }
        }

        internal static string MainMenu_Grate_Length_must_be_smaller_than_or_equal_to_Length
        {
            get { return ResourceManager.GetString("MainMenu_Grate_Length_must_be_smaller_than_or_equal_to_Length", resourceCulture); }
        }

        internal static string MainMenu_Grate_Width__0____
        {
            get { return ResourceManager.GetString("MainMenu_Grate_Width__0____", resourceCulture); }
        }

        internal static string MainMenu_Grate_Width_must_be_greater_than_0
        {
            get { return ResourceManager.GetString("MainMenu_Grate_Width_must_be_greater_than_0", resourceCulture); }
        }

        internal static string MainMenu_Gutter_Cross_Slope__Sw_must_be_greater_than_0
        {
            get { return ResourceManager.GetString("MainMenu_Gutter_Cross_Slope__Sw_must_be_greater_than_0", resourceCulture); }
        }

        internal static string MainMenu_Gutter_Depression__0____
        {
            get { return ResourceManager.GetString("MainMenu_Gutter_Depression__0____", resourceCulture); }
        }

        internal static string MainMenu_Gutter_Wid__0____
        {
            get { return ResourceManager.GetString("MainMenu_Gutter_Wid__0____", resourceCulture); }
        }

        internal static string MainMenu_Gutter_Width_must_be_greater_than_0
        {
            get { return ResourceManager.GetString("MainMenu_Gutter_Width_must_be_greater_than_0", resourceCulture); }
        }

        internal static string MainMenu_Gutter_Width_x_Sw_exceeds_Standard_Curb_Height_of__0_
        {
            get { return ResourceManager.GetString("MainMenu_Gutter_Width_x_Sw_exceeds_Standard_Curb_Height_of__0_", resourceCulture); }
        }

        internal static string MainMenu_Gutter_n_value_must_be_greater_than_0_for_inlets_on_grade
        {
            get { return ResourceManager.GetString("MainMenu_Gutter_n_value_must_be_greater_than_0_for_inlets_on_grade", resourceCulture); }
        }

        internal static string MainMenu_Gutter_x_Slope__Sw_must_be_greater_than_0
        {
            get { return ResourceManager.GetString("MainMenu_Gutter_x_Slope__Sw_must_be_greater_than_0", resourceCulture); }
        }

        internal static string MainMenu_Gutter_x_Slope__Sx_must_be_greater_than_0
        {
            get { return ResourceManager.GetString("MainMenu_Gutter_x_Slope__Sx_must_be_greater_than_0", resourceCulture); }
        }

        internal static string MainMenu_HGL
        {
            get { return ResourceManager.GetString("MainMenu_HGL", resourceCulture); }
        }

        internal static string MainMenu_Hw
        {
            get { return ResourceManager.GetString("MainMenu_Hw", resourceCulture); }
        }

        internal static string MainMenu_Hw_D
        {
            get { return ResourceManager.GetString("MainMenu_Hw_D", resourceCulture); }
        }

        internal static string MainMenu_Hyd_Type___
        {
            get { return ResourceManager.GetString("MainMenu_Hyd_Type___", resourceCulture); }
        }

        internal static string MainMenu_Hydraflow_Express_Extension_for_AutoCAD_Civil_3D_____0_
        {
            get { return ResourceManager.GetString("MainMenu_Hydraflow_Express_Extension_for_AutoCAD_Civil_3D_____0_", resourceCulture); }
        }

        internal static string MainMenu_Increments___
        {
            get { return ResourceManager.GetString("MainMenu_Increments___", resourceCulture); }
        }

        internal static string MainMenu_Inlet
        {
            get { return ResourceManager.GetString("MainMenu_Inlet", resourceCulture); }
        }

        internal static string MainMenu_Inlet_Type___
        {
            get { return ResourceManager.GetString("MainMenu_Inlet_Type___", resourceCulture); }
        }

        internal static string MainMenu_Input
        {
            get { return ResourceManager.GetString("MainMenu_Input", resourceCulture); }
        }

        internal static string MainMenu_Intercept
        {
            get { return ResourceManager.GetString("MainMenu_Intercept", resourceCulture); }
        }

        internal static string MainMenu_Inv_Elev_Dn___
        {
            get { return ResourceManager.GetString("MainMenu_Inv_Elev_Dn___", resourceCulture); }
        }

        internal static string MainMenu_Inv_Elev_Up___
        {
            get { return ResourceManager.GetString("MainMenu_Inv_Elev_Up___", resourceCulture); }
        }

        internal static string MainMenu_Inv_Elev__0____
        {
            get { return ResourceManager.GetString("MainMenu_Inv_Elev__0____", resourceCulture); }
        }

        internal static string MainMenu_Invalid_Design_Storm_Distribution
        {
            get { return ResourceManager.GetString("MainMenu_Invalid_Design_Storm_Distribution", resourceCulture); }
        }

        internal static string MainMenu_Invalid_Known_Depth
        {
            get { return ResourceManager.GetString("MainMenu_Invalid_Known_Depth", resourceCulture); }
        }

        internal static string MainMenu_Invalid_Known_Q
        {
            get { return ResourceManager.GetString("MainMenu_Invalid_Known_Q", resourceCulture); }
        }

        internal static string MainMenu_Invalid_User_defined_Channel_Data
        {
            get { return ResourceManager.GetString("MainMenu_Invalid_User_defined_Channel_Data", resourceCulture); }
        }

        internal static string MainMenu_Invalid_basin_slope__Check_Tc_by_FAA_Method_data_
        {
            get { return ResourceManager.GetString("MainMenu_Invalid_basin_slope__Check_Tc_by_FAA_Method_data_", resourceCulture); }
        }

        internal static string MainMenu_Invert_Elev_Dn_must_be_greater_than_0
        {
            get { return ResourceManager.GetString("MainMenu_Invert_Elev_Dn_must_be_greater_than_0", resourceCulture); }
        }

        internal static string MainMenu_Invert_Elev_must_be_greater_than_0
        {
            get { return ResourceManager.GetString("MainMenu_Invert_Elev_must_be_greater_than_0", resourceCulture); }
        }

        internal static string MainMenu_Item
        {
            get { return ResourceManager.GetString("MainMenu_Item", resourceCulture); }
        }

        internal static string MainMenu_Item_not_required_
        {
            get { return ResourceManager.GetString("MainMenu_Item_not_required_", resourceCulture); }
        }

        internal static string MainMenu_Item_not_required__Uses_IDF_curves_
        {
            get { return ResourceManager.GetString("MainMenu_Item_not_required__Uses_IDF_curves_", resourceCulture); }
        }

        internal static string MainMenu_Item_not_required_for_inlets_on_grade_
        {
            get { return ResourceManager.GetString("MainMenu_Item_not_required_for_inlets_on_grade_", resourceCulture); }
        }

        internal static string MainMenu_Item_not_required_for_inlets_on_sag_
        {
            get { return ResourceManager.GetString("MainMenu_Item_not_required_for_inlets_on_sag_", resourceCulture); }
        }

        internal static string MainMenu_Item_not_required_for_this_inlet_type_
        {
            get { return ResourceManager.GetString("MainMenu_Item_not_required_for_this_inlet_type_", resourceCulture); }
        }

        internal static string MainMenu_Item_not_required_for_this_section_type_
        {
            get { return ResourceManager.GetString("MainMenu_Item_not_required_for_this_section_type_", resourceCulture); }
        }

        internal static string MainMenu_Kirpich
        {
            get { return ResourceManager.GetString("MainMenu_Kirpich", resourceCulture); }
        }

        internal static string MainMenu_Known_depth_exceeds_standard_curb_height_of__0_
        {
            get { return ResourceManager.GetString("MainMenu_Known_depth_exceeds_standard_curb_height_of__0_", resourceCulture); }
        }

        internal static string MainMenu_Length
        {
            get { return ResourceManager.GetString("MainMenu_Length", resourceCulture); }
        }

        internal static string MainMenu_Length__L__0____
        {
            get { return ResourceManager.GetString("MainMenu_Length__L__0____", resourceCulture); }
        }

        internal static string MainMenu_Length__x__0____
        {
            get { return ResourceManager.GetString("MainMenu_Length__x__0____", resourceCulture); }
        }

        internal static string MainMenu_Length__x_must_be_greater_than_0_and_less_than
        {
            get { return ResourceManager.GetString("MainMenu_Length__x_must_be_greater_than_0_and_less_than", resourceCulture); }
        }

        internal static string MainMenu_Length_must_be_greater_than_0
        {
            get { return ResourceManager.GetString("MainMenu_Length_must_be_greater_than_0", resourceCulture); }
        }

        internal static string MainMenu_Local_Depression__0____
        {
            get { return ResourceManager.GetString("MainMenu_Local_Depression__0____", resourceCulture); }
        }

        internal static string MainMenu_Location___
        {
            get { return ResourceManager.GetString("MainMenu_Location___", resourceCulture); }
        }

        internal static string MainMenu_Longitudinal_gutter_slope_must_be_greater_than_0_for_inlets_on_grade
        {
            get { return ResourceManager.GetString("MainMenu_Longitudinal_gutter_slope_must_be_greater_than_0_for_inlets_on_grade", resourceCulture); }
        }

        internal static string MainMenu_Max_Depth__0____
        {
            get { return ResourceManager.GetString("MainMenu_Max_Depth__0____", resourceCulture); }
        }

        internal static string MainMenu_Missing_User_defined_Channel_n_Value_s_
        {
            get { return ResourceManager.GetString("MainMenu_Missing_User_defined_Channel_n_Value_s_", resourceCulture); }
        }

        internal static string MainMenu_No__Barrels___
        {
            get { return ResourceManager.GetString("MainMenu_No__Barrels___", resourceCulture); }
        }

        internal static string MainMenu_Normal
        {
            get { return ResourceManager.GetString("MainMenu_Normal", resourceCulture); }
        }

        internal static string MainMenu_Nothing_to_print_
        {
            get { return ResourceManager.GetString("MainMenu_Nothing_to_print_", resourceCulture); }
        }

        internal static string MainMenu_On_grade
        {
            get { return ResourceManager.GetString("MainMenu_On_grade", resourceCulture); }
        }

        internal static string MainMenu_Open_Area__0____
        {
            get { return ResourceManager.GetString("MainMenu_Open_Area__0____", resourceCulture); }
        }

        internal static string MainMenu_Open_Project
        {
            get { return ResourceManager.GetString("MainMenu_Open_Project", resourceCulture); }
        }

        internal static string MainMenu_Optional__Enter_a_target_outflow_to_determine_required_storage__Must_be___Peak_Q_of_inflow_hydrograph_
        {
            get { return ResourceManager.GetString("MainMenu_Optional__Enter_a_target_outflow_to_determine_required_storage__Must_be___Peak_Q_of_inflow_hydrograph_", resourceCulture); }
        }

        internal static string MainMenu_Optional__Enter_the_invert_slope_in_percent__Hydraflow_will_automatically_compute_Inv_Elev_Up__Enter_zero_to_design_
        {
            get { return ResourceManager.GetString("MainMenu_Optional__Enter_the_invert_slope_in_percent__Hydraflow_will_automatically_compute_Inv_Elev_Up__Enter_zero_to_design_", resourceCulture); }
        }

        internal static string MainMenu_Optional__Enter_the_pipe_barrel_height_or_Rise_in_inches__Enter_zero_to_design_circular_section_
        {
            get { return ResourceManager.GetString("MainMenu_Optional__Enter_the_pipe_barrel_height_or_Rise_in_inches__Enter_zero_to_design_circular_section_", resourceCulture); }
        }

        internal static string MainMenu_Optional__Enter_the_pipe_barrel_width_or_Span_in_inches__Enter_zero_to_design_circular_section_
        {
            get { return ResourceManager.GetString("MainMenu_Optional__Enter_the_pipe_barrel_width_or_Span_in_inches__Enter_zero_to_design_circular_section_", resourceCulture); }
        }

        internal static string MainMenu_Optional__Enter_the_upstream_invert_elevation__Hydraflow_will_automatically_compute_Slope_if_omitted__Enter_zero_to_design_
        {
            get { return ResourceManager.GetString("MainMenu_Optional__Enter_the_upstream_invert_elevation__Hydraflow_will_automatically_compute_Slope_if_omitted__Enter_zero_to_design_", resourceCulture); }
        }

        internal static string MainMenu_Orifice_Area
        {
            get { return ResourceManager.GetString("MainMenu_Orifice_Area", resourceCulture); }
        }

        internal static string MainMenu_Orifice_Diameter
        {
            get { return ResourceManager.GetString("MainMenu_Orifice_Diameter", resourceCulture); }
        }

        internal static string MainMenu_Orifice_Velocity
        {
            get { return ResourceManager.GetString("MainMenu_Orifice_Velocity", resourceCulture); }
        }

        internal static string MainMenu_Outflow_Hydrograph
        {
            get { return ResourceManager.GetString("MainMenu_Outflow_Hydrograph", resourceCulture); }
        }

        internal static string MainMenu_Over
        {
            get { return ResourceManager.GetString("MainMenu_Over", resourceCulture); }
        }

        internal static string MainMenu_Overtopping_ocurred__Crest_Width_must_be_greater_than_0_
        {
            get { return ResourceManager.GetString("MainMenu_Overtopping_ocurred__Crest_Width_must_be_greater_than_0_", resourceCulture); }
        }

        internal static string MainMenu_Performance_Curve
        {
            get { return ResourceManager.GetString("MainMenu_Performance_Curve", resourceCulture); }
        }

        internal static string MainMenu_Pipe
        {
            get { return ResourceManager.GetString("MainMenu_Pipe", resourceCulture); }
        }

        internal static string MainMenu_Plot_not_available
        {
            get { return ResourceManager.GetString("MainMenu_Plot_not_available", resourceCulture); }
        }

        internal static string MainMenu_Plot_not_available__Target_Q_must_be_greater_than_0_
        {
            get { return ResourceManager.GetString("MainMenu_Plot_not_available__Target_Q_must_be_greater_than_0_", resourceCulture); }
        }

        internal static string MainMenu_Pond_Depth
        {
            get { return ResourceManager.GetString("MainMenu_Pond_Depth", resourceCulture); }
        }

        internal static string MainMenu_Pond_Depth__0_
        {
            get { return ResourceManager.GetString("MainMenu_Pond_Depth__0_", resourceCulture); }
        }

        internal static string MainMenu_Pond_Depth_vs_Orifice_Diameter
        {
            get { return ResourceManager.GetString("MainMenu_Pond_Depth_vs_Orifice_Diameter", resourceCulture); }
        }

        internal static string MainMenu_Q
        {
            get { return ResourceManager.GetString("MainMenu_Q", resourceCulture); }
        }

        internal static string MainMenu_Q_Incr
        {
            get { return ResourceManager.GetString("MainMenu_Q_Incr", resourceCulture); }
        }

        internal static string MainMenu_Q_Max
        {
            get { return ResourceManager.GetString("MainMenu_Q_Max", resourceCulture); }
        }

        internal static string MainMenu_Q_Min
        {
            get { return ResourceManager.GetString("MainMenu_Q_Min", resourceCulture); }
        }

        internal static string MainMenu_Q__0____
        {
            get { return ResourceManager.GetString("MainMenu_Q__0____", resourceCulture); }
        }

        internal static string MainMenu_Q_vs_Depth
        {
            get { return ResourceManager.GetString("MainMenu_Q_vs_Depth", resourceCulture); }
        }

        internal static string MainMenu_Qmax_must_be_greater_than_0
        {
            get { return ResourceManager.GetString("MainMenu_Qmax_must_be_greater_than_0", resourceCulture); }
        }

        internal static string MainMenu_Range_of_Qs_cannot_exceed_100__Try_larger_increment_
        {
            get { return ResourceManager.GetString("MainMenu_Range_of_Qs_cannot_exceed_100__Try_larger_increment_", resourceCulture); }
        }

        internal static string MainMenu_Rec_Limb_Factor___
        {
            get { return ResourceManager.GetString("MainMenu_Rec_Limb_Factor___", resourceCulture); }
        }

        internal static string MainMenu_Req__Orifice_Dia__0_
        {
            get { return ResourceManager.GetString("MainMenu_Req__Orifice_Dia__0_", resourceCulture); }
        }

        internal static string MainMenu_Required_Storage
        {
            get { return ResourceManager.GetString("MainMenu_Required_Storage", resourceCulture); }
        }

        internal static string MainMenu_Rise
        {
            get { return ResourceManager.GetString("MainMenu_Rise", resourceCulture); }
        }

        internal static string MainMenu_Roadway_Cross_Slope__Sx_must_be_greater_than_0
        {
            get { return ResourceManager.GetString("MainMenu_Roadway_Cross_Slope__Sx_must_be_greater_than_0", resourceCulture); }
        }

        internal static string MainMenu_Runoff_Coeff__C____
        {
            get { return ResourceManager.GetString("MainMenu_Runoff_Coeff__C____", resourceCulture); }
        }

        internal static string MainMenu_Runoff_Coefficient_is_out_of_range
        {
            get { return ResourceManager.GetString("MainMenu_Runoff_Coefficient_is_out_of_range", resourceCulture); }
        }

        internal static string MainMenu_Runoff_Hydrograph
        {
            get { return ResourceManager.GetString("MainMenu_Runoff_Hydrograph", resourceCulture); }
        }

        internal static string MainMenu_SCS_24_Hour_Precipitation_must_be_greater_than_0__Check_Precipitation_Manager_
        {
            get { return ResourceManager.GetString("MainMenu_SCS_24_Hour_Precipitation_must_be_greater_than_0__Check_Precipitation_Manager_", resourceCulture); }
        }

        internal static string MainMenu_SCS_6_Hour_Precipitation_must_be_greater_than_0__Check_Precipitation_Manager_
        {
            get { return ResourceManager.GetString("MainMenu_SCS_6_Hour_Precipitation_must_be_greater_than_0__Check_Precipitation_Manager_", resourceCulture); }
        }

        internal static string MainMenu_Sag
        {
            get { return ResourceManager.GetString("MainMenu_Sag", resourceCulture); }
        }

        internal static string MainMenu_Save_changes
        {
            get { return ResourceManager.GetString("MainMenu_Save_changes", resourceCulture); }
        }

        internal static string MainMenu_Save_changes_to__0___
        {
            get { return ResourceManager.GetString("MainMenu_Save_changes_to__0___", resourceCulture); }
        }

        internal static string MainMenu_Section
        {
            get { return ResourceManager.GetString("MainMenu_Section", resourceCulture); }
        }

        internal static string MainMenu_Section_Type___
        {
            get { return ResourceManager.GetString("MainMenu_Section_Type___", resourceCulture); }
        }

        internal static string MainMenu_Select_a_starting_HG__Tailwater__elevation_or_enter_a_known_elevation_
        {
            get { return ResourceManager.GetString("MainMenu_Select_a_starting_HG__Tailwater__elevation_or_enter_a_known_elevation_", resourceCulture); }
        }

        internal static string MainMenu_Select_inlet_location__Sag_or_On_grade__Sag_only_for_Drop_Curb_inlets_
        {
            get { return ResourceManager.GetString("MainMenu_Select_inlet_location__Sag_or_On_grade__Sag_only_for_Drop_Curb_inlets_", resourceCulture); }
        }

        internal static string MainMenu_Select_the_Tc_calculation_method_
        {
            get { return ResourceManager.GetString("MainMenu_Select_the_Tc_calculation_method_", resourceCulture); }
        }

        internal static string MainMenu_Select_the_barrel_shape__Design_options_available_for_Circular_only_
        {
            get { return ResourceManager.GetString("MainMenu_Select_the_barrel_shape__Design_options_available_for_Circular_only_", resourceCulture); }
        }

        internal static string MainMenu_Select_the_calculation_method__Q_vs_Depth_will_produce_a_rating_curve_
        {
            get { return ResourceManager.GetString("MainMenu_Select_the_calculation_method__Q_vs_Depth_will_produce_a_rating_curve_", resourceCulture); }
        }

        internal static string MainMenu_Select_the_calculation_method__Q_vs_Depth_will_produce_a_rating_curve_at_0_25_cfs_increments_
        {
            get { return ResourceManager.GetString("MainMenu_Select_the_calculation_method__Q_vs_Depth_will_produce_a_rating_curve_at_0_25_cfs_increments_", resourceCulture); }
        }

        internal static string MainMenu_Select_the_culvent_type_for_the_upstream_end_
        {
            get { return ResourceManager.GetString("MainMenu_Select_the_culvent_type_for_the_upstream_end_", resourceCulture); }
        }

        internal static string MainMenu_Select_the_edge_type_for_the_upstream_end_
        {
            get { return ResourceManager.GetString("MainMenu_Select_the_edge_type_for_the_upstream_end_", resourceCulture); }
        }

        internal static string MainMenu_Select_the_number_of_pipes_or_barrels__Four_max_
        {
            get { return ResourceManager.GetString("MainMenu_Select_the_number_of_pipes_or_barrels__Four_max_", resourceCulture); }
        }

        internal static string MainMenu_Select_the_return_period_in_years_
        {
            get { return ResourceManager.GetString("MainMenu_Select_the_return_period_in_years_", resourceCulture); }
        }

        internal static string MainMenu_Select_the_storm_distribution__Synthetic_uses_IDF_curves_
        {
            get { return ResourceManager.GetString("MainMenu_Select_the_storm_distribution__Synthetic_uses_IDF_curves_", resourceCulture); }
        }

        internal static string MainMenu_Select_the_type_of_crest_
        {
            get { return ResourceManager.GetString("MainMenu_Select_the_type_of_crest_", resourceCulture); }
        }

        internal static string MainMenu_Shape_Factor___
        {
            get { return ResourceManager.GetString("MainMenu_Shape_Factor___", resourceCulture); }
        }

        internal static string MainMenu_Shape___
        {
            get { return ResourceManager.GetString("MainMenu_Shape___", resourceCulture); }
        }

        internal static string MainMenu_Sharp_crested_only_
        {
            get { return ResourceManager.GetString("MainMenu_Sharp_crested_only_", resourceCulture); }
        }

        internal static string MainMenu_Side_Slope__z_1___
        {
            get { return ResourceManager.GetString("MainMenu_Side_Slope__z_1___", resourceCulture); }
        }

        internal static string MainMenu_Side_Slope__z_must_be_greater_than_0_and_equal_or_less_than_4
        {
            get { return ResourceManager.GetString("MainMenu_Side_Slope__z_must_be_greater_than_0_and_equal_or_less_than_4", resourceCulture); }
        }

        internal static string MainMenu_Slope__Sw__0____
        {
            get { return ResourceManager.GetString("MainMenu_Slope__Sw__0____", resourceCulture); }
        }

        internal static string MainMenu_Slope__Sx__0____
        {
            get { return ResourceManager.GetString("MainMenu_Slope__Sx__0____", resourceCulture); }
        }

        internal static string MainMenu_Slope_______
        {
            get { return ResourceManager.GetString("MainMenu_Slope_______", resourceCulture); }
        }

        internal static string MainMenu_Span
        {
            get { return ResourceManager.GetString("MainMenu_Span", resourceCulture); }
        }

        internal static string MainMenu_Spread
        {
            get { return ResourceManager.GetString("MainMenu_Spread", resourceCulture); }
        }

        internal static string MainMenu_Spread_format_0
        {
            get { return ResourceManager.GetString("MainMenu_Spread_format_0", resourceCulture); }
        }

        internal static string MainMenu_Sta_Elev___
        {
            get { return ResourceManager.GetString("MainMenu_Sta_Elev___", resourceCulture); }
        }

        internal static string MainMenu_Storm
        {
            get { return ResourceManager.GetString("MainMenu_Storm", resourceCulture); }
        }

        internal static string MainMenu_Storm_Dur_Fact___
        {
            get { return ResourceManager.GetString("MainMenu_Storm_Dur_Fact___", resourceCulture); }
        }

        internal static string MainMenu_Storm_Duration_must_be_greater_than_0_25_and_equal_or_less_than_24_Hrs
        {
            get { return ResourceManager.GetString("MainMenu_Storm_Duration_must_be_greater_than_0_25_and_equal_or_less_than_24_Hrs", resourceCulture); }
        }

        internal static string MainMenu_Sw__0____
        {
            get { return ResourceManager.GetString("MainMenu_Sw__0____", resourceCulture); }
        }

        internal static string MainMenu_Sx__0____
        {
            get { return ResourceManager.GetString("MainMenu_Sx__0____", resourceCulture); }
        }

        internal static string MainMenu_Synthetic
        {
            get { return ResourceManager.GetString("MainMenu_Synthetic", resourceCulture); }
        }

        internal static string MainMenu_Tailwater
        {
            get { return ResourceManager.GetString("MainMenu_Tailwater", resourceCulture); }
        }

        internal static string MainMenu_Tailwater_cannot_exceed_Top_Elevation_of_embankment_
        {
            get { return ResourceManager.GetString("MainMenu_Tailwater_cannot_exceed_Top_Elevation_of_embankment_", resourceCulture); }
        }

        internal static string MainMenu_Target_Q__0____
        {
            get { return ResourceManager.GetString("MainMenu_Target_Q__0____", resourceCulture); }
        }

        internal static string MainMenu_Tc_Method___
        {
            get { return ResourceManager.GetString("MainMenu_Tc_Method___", resourceCulture); }
        }

        internal static string MainMenu_Tc__min____
        {
            get { return ResourceManager.GetString("MainMenu_Tc__min____", resourceCulture); }
        }

        internal static string MainMenu_The_gutter_depression_is_in_inches__It_depends_on_Sx__Sw_and_gutter_width__It_cannot_be_edited_
        {
            get { return ResourceManager.GetString("MainMenu_The_gutter_depression_is_in_inches__It_depends_on_Sx__Sw_and_gutter_width__It_cannot_be_edited_", resourceCulture); }
        }

        internal static string MainMenu_Throat_Height_must_be_greater_than_0
        {
            get { return ResourceManager.GetString("MainMenu_Throat_Height_must_be_greater_than_0", resourceCulture); }
        }

        internal static string MainMenu_Throat_Ht__0____
        {
            get { return ResourceManager.GetString("MainMenu_Throat_Ht__0____", resourceCulture); }
        }

        internal static string MainMenu_Time
        {
            get { return ResourceManager.GetString("MainMenu_Time", resourceCulture); }
        }

        internal static string MainMenu_Time_of_Concentration_is_out_of_range
        {
            get { return ResourceManager.GetString("MainMenu_Time_of_Concentration_is_out_of_range", resourceCulture); }
        }

        internal static string MainMenu_TopWidth
        {
            get { return ResourceManager.GetString("MainMenu_TopWidth", resourceCulture); }
        }

        internal static string MainMenu_Top_Elev___
        {
            get { return ResourceManager.GetString("MainMenu_Top_Elev___", resourceCulture); }
        }

        internal static string MainMenu_Top_Elevation_must_be_greater_than_pipe_crown__
        {
            get { return ResourceManager.GetString("MainMenu_Top_Elevation_must_be_greater_than_pipe_crown__", resourceCulture); }
        }

        internal static string MainMenu_Top_Width
        {
            get { return ResourceManager.GetString("MainMenu_Top_Width", resourceCulture); }
        }

        internal static string MainMenu_Top_Width_must_be_less_than_pipe_length
        {
            get { return ResourceManager.GetString("MainMenu_Top_Width_must_be_less_than_pipe_length", resourceCulture); }
        }

        internal static string MainMenu_Top_of_Culvert
        {
            get { return ResourceManager.GetString("MainMenu_Top_of_Culvert", resourceCulture); }
        }

        internal static string MainMenu_Top_of_Embankment
        {
            get { return ResourceManager.GetString("MainMenu_Top_of_Embankment", resourceCulture); }
        }

        internal static string MainMenu_Tot_Depth__0____
        {
            get { return ResourceManager.GetString("MainMenu_Tot_Depth__0____", resourceCulture); }
        }

        internal static string MainMenu_Total
        {
            get { return ResourceManager.GetString("MainMenu_Total", resourceCulture); }
        }

        internal static string MainMenu_Total_Depth__0____
        {
            get { return ResourceManager.GetString("MainMenu_Total_Depth__0____", resourceCulture); }
        }

        internal static string MainMenu_Total_Depth_must_be_1_2_diameter_
        {
            get { return ResourceManager.GetString("MainMenu_Total_Depth_must_be_1_2_diameter_", resourceCulture); }
        }

        internal static string MainMenu_Total_Depth_must_be_greater_than_0
        {
            get { return ResourceManager.GetString("MainMenu_Total_Depth_must_be_greater_than_0", resourceCulture); }
        }

        internal static string MainMenu_Up
        {
            get { return ResourceManager.GetString("MainMenu_Up", resourceCulture); }
        }

        internal static string MainMenu_User
        {
            get { return ResourceManager.GetString("MainMenu_User", resourceCulture); }
        }

        internal static string MainMenu_Valid_Curve_Number_is_required_for_Lag_Method
        {
            get { return ResourceManager.GetString("MainMenu_Valid_Curve_Number_is_required_for_Lag_Method", resourceCulture); }
        }

        internal static string MainMenu_Veloc
        {
            get { return ResourceManager.GetString("MainMenu_Veloc", resourceCulture); }
        }

        internal static string MainMenu_Volume
        {
            get { return ResourceManager.GetString("MainMenu_Volume", resourceCulture); }
        }

        internal static string MainMenu_Weir
        {
            get { return ResourceManager.GetString("MainMenu_Weir", resourceCulture); }
        }

        internal static string MainMenu_Weir_Coeff___
        {
            get { return ResourceManager.GetString("MainMenu_Weir_Coeff___", resourceCulture); }
        }

        internal static string MainMenu_Weir_Type___
        {
            get { return ResourceManager.GetString("MainMenu_Weir_Type___", resourceCulture); }
        }

        internal static string MainMenu_Width__0____
        {
            get { return ResourceManager.GetString("MainMenu_Width__0____", resourceCulture); }
        }

        internal static string MainMenu_Wp
        {
            get { return ResourceManager.GetString("MainMenu_Wp", resourceCulture); }
        }

        internal static string MainMenu_Yc
        {
            get { return ResourceManager.GetString("MainMenu_Yc", resourceCulture); }
        }

        internal static string MainMenu__0___Req_Stor____1___2_
        {
            get { return ResourceManager.GetString("MainMenu__0___Req_Stor____1___2_", resourceCulture); }
        }

        internal static string MainMenu__0____Channel_Report
        {
            get { return ResourceManager.GetString("MainMenu__0____Channel_Report", resourceCulture); }
        }

        internal static string MainMenu__0____Culvert_Report
        {
            get { return ResourceManager.GetString("MainMenu__0____Culvert_Report", resourceCulture); }
        }

        internal static string MainMenu__Click_the_ellipsis_________to_open_Composite_data_screen_
        {
            get { return ResourceManager.GetString("MainMenu__Click_the_ellipsis_________to_open_Composite_data_screen_", resourceCulture); }
        }

        internal static string MainMenu__Deg__0__Weir
        {
            get { return ResourceManager.GetString("MainMenu__Deg__0__Weir", resourceCulture); }
        }

        internal static string MainMenu__Name_
        {
            get { return ResourceManager.GetString("MainMenu__Name_", resourceCulture); }
        }

        internal static string MainMenu___Inlet_Control
        {
            get { return ResourceManager.GetString("MainMenu___Inlet_Control", resourceCulture); }
        }

        internal static string MainMenu___Normal_Depth
        {
            get { return ResourceManager.GetString("MainMenu___Normal_Depth", resourceCulture); }
        }

        internal static string MainMenu___Outlet_Control
        {
            get { return ResourceManager.GetString("MainMenu___Outlet_Control", resourceCulture); }
        }

        internal static string MainMenu___Overtopping
        {
            get { return ResourceManager.GetString("MainMenu___Overtopping", resourceCulture); }
        }

        internal static string MainMenu___Q_vs_Efficiency
        {
            get { return ResourceManager.GetString("MainMenu___Q_vs_Efficiency", resourceCulture); }
        }

        internal static string MainMenu___Q_vs_Spread
        {
            get { return ResourceManager.GetString("MainMenu___Q_vs_Spread", resourceCulture); }
        }

        internal static string MainMenu___Req_Stor___
        {
            get { return ResourceManager.GetString("MainMenu___Req_Stor___", resourceCulture); }
        }

        internal static string MainMenu___Target_Q___
        {
            get { return ResourceManager.GetString("MainMenu___Target_Q___", resourceCulture); }
        }

        internal static string MainMenu___Target_Q____0___1_
        {
            get { return ResourceManager.GetString("MainMenu___Target_Q____0___1_", resourceCulture); }
        }

        internal static string MainMenu____0__Weir
        {
            get { return ResourceManager.GetString("MainMenu____0__Weir", resourceCulture); }
        }

        internal static string MainMenu____Hydrology_Report
        {
            get { return ResourceManager.GetString("MainMenu____Hydrology_Report", resourceCulture); }
        }

        internal static string MainMenu____Inlet_Report
        {
            get { return ResourceManager.GetString("MainMenu____Inlet_Report", resourceCulture); }
        }

        internal static string MainMenu____Weir_Report
        {
            get { return ResourceManager.GetString("MainMenu____Weir_Report", resourceCulture); }
        }

        internal static string MainMenu__dc_D__2
        {
            get { return ResourceManager.GetString("MainMenu__dc_D__2", resourceCulture); }
        }

        internal static string MainMenu__hxp_Files____hxp
        {
            get { return ResourceManager.GetString("MainMenu__hxp_Files____hxp", resourceCulture); }
        }

        internal static string MainMenu__storm_duration_is_24_hours_
        {
            get { return ResourceManager.GetString("MainMenu__storm_duration_is_24_hours_", resourceCulture); }
        }

        internal static string MainMenu__storm_duration_is_6_hours_
        {
            get { return ResourceManager.GetString("MainMenu__storm_duration_is_6_hours_", resourceCulture); }
        }

        internal static string MainMenu_mm_d_yy
        {
            get { return ResourceManager.GetString("MainMenu_mm_d_yy", resourceCulture); }
        }

        internal static string MainMenu_n_a
        {
            get { return ResourceManager.GetString("MainMenu_n_a", resourceCulture); }
        }

        internal static string MainMenu_n_value___
        {
            get { return ResourceManager.GetString("MainMenu_n_value___", resourceCulture); }
        }

        internal static string PRINTTR5_Average_velocity__0_
        {
            get { return ResourceManager.GetString("PRINTTR5_Average_velocity__0_", resourceCulture); }
        }

        internal static string PRINTTR5_Channel_Flow
        {
            get { return ResourceManager.GetString("PRINTTR5_Channel_Flow", resourceCulture); }
        }

        internal static string PRINTTR5_Channel_slope____
        {
            get { return ResourceManager.GetString("PRINTTR5_Channel_slope____", resourceCulture); }
        }

        internal static string PRINTTR5_Description
        {
            get { return ResourceManager.GetString("PRINTTR5_Description", resourceCulture); }
        }

        internal static string PRINTTR5_FAA_Formula_Tc_Worksheet
        {
            get { return ResourceManager.GetString("PRINTTR5_FAA_Formula_Tc_Worksheet", resourceCulture); }
        }

        internal static string PRINTTR5_Flow_length__0_
        {
            get { return ResourceManager.GetString("PRINTTR5_Flow_length__0_", resourceCulture); }
        }

        internal static string PRINTTR5_Hydraflow_Express_by_Peldevo
        {
            get { return ResourceManager.GetString("PRINTTR5_Hydraflow_Express_by_Peldevo", resourceCulture); }
        }

        internal static string PRINTTR5_Land_slope____
        {
            get { return ResourceManager.GetString("PRINTTR5_Land_slope____", resourceCulture); }
        }

        internal static string PRINTTR5_Manning_s_n_value
        {
            get { return ResourceManager.GetString("PRINTTR5_Manning_s_n_value", resourceCulture); }
        }

        internal static string PRINTTR5_Runoff_coefficient__C_
        {
            get { return ResourceManager.GetString("PRINTTR5_Runoff_coefficient__C_", resourceCulture); }
        }

        internal static string PRINTTR5_Shallow_Concentrated_Flow
        {
            get { return ResourceManager.GetString("PRINTTR5_Shallow_Concentrated_Flow", resourceCulture); }
        }

        internal static string PRINTTR5_Sheet_Flow
        {
            get { return ResourceManager.GetString("PRINTTR5_Sheet_Flow", resourceCulture); }
        }

        internal static string PRINTTR5_Surface_description
        {
            get { return ResourceManager.GetString("PRINTTR5_Surface_description", resourceCulture); }
        }

        internal static string PRINTTR5_TR55_Tc_Worksheet
        {
            get { return ResourceManager.GetString("PRINTTR5_TR55_Tc_Worksheet", resourceCulture); }
        }

        internal static string PRINTTR5_Tc___1_8_1_1___C__x_Flow_length_0_5___Watercourse_slope_0_333
        {
            get { return ResourceManager.GetString("PRINTTR5_Tc___1_8_1_1___C__x_Flow_length_0_5___Watercourse_slope_0_333", resourceCulture); }
        }

        internal static string PRINTTR5_Time_of_Conc___min_
        {
            get { return ResourceManager.GetString("PRINTTR5_Time_of_Conc___min_", resourceCulture); }
        }

        internal static string PRINTTR5_Totals
        {
            get { return ResourceManager.GetString("PRINTTR5_Totals", resourceCulture); }
        }

        internal static string PRINTTR5_Travel_Time__min_
        {
            get { return ResourceManager.GetString("PRINTTR5_Travel_Time__min_", resourceCulture); }
        }

        internal static string PRINTTR5_Two_year_24_hr_precip____0__
        {
            get { return ResourceManager.GetString("PRINTTR5_Two_year_24_hr_precip____0__", resourceCulture); }
        }

        internal static string PRINTTR5_Watercourse_slope____
        {
            get { return ResourceManager.GetString("PRINTTR5_Watercourse_slope____", resourceCulture); }
        }

        internal static string PRINTTR5_Wetted_perimeter___0__
        {
            get { return ResourceManager.GetString("PRINTTR5_Wetted_perimeter___0__", resourceCulture); }
        }

        internal static string PRINTTR5_X_sectional_flow_area___0__
        {
            get { return ResourceManager.GetString("PRINTTR5_X_sectional_flow_area___0__", resourceCulture); }
        }

        internal static string PRINTTR5__0__min
        {
            get { return ResourceManager.GetString("PRINTTR5__0__min", resourceCulture); }
        }

        internal static string SCSPrecip_Return_Period__yrs_
        {
            get { return ResourceManager.GetString("SCSPrecip_Return_Period__yrs_", resourceCulture); }
        }

        internal static string SCSPrecip_SCS_24_Hr
        {
            get { return ResourceManager.GetString("SCSPrecip_SCS_24_Hr", resourceCulture); }
        }

        internal static string SCSPrecip_SCS_Precipitation_Data____0_
        {
            get { return ResourceManager.GetString("SCSPrecip_SCS_Precipitation_Data____0_", resourceCulture); }
        }

        internal static string TR55_2Yr24HrRain_Text
        {
            get { return ResourceManager.GetString("TR55_2Yr24HrRain_Text", resourceCulture); }
        }

        internal static string TR55_Channel_flow_time___
        {
            get { return ResourceManager.GetString("TR55_Channel_flow_time___", resourceCulture); }
        }

        internal static string TR55_Channel_flow_time____0__min
        {
            get { return ResourceManager.GetString("TR55_Channel_flow_time____0__min", resourceCulture); }
        }

        internal static string TR55_Flow_lengths_greater_than_0_1_are_not_applicable_to_sheet_flow_
        {
            get { return ResourceManager.GetString("TR55_Flow_lengths_greater_than_0_1_are_not_applicable_to_sheet_flow_", resourceCulture); }
        }

        internal static string TR55_ShallowChannelFlowLength_Text
        {
            get { return ResourceManager.GetString("TR55_ShallowChannelFlowLength_Text", resourceCulture); }
        }

        internal static string TR55_Shallow_conc__flow_time___
        {
            get { return ResourceManager.GetString("TR55_Shallow_conc__flow_time___", resourceCulture); }
        }

        internal static string TR55_Shallow_conc__flow_time____0__min
        {
            get { return ResourceManager.GetString("TR55_Shallow_conc__flow_time____0__min", resourceCulture); }
        }

        internal static string TR55_SheetFlowLength_Text
        {
            get { return ResourceManager.GetString("TR55_SheetFlowLength_Text", resourceCulture); }
        }

        internal static string TR55_Sheet_flow_time___
        {
            get { return ResourceManager.GetString("TR55_Sheet_flow_time___", resourceCulture); }
        }

        internal static string TR55_Sheet_flow_time____0__min
        {
            get { return ResourceManager.GetString("TR55_Sheet_flow_time____0__min", resourceCulture); }
        }

        internal static string TR55_Time_of_conc___Tc___
        {
            get { return ResourceManager.GetString("TR55_Time_of_conc___Tc___", resourceCulture); }
        }

        internal static string TR55_Time_of_conc___Tc____0__min
        {
            get { return ResourceManager.GetString("TR55_Time_of_conc___Tc____0__min", resourceCulture); }
        }

        internal static string TR55_Unpaved
        {
            get { return ResourceManager.GetString("TR55_Unpaved", resourceCulture); }
        }

        internal static string TR55_WettedPerimeter_Text
        {
            get { return ResourceManager.GetString("TR55_WettedPerimeter_Text", resourceCulture); }
        }

        internal static string TR55_XSecArea_Text
        {
            get { return ResourceManager.GetString("TR55_XSecArea_Text", resourceCulture); }
        }

        internal static string The_project_you_are_editing_has_been_changed_on_disk__Would_you_like_to_reload_this_project_
        {
            get { return ResourceManager.GetString("The_project_you_are_editing_has_been_changed_on_disk__Would_you_like_to_reload_this_project_", resourceCulture); }
        }

        internal static string mainmenu_Conversion_Complete
        {
            get { return ResourceManager.GetString("mainmenu_Conversion_Complete", resourceCulture); }
        }

        internal static string mainmenu_Convert_data_
        {
            get { return ResourceManager.GetString("mainmenu_Convert_data_", resourceCulture); }
        }

        internal static string mainmenu_Switch_to_SI_unit
        {
            get { return ResourceManager.GetString("mainmenu_Switch_to_SI_unit", resourceCulture); }
        }

        internal static string mainmenu_Switch_to_US_Customary
        {
            get { return ResourceManager.GetString("mainmenu_Switch_to_US_Customary", resourceCulture); }
        }

        internal static string mainmenu_System_units_conversion_successful__
        {
            get { return ResourceManager.GetString("mainmenu_System_units_conversion_successful__", resourceCulture); }
        }
    }
}
