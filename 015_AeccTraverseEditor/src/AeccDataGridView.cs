using System;
using System.Windows.Forms;

namespace AeccTraverseEditor;

public class AeccDataGridView : DataGridView
{
	private DataGridPage? m_dataGridPage;
	public void SetDataGridPage(DataGridPage dataGridPage)
	{
		m_dataGridPage = dataGridPage;
	}

	protected override bool ProcessDialogKey(Keys keyData)
	{
		Keys keys = keyData;
		if (keys == Keys.Enter)
		{
			// Enter is turned into Tab so it moves to the next cell instead of committing and
			// moving down a row.
			base.ProcessTabKey(Keys.Tab);
			return true;
		}
		return base.ProcessDialogKey(keyData);
	}

	protected override bool ProcessDataGridViewKey(KeyEventArgs e)
	{
		Keys keyCode = e.KeyCode;
		// Catches Enter when the grid handles keys itself, such as outside edit mode.
		if (keyCode == Keys.Enter)
		{
			base.ProcessTabKey(Keys.Tab);
			return true;
		}
		return base.ProcessDataGridViewKey(e);
	}

	/// <summary>
	/// Cells painted in the grid's background colour count as disabled; the current cell moves past
	/// them.
	/// </summary>
	protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
	{
		try
		{
			DataGridViewCell dataGridViewCell = base.Rows[rowIndex].Cells[columnIndex];
			if (dataGridViewCell.Style.BackColor == base.BackgroundColor)
			{
				int num = columnIndex;
				// Moving right of iLastColumn scans forward; otherwise it scans backward from the
				// requested column.
				if (columnIndex > m_dataGridPage!.iLastColumn)
				{
					do
					{
						dataGridViewCell = base.Rows[rowIndex].Cells[num];
						num++;
					}
					while (num < ColumnCount && dataGridViewCell.Style.BackColor == base.BackgroundColor);
					if (base.ColumnCount != 0)
					{
						// num ends one past the inspected cell, so reaching ColumnCount means the
						// row held no enabled cell to the right; wrap to column 0 of the next row.
						if (num < ColumnCount)
						{
							return base.SetCurrentCellAddressCore(dataGridViewCell.ColumnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
						}
						return base.SetCurrentCellAddressCore(0, rowIndex + 1, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
					}
				}
				else
				{
					do
					{
						dataGridViewCell = base.Rows[rowIndex].Cells[num];
						num--;
					}
					while (num >= 0 && dataGridViewCell.Style.BackColor == base.BackgroundColor);
					if (base.ColumnCount != 0)
					{
						// num ends at -1 when column 0 was inspected, and that cell is used even
						// if greyed out.
						if (num >= -1)
						{
							return base.SetCurrentCellAddressCore(dataGridViewCell.ColumnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
						}
						// Stepping back to the previous row lands on the second-to-last column and
						// records it as iLastColumn.
						m_dataGridPage.iLastColumn = base.ColumnCount - 2;
						return base.SetCurrentCellAddressCore(base.ColumnCount - 2, rowIndex - 1, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
					}
				}
			}
		}
		catch (Exception ex)
		{
			Utils.WriteDebugLog(ex);
		}
		// Any failure in the skip logic falls through to the requested cell unchanged.
		try
		{
			return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
		}
		catch (Exception ex2)
		{
			Utils.WriteDebugLog(ex2);
		}
		return false;
	}

	/// <summary>
	/// Applies the same skip to selection, but the backward wrap picks the last column, not the
	/// second-to-last.
	/// </summary>
	protected override void SetSelectedCellCore(int columnIndex, int rowIndex, bool selected)
	{
		try
		{
			DataGridViewCell dataGridViewCell = base.Rows[rowIndex].Cells[columnIndex];
			if (dataGridViewCell.Style.BackColor == base.BackgroundColor)
			{
				int num = columnIndex;
				if (columnIndex > m_dataGridPage!.iLastColumn)
				{
					do
					{
						dataGridViewCell = base.Rows[rowIndex].Cells[num];
						num++;
					}
					while (num < ColumnCount && dataGridViewCell.Style.BackColor == base.BackgroundColor);
					if (base.ColumnCount != 0)
					{
						if (num < ColumnCount)
						{
							base.SetSelectedCellCore(dataGridViewCell.ColumnIndex, rowIndex, selected);
						}
						else
						{
							base.SetSelectedCellCore(0, rowIndex + 1, selected);
						}
					}
				}
				else
				{
					do
					{
						dataGridViewCell = base.Rows[rowIndex].Cells[num];
						num--;
					}
					while (num >= 0 && dataGridViewCell.Style.BackColor == base.BackgroundColor);
					if (base.ColumnCount != 0)
					{
						if (num >= -1)
						{
							base.SetSelectedCellCore(dataGridViewCell.ColumnIndex, rowIndex, selected);
						}
						else
						{
							base.SetSelectedCellCore(base.ColumnCount - 1, rowIndex - 1, selected);
						}
					}
				}
			}
			else
			{
				base.SetSelectedCellCore(columnIndex, rowIndex, selected);
			}
		}
		catch (Exception ex)
		{
			Utils.WriteDebugLog(ex);
			base.SetSelectedCellCore(columnIndex, rowIndex, selected);
		}
	}
}
