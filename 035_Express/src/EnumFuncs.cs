/*
 * Turns enum members into grid text and back, and keeps a culvert's shape, material and inlet edge
 * consistent. EnumToString and StringToEnum use the member name as a resource key, so text shown
 * in a grid maps back to the same member; StringToEnum returns the member's number, not the member
 * itself. The two Get methods chart which materials belong to a shape and which edges to a
 * material. The two Modify methods use those charts to move a stale choice onto a valid one.
 * Because the edges depend on the material, after a shape change the material should be corrected
 * first and the edge then checked against the result.
 */
using System;
using System.Collections.Generic;
using Express.My.Resources;

namespace Express
{
    /// <summary>Turns the grid choices into their enum members and back, and keeps culvert choices consistent.</summary>
    public static class EnumFuncs
    {
        /// <summary>The text of a member: its resource string when localized, else its name.</summary>
        public static string EnumToString(Type enumType, object value, bool localized)
        {
            // GetName gives null for a number that no member has; that case and NONE both show as
            // blank.
            string name = Enum.GetName(enumType, value);
            if (name == null || name == "NONE")
            {
                return string.Empty;
            }
            if (!localized)
            {
                return name;
            }
            // A member with no resource string shows its bare name.
            return Resources.ResourceManager.GetString(name, Resources.Culture) ?? name;
        }

        /// <summary>The member whose text (or name) is the text given, as its number; 0 when none is.</summary>
        public static object StringToEnum(Type enumType, string text, bool localized)
        {
            // Null text is treated as empty, and surrounding spaces are ignored.
            text = (text ?? string.Empty).Trim();
            foreach (object value in Enum.GetValues(enumType))
            {
                string name = Enum.GetName(enumType, value);
                // The name always matches, ignoring case; the shown text also matches when
                // localized. The first member in declaration order wins. Empty text matches NONE,
                // whose shown text is empty.
                if (string.Equals(name, text, StringComparison.OrdinalIgnoreCase)
                    || (localized && string.Equals((string)EnumToString(enumType, value, true), text, StringComparison.OrdinalIgnoreCase)))
                {
                    // The number is returned boxed as an int, so callers cast or convert it to the
                    // enum themselves.
                    return Convert.ToInt32(value);
                }
            }
            // 0 is NONE in every enum of ExpressEnums, so unknown text means no choice.
            return 0;
        }

        /// <summary>The barrel materials made in a shape.</summary>
        public static List<ExpressEnums.EnumCulvertType> GetEnumCulvertTypesByEnumLType(ExpressEnums.EnumLType shape)
        {
            var types = new List<ExpressEnums.EnumCulvertType>();
            // NONE, or any shape not listed here, gives an empty list.
            switch (shape)
            {
                case ExpressEnums.EnumLType.ExpressApp_Circular:
                    types.Add(ExpressEnums.EnumCulvertType.ExpressApp_Circular_Concrete);
                    types.Add(ExpressEnums.EnumCulvertType.ExpressApp_Circular_Corrugate_Metal_Pipe);
                    break;
                case ExpressEnums.EnumLType.ExpressApp_Box:
                    types.Add(ExpressEnums.EnumCulvertType.ExpressApp_Box_Concrete);
                    break;
                case ExpressEnums.EnumLType.ExpressApp_Arch:
                    types.Add(ExpressEnums.EnumCulvertType.ExpressApp_Arch_Corrugate_Metal_Pipe);
                    break;
                case ExpressEnums.EnumLType.ExpressApp_Elliptical:
                    types.Add(ExpressEnums.EnumCulvertType.ExpressApp_Elliptical_Concrete);
                    break;
            }
            return types;
        }

        /// <summary>The inlet edges charted for a barrel material.</summary>
        public static List<ExpressEnums.EnumCulvertEntrance> GetEnumCulvertEntrancesByEnumCulvertType(ExpressEnums.EnumCulvertType type)
        {
            var entrances = new List<ExpressEnums.EnumCulvertEntrance>();
            // The cases must match the edge suffixes in EnumCulvertEntrance, because
            // ModifyEnumCulvertEntrance falls back to the first edge listed here.
            switch (type)
            {
                case ExpressEnums.EnumCulvertType.ExpressApp_Circular_Concrete:
                    entrances.Add(ExpressEnums.EnumCulvertEntrance.ExpressApp_Square_edge_w_headwall__C_);
                    entrances.Add(ExpressEnums.EnumCulvertEntrance.ExpressApp_Groove_end_w_headwall__C_);
                    entrances.Add(ExpressEnums.EnumCulvertEntrance.ExpressApp_Groove_end_projecting__C_);
                    break;
                case ExpressEnums.EnumCulvertType.ExpressApp_Circular_Corrugate_Metal_Pipe:
                    entrances.Add(ExpressEnums.EnumCulvertEntrance.ExpressApp_Headwall__CMP_);
                    entrances.Add(ExpressEnums.EnumCulvertEntrance.ExpressApp_Mitered_to_slope__CMP_);
                    entrances.Add(ExpressEnums.EnumCulvertEntrance.ExpressApp_Projecting__CMP_);
                    break;
                case ExpressEnums.EnumCulvertType.ExpressApp_Box_Concrete:
                    entrances.Add(ExpressEnums.EnumCulvertEntrance.ExpressApp_Wingwall_flares_30_75_deg__Box_);
                    entrances.Add(ExpressEnums.EnumCulvertEntrance.ExpressApp_Wingwall_flares_90_15_deg__Box_);
                    entrances.Add(ExpressEnums.EnumCulvertEntrance.ExpressApp_Wingwall_flares_0_deg__Box_);
                    break;
                case ExpressEnums.EnumCulvertType.ExpressApp_Arch_Corrugate_Metal_Pipe:
                    entrances.Add(ExpressEnums.EnumCulvertEntrance.ExpressApp_Headwall__Arch_);
                    entrances.Add(ExpressEnums.EnumCulvertEntrance.ExpressApp_Mitered__Arch_);
                    entrances.Add(ExpressEnums.EnumCulvertEntrance.ExpressApp_Projecting__Arch_);
                    break;
                case ExpressEnums.EnumCulvertType.ExpressApp_Elliptical_Concrete:
                    entrances.Add(ExpressEnums.EnumCulvertEntrance.ExpressApp_Square_edge_w_headwall__Ell_);
                    entrances.Add(ExpressEnums.EnumCulvertEntrance.ExpressApp_Groove_end_w_headwall__Ell_);
                    break;
            }
            return entrances;
        }

        /// <summary>Keeps the material if the shape is made in it, else takes the shape's first material.</summary>
        public static ExpressEnums.EnumCulvertType ModifyEnumCulvertType(ExpressEnums.EnumLType shape, ExpressEnums.EnumCulvertType type)
        {
            var types = GetEnumCulvertTypesByEnumLType(shape);
            // For example, shape Box with material Circular_Concrete gives the list
            // [Box_Concrete]; the material is not in it, so Box_Concrete is returned. Shape NONE
            // gives an empty list, and so NONE.
            if (types.Contains(type) || types.Count == 0)
            {
                return types.Count == 0 ? ExpressEnums.EnumCulvertType.NONE : type;
            }
            return types[0];
        }

        /// <summary>Keeps the edge if it is charted for the material, else takes the material's first edge.</summary>
        public static ExpressEnums.EnumCulvertEntrance ModifyEnumCulvertEntrance(ExpressEnums.EnumCulvertType type, ExpressEnums.EnumCulvertEntrance entrance)
        {
            var entrances = GetEnumCulvertEntrancesByEnumCulvertType(type);
            // An empty list, as for material NONE, gives NONE whatever edge was passed. Otherwise
            // a valid edge is kept and an invalid one is replaced by the material's first edge.
            if (entrances.Contains(entrance) || entrances.Count == 0)
            {
                return entrances.Count == 0 ? ExpressEnums.EnumCulvertEntrance.NONE : entrance;
            }
            return entrances[0];
        }
    }
}
