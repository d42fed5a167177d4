/*
 * Builds a fixed list of default enum groups once, when the type is first used, and generates
 * unique names for groups and items that users add. The default groups are yes/no, side,
 * superelevation segment types, axis of rotation, slope direction and potential pivot. The two
 * create methods start from the current count and count upward until the candidate name matches
 * nothing already present, ignoring case. FindDefaultEnumGroup looks up one of the default groups
 * by name.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
	public static class EnumDataManager
	{
		/// <summary>
		/// Filled only by the static constructor, in the order the groups are added there; lookups
		/// hand out these same shared instances.
		/// </summary>
		public static List<EnumGroup> DefaultGroups = new List<EnumGroup>();

		static EnumDataManager()
		{
			EnumGroup ySGroup = new EnumGroup(Resources.EnumGroup_YesOrNo);
			ySGroup.Items.Add(new EnumItem(Resources.EnumItem_Yes));
			ySGroup.Items.Add(new EnumItem(Resources.EnumItem_No));
			DefaultGroups.Add(ySGroup);

			EnumGroup slGroup = new EnumGroup("Side");
			slGroup.Items.Add(new EnumItem("None"));
			slGroup.Items.Add(new EnumItem("Left"));
			slGroup.Items.Add(new EnumItem("Right"));
			DefaultGroups.Add(slGroup);

			EnumGroup superelevationGroup = new EnumGroup(Resources.EnumGroup_Superelevation);
			EnumItem item = null;
			// Each item's Name is the segment type's ToString text and its DisplayName comes from
			// GetDisplayName, so the stored name and the shown text can differ.
			foreach (var s in CrossSegmentTypeExtension.GetAvailableSegmentTypesPlusNone(CrossSegmentType.None))
			{
				item = new EnumItem(s.ToString());
				item.DisplayName = s.GetDisplayName();
				superelevationGroup.Items.Add(item);
			}
			DefaultGroups.Add(superelevationGroup);

			EnumGroup gSGroup = new EnumGroup(Resources.EnumGroup_Superelevation_Axis_of_Rotation);
			gSGroup.Items.Add(new EnumItem(Resources.EnumItem_Unsupported));
			gSGroup.Items.Add(new EnumItem(Resources.EnumItem_Supported));
			DefaultGroups.Add(gSGroup);

			EnumGroup cGroup = new EnumGroup(Resources.EnumGroup_Slope_Direction);
			// Slope direction items keep the Name and DisplayName resources apart, so the shown
			// text can differ from the stored name.
			item = new EnumItem(Resources.EnumItem_AwayFromCrown);
			item.DisplayName = Resources.EnumItem_Away_From_Crown;
			cGroup.Items.Add(item);
			item = new EnumItem(Resources.EnumItem_TowardsCrown);
			item.DisplayName = Resources.EnumItem_Towards_Crown;
			cGroup.Items.Add(item);
			DefaultGroups.Add(cGroup);

			EnumGroup iPGroup = new EnumGroup(Resources.EnumGroup_Potential_Pivot);
			iPGroup.Items.Add(new EnumItem(Resources.EnumItem_Yes));
			iPGroup.Items.Add(new EnumItem(Resources.EnumItem_No));
			DefaultGroups.Add(iPGroup);
		}


		public static EnumGroup CreateEnumGroup(EnumTypeData data)
		{
			EnumGroup enumGroup = null;

			// Starting at the group count avoids most clashes; with 3 groups the first try is the
			// prefix plus 3, and if that name is taken it tries 4, and so on.
			int num = data.Groups.Count;
			while (true)
			{
				enumGroup = new EnumGroup(Resources.EnumGroupName_WithOutEmpty + num);
				bool nameExisted = false;
				foreach (var group in data.Groups)
				{
					// Ignoring case means a group named with only a different letter case still
					// counts as taken.
					if (String.Compare(group.Name, enumGroup.Name, StringComparison.OrdinalIgnoreCase) == 0)
					{
						nameExisted = true;
						break;
					}
				}

				if (!nameExisted)
				{
					break;
				}

				num++;
			}

			return enumGroup;
		}

		public static EnumItem CreateEnumItem(EnumGroup selectedGroup)
		{
			// Works the same way as CreateEnumGroup but only checks names within the selected
			// group, so two groups can hold items with the same generated name.
			int num = selectedGroup.Items.Count;
			string name = String.Empty;
			while (true)
			{
				name = Resources.EnumItemName_WithOutEmpty + num;
				bool nameExisted = false;
				foreach (var item in selectedGroup.Items)
				{
					if (String.Compare(name, item.Name, StringComparison.OrdinalIgnoreCase) == 0)
					{
						nameExisted = true;
						break;
					}
				}

				if (!nameExisted)
				{
					break;
				}

				num++;
			}

			return new EnumItem(name);
		}			

		public static EnumGroup FindDefaultEnumGroup(string groupName)
		{
			foreach (var group in DefaultGroups)
			{
				if (String.Compare(group.Name, groupName, StringComparison.OrdinalIgnoreCase) == 0)
				{
					return group;
				}
			}

			// Returns null when no default group matches, so callers must check the result.
			return null;
		}
	}
}
