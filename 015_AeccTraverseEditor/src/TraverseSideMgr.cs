/*
 * Keeps the ordered list of TraverseSide rows, where each row's index is its list position and
 * sides ask the manager for it through RowIndex. The manager creates, inserts and removes rows,
 * deleting a row's side shot object before removing it. It also owns the transient drawer that
 * rescales MText labels and triggers a regen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AeccTraverseEditor.Properties;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Runtime;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId;
using Polyline = Autodesk.AutoCAD.DatabaseServices.Polyline;
using Transaction = Autodesk.AutoCAD.DatabaseServices.Transaction;

namespace AeccTraverseEditor
{
	public class TraverseSideMgr
	{
		private List<TraverseSide> m_traverseSideList = new List<TraverseSide>();
		private TraverseTransientDrawer m_transientDrawer = new TraverseTransientDrawer();
		public TraverseSideMgr()
		{
		}

		public TraverseTransientDrawer TransientDrawer
		{
			get { return m_transientDrawer; }
		}

		public List<TraverseSide> TraverseSideList
		{
			get { return m_traverseSideList; }
		}

		public void Clear()
		{
			m_traverseSideList.Clear();
		}

		/// <summary>
		/// Returns -1 for a side not in the list, such as one built by a different manager.
		/// </summary>
		public int RowIndex(TraverseSide side)
		{
			if (m_traverseSideList.Contains(side))
				return m_traverseSideList.IndexOf(side);
			else
				return -1;
		}

		/// <summary>
		/// Out-of-range indexes return null instead of throwing.
		/// </summary>
		public TraverseSide GetTraverseSide(int rowIndex)
		{
			if (rowIndex < m_traverseSideList.Count && rowIndex >= 0)
				return m_traverseSideList[rowIndex];
			else
				return null;

		}

		/// <summary>
		/// New sides are built with this manager as owner, so their RowIndex follows this list.
		/// </summary>
		public TraverseSide CreateTraverseSide(int index)
		{
			TraverseSide newTS = new TraverseSide(this);
			m_traverseSideList.Insert(index, newTS);
			return newTS;
		}

		public void DeleteRow(int rowIndex)
		{
			if (rowIndex < m_traverseSideList.Count)
			{
				TraverseSide deleteTS = m_traverseSideList[rowIndex];
				// A side-shot row's side shot is deleted before the row is dropped. Clear does not
				// do this.
				if (deleteTS.Side == SideType.eSideShot && deleteTS.SideShotId.IsValid)
				{
					CogoTools.DeleteSideshot(deleteTS.SideShotId);
					deleteTS.SideShotId = new ObjectId();
				}
				m_traverseSideList.RemoveAt(rowIndex);
			}

		}

		internal void UpdateLabelTextSize()
		{
			bool hasChanged = false;
			try
			{
				int iCount = 0; ;
				foreach (TraverseSide ts in m_traverseSideList)
				{
					iCount++;
					// The first row is skipped, and rows with no GraphicList are skipped.
					if (ts.GraphicList == null || iCount == 1)
						continue;

					foreach (Drawable drawable in ts.GraphicList)
					{
						if (drawable is MText)
						{
							MText label = drawable as MText;
							if (label != null) {
								// Each MText label is resized from its side's Distance.
								m_transientDrawer.SetMtextHeight(label, ts.Distance);
								hasChanged = true;
							}
						}
					}
				}


			}
			catch (System.Exception ex)
			{
				Utils.WriteDebugLog(ex);
			}

			// A regen runs only when at least one label was resized.
			if (hasChanged)
				Utilities.AcadRegen(TransientDrawer);

		}

	}
}
