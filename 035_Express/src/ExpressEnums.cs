/*
 * Declares the enums behind the grid choices. Every one starts with NONE, so the value 0 means no
 * choice: EnumToString shows it as blank and StringToEnum returns it for unknown text. Members
 * take the numbers 0, 1, 2 and so on in declaration order. FileModule saves an enum value as that
 * number, so inserting or reordering members changes what saved projects read back as.
 */
namespace Express
{
    /// <summary>
    /// The choices offered in the grids. Each member is named after the resource string that shows it, so
    /// EnumFuncs can turn a member into its text and a text back into its member.
    /// </summary>
    public static class ExpressEnums
    {
        /// <summary>
        /// ExpressApp_Circular here shares its resource key with the same member in EnumLType, so
        /// both show the same text.
        /// </summary>
        public enum EnumChType { NONE, ExpressApp_Rectangular, ExpressApp_Triangular, ExpressApp_Trapezoidal, ExpressApp_Gutter, ExpressApp_Circular, ExpressApp_User_defined }

        /// <summary>
        /// This enum and EnumWeirMethod have identical members. Since StringToEnum resolves text
        /// against the type passed in, the two never mix.
        /// </summary>
        public enum EnumChMethod { NONE, ExpressApp_Q_vs_Depth, ExpressApp_Known_Q, ExpressApp_Known_Depth }

        public enum EnumWeirMethod { NONE, ExpressApp_Q_vs_Depth, ExpressApp_Known_Q, ExpressApp_Known_Depth }

        /// <summary>
        /// There is no Known_Depth member here, so that text gives 0 for this type.
        /// </summary>
        public enum EnumInlMethod { NONE, ExpressApp_Q_vs_Depth, ExpressApp_Known_Q }

        public enum EnumWeirType { NONE, ExpressApp_Rectangular, ExpressApp_Compound, ExpressApp_Circular, ExpressApp_V_Notch, ExpressApp_Trapezoidal, ExpressApp_Proportional, ExpressApp_C_SHAPED, ExpressApp_Sutro, ExpressApp_USER }

        /// <summary>
        /// Names mix the ExpressApp_ and MainMenu_ prefixes and are used as resource keys as they
        /// stand. Renaming a member makes its text fall back to the bare name.
        /// </summary>
        public enum EnumWeirCrest { NONE, ExpressApp_Sharp, MainMenu_Broad }

        public enum EnumHydType { NONE, ExpressApp_Rational, ExpressApp_Mod_Rational, ExpressApp_SCS, ExpressApp_NRCS, ExpressApp_WinTR20 }

        public enum EnumInlType { NONE, ExpressApp_Curb, ExpressApp_Grate, ExpressApp_Combination, ExpressApp_Drop_Curb, ExpressApp_Drop_Grate, ExpressApp_Slotted }

        public enum EnumINLSAG { NONE, ExpressApp_Sag, MainMenu_On_grade }

        public enum EnumTcMethod { NONE, MainMenu_User, ExpressApp_Lag, ExpressApp_TR55, MainMenu_Kirpich, MainMenu_FAA }

        public enum EnumSHALLOWVEL { NONE, ExpressApp_Paved, TR55_Unpaved }

        public enum EnumDIST { NONE, ExpressApp_Synthetic, ExpressApp_SCS_6_Hr, ExpressApp_Type_I, ExpressApp_Type_IA, ExpressApp_Type_II, ExpressApp_Type_III, ExpressApp_Unnecessay_Input }

        public enum EnumIDFType { NONE, ExpressApp_FHA, ExpressApp_NOAA, ExpressApp_H35 }

        public enum EnumIDFDuration { NONE, ExpressApp_5_min, ExpressApp_15_min, ExpressApp_30_min, ExpressApp_60_min }

        /// <summary>Barrel shapes.</summary>
        public enum EnumLType { NONE, ExpressApp_Arch, ExpressApp_Box, ExpressApp_Circular, ExpressApp_Elliptical }

        /// <summary>Barrel materials, each with its own inlet-control chart.</summary>
        public enum EnumCulvertType { NONE, ExpressApp_Circular_Concrete, ExpressApp_Circular_Corrugate_Metal_Pipe, ExpressApp_Box_Concrete, ExpressApp_Arch_Corrugate_Metal_Pipe, ExpressApp_Elliptical_Concrete }

        /// <summary>Inlet edges; the HDS-5 inlet-control coefficients follow from the edge chosen.</summary>
        public enum EnumCulvertEntrance
        {
            /// <summary>
            /// NONE is what ModifyEnumCulvertEntrance returns for a material with no charted edges.
            /// </summary>
            NONE,
            /// <summary>
            /// The suffixes __C_, __CMP_, __Box_, __Arch_ and __Ell_ follow the material groups
            /// that GetEnumCulvertEntrancesByEnumCulvertType lists under each material.
            /// </summary>
            ExpressApp_Square_edge_w_headwall__C_,
            ExpressApp_Groove_end_w_headwall__C_,
            ExpressApp_Groove_end_projecting__C_,
            ExpressApp_Headwall__CMP_,
            ExpressApp_Mitered_to_slope__CMP_,
            ExpressApp_Projecting__CMP_,
            ExpressApp_Wingwall_flares_30_75_deg__Box_,
            ExpressApp_Wingwall_flares_90_15_deg__Box_,
            ExpressApp_Wingwall_flares_0_deg__Box_,
            ExpressApp_Headwall__Arch_,
            ExpressApp_Mitered__Arch_,
            ExpressApp_Projecting__Arch_,
            /// <summary>
            /// Elliptical concrete has only these two edges, so its list holds two members where
            /// the other materials hold three.
            /// </summary>
            ExpressApp_Square_edge_w_headwall__Ell_,
            ExpressApp_Groove_end_w_headwall__Ell_,
        }
    }
}
