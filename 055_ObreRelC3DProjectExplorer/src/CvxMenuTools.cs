/*
 * Builds WinForms context-menu items that act on Civil 3D drawing objects or on list views in the
 * project explorer. Each factory method creates a ToolStripMenuItem, puts its target in Tag
 * (object ids, 3D points, COGO point numbers or a ListView), sets Enabled, and wires one private
 * static Click handler. Each handler casts Tag back to the exact type its factory stored and
 * passes it on to CvxZoomTools, NetApi, CvxListViewExtensions or CvxListViewTools. Zoom handlers
 * pass mode 1 and pan handlers pass mode 0. Enabled, including the paper-space check, is fixed
 * when an item is built, so a menu kept across a space change keeps its old state.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

using Autodesk.Civil.DatabaseServices;

using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace ObreRel.C3D.ProjectExplorer;

/// <summary>
/// Holds no state of its own. The only link between a factory and its handler is the Tag object, so
/// a handler given a Tag of another type throws InvalidCastException on click.
/// </summary>
internal static class CvxMenuTools
{
	/// <summary>
	/// Adds Select, Zoom and Pan entries for an alignment or a profile. entityId may be either; the
	/// alignment is resolved from it so zooming and panning always target the alignment and its
	/// profile views. The caller owns ts, which must stay open while this runs.
	/// </summary>
	internal static void AddSelectAndZoomToMenuItemsForAlignmentsAndProfiles(Transaction ts, ObjectId entityId, ContextMenuStrip myMenu, bool allowEditing)
	{
		ObjectId alignmentId = NetApi.GetAlignmentIdByAlignmentorProfileId(ts, entityId);
		Profile profile = null;

		// Compares the exact runtime class, so only an id whose class is Profile is opened as a
		// profile here.
		if (entityId.ObjectClass == RXObject.GetClass(typeof(Profile)))
		{
			profile = ts.GetObject(entityId, OpenMode.ForRead) as Profile;
		}

		// Starts empty so an invalid alignment id, or an object that is not an Alignment, falls
		// through to the flat Zoom/Pan branch below.
		ObjectIdCollection profileViewIds = new ObjectIdCollection();

		if (NetApi.IsValidObjectId(alignmentId))
		{
			// Disposing the alignment wrapper leaves the returned id collection usable after this
			// block.
			using (Alignment alignment = ts.GetObject(alignmentId, OpenMode.ForRead) as Alignment)
			{
				if (alignment != null)
				{
					profileViewIds = alignment.GetProfileViewIds();
				}
			}
		}

		if (allowEditing)
		{
			// A null profile means entityId was not a Profile, so Select targets the alignment.
			// Otherwise it targets the profile itself.
			if (profile == null)
			{
				myMenu.Items.Add(AddGenericMenuItem_Select_ByObjectIdList(
					new List<ObjectId>(1) { alignmentId },
					true));
			}
			else
			{
				myMenu.Items.Add(AddGenericMenuItem_Select_ByObjectIdList(
					new List<ObjectId>(1) { profile.ObjectId },
					true));
			}
		}

		// With no profile views, plain Zoom to and Pan to items are added for the alignment. With
		// two views A and B, the menu becomes Zoom to > Alignment, separator, Profile Views > A,
		// B, and Pan to follows the same layout.
		if (profileViewIds.Count == 0)
		{
			myMenu.Items.Add(AddGenericMenuItem_ZoomTo_ByObjectIdList(
				new List<ObjectId>(1) { alignmentId },
				true));

			myMenu.Items.Add(AddGenericMenuItem_PanTo_ByObjectIdList(
				new List<ObjectId>(1) { alignmentId },
				true));
		}
		else
		{
			ToolStripMenuItem topSubMenuItem_ZoomTo = new ToolStripMenuItem(Localizer.GetString("MENU_Zoom_to"));
			myMenu.Items.Add(topSubMenuItem_ZoomTo);

			ToolStripMenuItem subMenuItem_ZoomTo_Alignment = AddGenericMenuItem_ZoomTo_ByObjectIdList(
				new List<ObjectId>(1) { alignmentId },
				true);
			// Replaces the default zoom label, because the parent item already says Zoom to.
			subMenuItem_ZoomTo_Alignment.Text = Localizer.GetString("MENU_Alignment");
			topSubMenuItem_ZoomTo.DropDownItems.Add(subMenuItem_ZoomTo_Alignment);

			// A "-" string added to a ToolStripItemCollection becomes a separator.
			topSubMenuItem_ZoomTo.DropDownItems.Add("-");

			ToolStripMenuItem subMenuItem_ProfileViews = new ToolStripMenuItem(Localizer.GetString("MENU_Profile_Views"));
			topSubMenuItem_ZoomTo.DropDownItems.Add(subMenuItem_ProfileViews);

			foreach (ObjectId profileViewId in profileViewIds)
			{
				// ObjectId.GetObject opens through the database's top transaction rather than
				// through ts by name.
				using (ProfileView profileView = profileViewId.GetObject(OpenMode.ForRead) as ProfileView)
				{
					// Ids that do not open as a ProfileView are skipped, so this submenu can end
					// up with no entries.
					if (profileView != null)
					{
						subMenuItem_ProfileViews.DropDownItems.Add(AddGenericMenuItem_ZoomToProfileView_ByObjectId(profileView.Name, profileViewId));
					}
				}
			}


			ToolStripMenuItem topSubMenuItem_PanTo = new ToolStripMenuItem(Localizer.GetString("MENU_Pan_to"));
			myMenu.Items.Add(topSubMenuItem_PanTo);

			ToolStripMenuItem subMenuItem_PanTo_Alignment = AddGenericMenuItem_PanTo_ByObjectIdList(
				new List<ObjectId>(1) { alignmentId },
				true);
			subMenuItem_PanTo_Alignment.Text = Localizer.GetString("MENU_Alignment");
			topSubMenuItem_PanTo.DropDownItems.Add(subMenuItem_PanTo_Alignment);

			topSubMenuItem_PanTo.DropDownItems.Add("-");

			ToolStripMenuItem subMenuItem_ProfileViews_PanTo = new ToolStripMenuItem(Localizer.GetString("MENU_Profile_Views"));
			topSubMenuItem_PanTo.DropDownItems.Add(subMenuItem_ProfileViews_PanTo);

			// Reopens each view with the same null filter as the zoom loop, so both submenus list
			// the same views in the same order.
			foreach (ObjectId profileViewId in profileViewIds)
			{
				using (ProfileView profileView = profileViewId.GetObject(OpenMode.ForRead) as ProfileView)
				{
					if (profileView != null)
					{
						subMenuItem_ProfileViews_PanTo.DropDownItems.Add(AddGenericMenuItem_PanToProfileView_ByObjectId(profileView.Name, profileViewId));
					}
				}
			}
		}
	}

	/// <summary>
	/// Tag holds sample line ids. Clicking zooms to their section views. The item is disabled in
	/// paper space, and there is no caller flag.
	/// </summary>
	internal static ToolStripMenuItem AddSampleLineMenuItem_ZoomTo_ByObjectIdList(List<ObjectId> myObjectIdList)
	{
		ToolStripMenuItem retVal = new ToolStripMenuItem()
		{
			Text = Localizer.GetString("MENU_Zoom_to_Section_View"),
			Tag = myObjectIdList,
			Enabled = !NetApi.IsInPaperSpace(),
		};
		retVal.Click += _menuItem_ZoomTo_SectionViews_BySampleLineObjectIdList_Click;

		return retVal;
	}

	internal static ToolStripMenuItem AddSampleLineMenuItem_PanTo_ByObjectIdList(List<ObjectId> myObjectIdList)
	{
		ToolStripMenuItem retVal = new ToolStripMenuItem()
		{
			Text = Localizer.GetString("MENU_Pan_to_Section_View"),
			Tag = myObjectIdList,
			Enabled = !NetApi.IsInPaperSpace()
		};
		retVal.Click += _menuItem_PanTo_SectionViews_BySampleLineObjectIdList_Click;

		return retVal;
	}

	/// <summary>
	/// The caller's flag and the paper-space check must both allow the item for it to be enabled.
	/// </summary>
	internal static ToolStripMenuItem AddGenericMenuItem_ZoomTo_ByObjectIdList(List<ObjectId> myObjectIdList, bool isEnabled)
	{
		ToolStripMenuItem retVal = new ToolStripMenuItem()
		{
			Text = Localizer.GetString("MUI_Zoom_to"),
			Tag = myObjectIdList,
			Enabled = isEnabled && !NetApi.IsInPaperSpace()
		};
		retVal.Click += _menuItem_ZoomTo_ByObjectIdList_Click;

		return retVal;
	}

	internal static ToolStripMenuItem AddGenericMenuItem_PanTo_ByObjectIdList(List<ObjectId> myObjectIdList, bool isEnabled)
	{
		ToolStripMenuItem retVal = new ToolStripMenuItem()
		{
			Text = Localizer.GetString("MUI_Pan_to"),
			Tag = myObjectIdList,
			Enabled = isEnabled && !NetApi.IsInPaperSpace()
		};
		retVal.Click += _menuItem_PanTo_ByObjectIdList_Click;

		return retVal;
	}

	/// <summary>
	/// Wraps the single id in a new list so this item can share the list-based zoom handler. The
	/// text is supplied by the caller, for example a profile view name.
	/// </summary>
	internal static ToolStripMenuItem AddGenericMenuItem_ZoomToProfileView_ByObjectId(string myText, ObjectId myObjectId)
	{
		ToolStripMenuItem retVal = new ToolStripMenuItem()
		{
			Text = myText,
			Tag = new List<ObjectId>() { myObjectId },
			Enabled = !NetApi.IsInPaperSpace()
		};
		retVal.Click += _menuItem_ZoomTo_ByObjectIdList_Click;

		return retVal;
	}

	internal static ToolStripMenuItem AddGenericMenuItem_PanToProfileView_ByObjectId(string myText, ObjectId myObjectId)
	{
		ToolStripMenuItem retVal = new ToolStripMenuItem()
		{
			Text = myText,
			Tag = new List<ObjectId>() { myObjectId },
			Enabled = !NetApi.IsInPaperSpace()
		};
		retVal.Click += _menuItem_PanTo_ByObjectIdList_Click;

		return retVal;
	}

	/// <summary>
	/// Enabled only when the list view allows multiple selection and the caller allows it.
	/// </summary>
	internal static ToolStripMenuItem AddGenericMenuItem_Select_All_ListViewItems(ListView listView, string menuText, bool isEnabled)
	{
		ToolStripMenuItem retVal = new ToolStripMenuItem()
		{
			Text = menuText,
			Tag = listView,
			Enabled = listView.MultiSelect && isEnabled,
		};
		retVal.Click += _menuItem_Select_All_ListViewItems_Click;

		return retVal;
	}

	/// <summary>
	/// Selection is disabled in paper space, the same as zoom and pan.
	/// </summary>
	internal static ToolStripMenuItem AddGenericMenuItem_Select_ByObjectIdList(List<ObjectId> myObjectIdList, bool isEnabled)
	{
		ToolStripMenuItem retVal = new ToolStripMenuItem()
		{
			Text = Localizer.GetString("MUI_Select"),
			Tag = myObjectIdList,
			Enabled = isEnabled && !NetApi.IsInPaperSpace()
		};
		retVal.Click += _menuItem_Select_ByObjectIdList_Click;

		return retVal;
	}

	/// <summary>
	/// An empty list disables the item, so a menu click does not reach the handler with no points.
	/// </summary>
	internal static ToolStripMenuItem AddGenericMenuItem_ZoomTo_ByPoint3dList(string myText, List<Point3d> myPoint3dList)
	{
		ToolStripMenuItem retVal = new ToolStripMenuItem()
		{
			Text = myText,
			Enabled = myPoint3dList.Count > 0 && !NetApi.IsInPaperSpace(),
			Tag = myPoint3dList
		};
		retVal.Click += _menuItem_ZoomTo_ByPoint3dList_Click;

		return retVal;
	}

	/// <summary>
	/// Stores the Point3dCollection as is. The handler copies it into a List&lt;Point3d&gt; at
	/// click time.
	/// </summary>
	internal static ToolStripMenuItem AddGenericMenuItem_ZoomTo_ByPoint3dCollection(string myText, Point3dCollection ptCollection)
	{
		ToolStripMenuItem retVal = new ToolStripMenuItem()
		{
			Text = myText,
			Enabled = ptCollection.Count > 0 && !NetApi.IsInPaperSpace(),
			Tag = ptCollection
		};
		retVal.Click += _menuItem_ZoomTo_ByPoint3dCollection_Click;

		return retVal;
	}

	internal static ToolStripMenuItem AddGenericMenuItem_PanTo_ByPoint3dCollection(string myText, Point3dCollection ptCollection)
	{
		ToolStripMenuItem retVal = new ToolStripMenuItem()
		{
			Text = myText,
			Enabled = ptCollection.Count > 0 && !NetApi.IsInPaperSpace(),
			Tag = ptCollection
		};
		retVal.Click += _menuItem_PanTo_ByPoint3dCollection_Click;

		return retVal;
	}

	internal static ToolStripMenuItem AddGenericMenuItem_PanTo_ByPoint3dList(string myText, List<Point3d> myPoint3dList)
	{
		ToolStripMenuItem retVal = new ToolStripMenuItem()
		{
			Text = myText,
			Enabled = myPoint3dList.Count > 0 && !NetApi.IsInPaperSpace(),
			Tag = myPoint3dList
		};
		retVal.Click += _menuItem_PanTo_ByPoint3dList_Click;

		return retVal;
	}

	/// <summary>
	/// Point numbers stay in Tag as numbers and are only resolved to objects at click time, inside
	/// that click's own transaction.
	/// </summary>
	internal static ToolStripMenuItem AddCogoPointsMenuItem_Select_ByPointNumbers(List<uint> myPointNumbersList)
	{
		ToolStripMenuItem retVal = new ToolStripMenuItem()
		{
			Text = Localizer.GetString("MUI_Select"),
			Tag = myPointNumbersList,
			Enabled = !NetApi.IsInPaperSpace()
		};
		retVal.Click += _menuItem_Select_ByPointNumbers_Click;

		return retVal;
	}

	internal static ToolStripMenuItem AddCogoPointsMenuItem_ZoomTo_ByPointNumbers(List<uint> myPointNumbersList)
	{
		ToolStripMenuItem retVal = new ToolStripMenuItem()
		{
			Text = Localizer.GetString("MUI_Zoom_to"),
			Tag = myPointNumbersList,
			Enabled = !NetApi.IsInPaperSpace()
		};
		retVal.Click += _menuItem_ZoomTo_ByPointNumbers_Click;

		return retVal;
	}

	internal static ToolStripMenuItem AddCogoPointsMenuItem_PanTo_ByPointNumbers(List<uint> myPointNumbersList)
	{
		ToolStripMenuItem retVal = new ToolStripMenuItem()
		{
			Text = Localizer.GetString("MUI_Pan_to"),
			Tag = myPointNumbersList,
			Enabled = !NetApi.IsInPaperSpace()
		};
		retVal.Click += _menuItem_PanTo_ByPointNumbers_Click;

		return retVal;
	}

	/// <summary>
	/// Marks every row through its own handler. Unlike the Select_All_ListViewItems item, it is
	/// always enabled and does not check MultiSelect.
	/// </summary>
	internal static ToolStripMenuItem AddGenericMenuItem_SelectAll(ListView myListView)
	{
		ToolStripMenuItem retVal = new ToolStripMenuItem()
		{
			Text = Localizer.GetString("MENU_Select_All"),
			Tag = myListView,
			Enabled = true
		};
		retVal.Click += _menuItem_SelectAll_Click;

		return retVal;
	}

	internal static ToolStripMenuItem AddGenericMenuItem_SelectNone(ListView myListView)
	{
		ToolStripMenuItem retVal = new ToolStripMenuItem()
		{
			Text = Localizer.GetString("MENU_Select_None"),
			Tag = myListView,
			Enabled = true
		};
		retVal.Click += _menuItem_SelectNone_Click;

		return retVal;
	}

	internal static ToolStripMenuItem AddGenericMenuItem_CopyToClipboard(ListView myListView)
	{
		ToolStripMenuItem retVal = new ToolStripMenuItem()
		{
			Text = Localizer.GetString("MENU_Copy_To_Clipboard"),
			Tag = myListView,
			Enabled = true
		};
		retVal.Click += _menuItem_CopyToClipboard_Click;

		return retVal;
	}

	#region Event Handlers
	/// <summary>
	/// Mode 1 asks the section-view helper to zoom. The pan handler below passes 0.
	/// </summary>
	private static void _menuItem_ZoomTo_SectionViews_BySampleLineObjectIdList_Click(object sender, System.EventArgs e)
	{
		CvxZoomTools.ZoomOrPanToSectionViewsBySampleLineObjectIds((List<ObjectId>)((ToolStripMenuItem)sender).Tag, 1);
	}

	private static void _menuItem_PanTo_SectionViews_BySampleLineObjectIdList_Click(object sender, System.EventArgs e)
	{
		CvxZoomTools.ZoomOrPanToSectionViewsBySampleLineObjectIds((List<ObjectId>)((ToolStripMenuItem)sender).Tag, 0);
	}

	private static void _menuItem_ZoomTo_ByObjectIdList_Click(object sender, System.EventArgs e)
	{
		CvxZoomTools.ZoomOrPanToObjectsInViewportByObjectIds((List<ObjectId>)((ToolStripMenuItem)sender).Tag, 1);
	}

	private static void _menuItem_PanTo_ByObjectIdList_Click(object sender, System.EventArgs e)
	{
		CvxZoomTools.ZoomOrPanToObjectsInViewportByObjectIds((List<ObjectId>)((ToolStripMenuItem)sender).Tag, 0);
	}

	private static void _menuItem_Select_ByObjectIdList_Click(object sender, System.EventArgs e)
	{
		// Passes a copy of the Tag list, so changes the callee makes to its list do not alter the
		// list this item keeps for later clicks.
		CvxZoomTools.SelectObjectsInViewportByObjectIds(new List<ObjectId>((List<ObjectId>)((ToolStripMenuItem)sender).Tag));
	}

	private static void _menuItem_Select_All_ListViewItems_Click(object sender, System.EventArgs e)
	{
		CvxListViewExtensions.SelectAllItems((ListView)((ToolStripMenuItem)sender).Tag);
	}

	private static void _menuItem_ZoomTo_ByPoint3dCollection_Click(object sender, System.EventArgs e)
	{
		Point3dCollection ptCollection = (Point3dCollection)((ToolStripMenuItem)sender).Tag;

		List<Point3d> point3dList = new List<Point3d>();
		// The zoom helper takes a List<Point3d>, so the collection is copied point by point in its
		// original order.
		foreach (Point3d point3d in ptCollection)
		{
			point3dList.Add(point3d);
		}
		Document doc = Application.DocumentManager.MdiActiveDocument;

		// The click arrives from UI code outside a command, so the active document is locked
		// before a transaction is started on its database.
		using (doc.LockDocument())
		{
			using (Transaction ts = doc.Database.TransactionManager.StartTransaction())
			{
				CvxZoomTools.ZoomOrPanToPoint3dList(ts, point3dList, 1);
				// Committing ends the transaction normally. Disposing it without a commit would
				// abort it and roll back anything done inside it.
				ts.Commit();
			}
		}
	}

	private static void _menuItem_ZoomTo_ByPoint3dList_Click(object sender, System.EventArgs e)
	{
		// Uses the list held in Tag directly, with no copy, unlike the collection handlers.
		List<Point3d> point3dList = (List<Point3d>)((ToolStripMenuItem)sender).Tag;

		Document doc = Application.DocumentManager.MdiActiveDocument;

		using (doc.LockDocument())
		{
			using (Transaction ts = doc.Database.TransactionManager.StartTransaction())
			{
				CvxZoomTools.ZoomOrPanToPoint3dList(ts, point3dList, 1);
				ts.Commit();
			}
		}
	}

	private static void _menuItem_PanTo_ByPoint3dCollection_Click(object sender, System.EventArgs e)
	{
		// Same copy as the zoom handler, followed by mode 0 for pan.
		Point3dCollection ptCollection = (Point3dCollection)((ToolStripMenuItem)sender).Tag;

		List<Point3d> point3dList = new List<Point3d>();
		foreach (Point3d point3d in ptCollection)
		{
			point3dList.Add(point3d);
		}
		Document doc = Application.DocumentManager.MdiActiveDocument;

		using (doc.LockDocument())
		{
			using (Transaction ts = doc.Database.TransactionManager.StartTransaction())
			{
				CvxZoomTools.ZoomOrPanToPoint3dList(ts, point3dList, 0);
				ts.Commit();
			}
		}
	}

	private static void _menuItem_PanTo_ByPoint3dList_Click(object sender, System.EventArgs e)
	{
		// Same path as the list zoom handler, but pans.
		List<Point3d> point3dList = (List<Point3d>)((ToolStripMenuItem)sender).Tag;

		Document doc = Application.DocumentManager.MdiActiveDocument;

		using (doc.LockDocument())
		{
			using (Transaction ts = doc.Database.TransactionManager.StartTransaction())
			{
				CvxZoomTools.ZoomOrPanToPoint3dList(ts, point3dList, 0);
				ts.Commit();
			}
		}
	}

	private static void _menuItem_Select_ByPointNumbers_Click(object sender, System.EventArgs e)
	{
		// The point numbers are resolved to object ids and selected in the same transaction, so
		// the ids come from the current state of the drawing.
		List<uint> pointNumbers = (List<uint>)((ToolStripMenuItem)sender).Tag;

		Document doc = Application.DocumentManager.MdiActiveDocument;

		using (doc.LockDocument())
		{
			using (Transaction ts = doc.Database.TransactionManager.StartTransaction())
			{
				// The ids are looked up at click time, so points renumbered or erased after the
				// menu was built are resolved against the drawing as it is now.
				List<ObjectId> objectIdList = NetApi.GetPointObjectIdListFromPointNumbersList(ts, pointNumbers);

				CvxZoomTools.SelectAcadEntitiesByObjectIds(ts, objectIdList);
				ts.Commit();
			}
		}
	}

	private static void _menuItem_ZoomTo_ByPointNumbers_Click(object sender, System.EventArgs e)
	{
		List<uint> pointNumbers = (List<uint>)((ToolStripMenuItem)sender).Tag;

		Document doc = Application.DocumentManager.MdiActiveDocument;

		using (doc.LockDocument())
		{
			using (Transaction ts = doc.Database.TransactionManager.StartTransaction())
			{
				// Converts point numbers to their positions, which then go through the same
				// point-list zoom used by the point items.
				List<Point3d> point3dList = NetApi.GetPoint3dListFromPointNumbersList(ts, pointNumbers);

				CvxZoomTools.ZoomOrPanToPoint3dList(ts, point3dList, 1);
				ts.Commit();
			}
		}
	}

	private static void _menuItem_PanTo_ByPointNumbers_Click(object sender, System.EventArgs e)
	{
		List<uint> pointNumbers = (List<uint>)((ToolStripMenuItem)sender).Tag;

		Document doc = Application.DocumentManager.MdiActiveDocument;

		using (doc.LockDocument())
		{
			using (Transaction ts = doc.Database.TransactionManager.StartTransaction())
			{
				// Same lookup as the zoom handler, passing mode 0 to pan.
				List<Point3d> point3dList = NetApi.GetPoint3dListFromPointNumbersList(ts, pointNumbers);

				CvxZoomTools.ZoomOrPanToPoint3dList(ts, point3dList, 0);
				ts.Commit();
			}
		}
	}

	private static void _menuItem_SelectAll_Click(object sender, System.EventArgs e)
	{
		ListView listView = (ListView)((ToolStripMenuItem)sender).Tag;

		// Sets Selected on each row in turn. It runs against the list view's current items at
		// click time, not the ones present when the menu was built.
		foreach (ListViewItem item in listView.Items)
		{
			item.Selected = true;
		}
	}

	private static void _menuItem_SelectNone_Click(object sender, System.EventArgs e)
	{
		ListView listView = (ListView)((ToolStripMenuItem)sender).Tag;

		// Clearing the SelectedItems collection deselects every row in the list view.
		listView.SelectedItems.Clear();
	}

	private static void _menuItem_CopyToClipboard_Click(object sender, System.EventArgs e)
	{
		ListView listView = (ListView)((ToolStripMenuItem)sender).Tag;

		// The copy is done by CvxListViewTools, using the list view stored in Tag when the item
		// was built.
		CvxListViewTools.CopyListViewToClipboard(listView);
	}
	#endregion
}
