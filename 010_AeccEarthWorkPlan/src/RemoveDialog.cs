/*
 * Lets the user choose earthwork results to delete from the drawing. On construction it scans
 * model space for entities on the configured grid line layer whose XData carries the configured
 * application name and a name prefix. Each distinct name after that prefix becomes one checked
 * row, split at "@" into existing-surface and finished-surface columns. On OK the checked rows are
 * joined again with "@" and handed to an EarthWorkConstructionPlanUI instance. The scan reads
 * g_oSetting, so the constructor that takes a setting assigns it before UserForm_Initialize runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AECC.Interop.Land;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Autodesk.AutoCAD.EditorInput;

namespace AeccEarthWorkPlan
{
	public class RemoveDialog : System.Windows.Forms.Form
	{
		
		private AcadDocument ThisDrawing = EWPApplication.AcadXApplication.ActiveDocument;
		/// <summary>
		/// Column and subitem indexes. The Include column is the item's own text, so the two names
		/// land at subitems 1 and 2.
		/// </summary>
		private const int nIncludeIndex = 0;
		private const int nGrdNameIndex = 1;
		private const int nDgnNameIndex = 2;
		private const int nLastIndex = 2;
		private string[] m_sNameArray;
		/// <summary>
		/// Index of the last name in m_sNameArray, not a count: -1 when none were found, 0 for one
		/// name.
		/// </summary>
		private int m_nNameCount;
		private string[] sCaptionArr;
		private EO_Setting g_oSetting;
        /// <summary>
        /// Target of the delete calls made in OkBtn_Click; a new instance is built with each
        /// dialog.
        /// </summary>
        private EarthWorkConstructionPlanUI DrawMain_Instance = new EarthWorkConstructionPlanUI(0);
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button OkBtn;
		private System.Windows.Forms.Button CancelBtn;
		internal System.Windows.Forms.ListView EarthListView;
		public RemoveDialog(EO_Setting setting) : base()
		{
			InitializeComponent();
			g_oSetting = setting;
			UserForm_Initialize();
		}
		public RemoveDialog()
		{
			InitializeComponent();
			UserForm_Initialize();
		}
		private void UserForm_Initialize()
		{
			int nIndex = 0;
			
			GetAllEarthWorkName();
			// Columns and rows are only added when the scan found at least one name; otherwise the
			// list view stays empty.
			if (m_nNameCount >= 0)
			{
				GetCaptions();
				
				EarthListView.Columns.Add(sCaptionArr[nIncludeIndex], 40, System.Windows.Forms.HorizontalAlignment.Left);
				EarthListView.Columns.Add(sCaptionArr[nGrdNameIndex], 112, System.Windows.Forms.HorizontalAlignment.Left);
				EarthListView.Columns.Add(sCaptionArr[nDgnNameIndex], 112, System.Windows.Forms.HorizontalAlignment.Left);
				nIndex = 0;
				
				while (nIndex <= m_nNameCount)
				{
					string sGrdName = "";
					string sDgnName = "";
					string sFullName =  m_sNameArray[nIndex];
					// InStr is 1-based and returns 0 when there is no "@", which leaves both names
					// empty. For "EG@FG", nPosition is 3, so Substring(0, 2) gives "EG" and
					// Substring(3) gives "FG".
					int nPosition = Microsoft.VisualBasic.Strings.InStr(sFullName, "@", Microsoft.VisualBasic.CompareMethod.Binary);
					if (nPosition > 0)
					{
						sGrdName = sFullName.Substring(0, Microsoft.VisualBasic.Conversion.Int(nPosition - 1));
						sDgnName = sFullName.Substring(Microsoft.VisualBasic.Conversion.Int(nPosition + 1) - 1);
					}
					// The item text stays empty, so the Include column shows only the checkbox,
					// and every row starts checked.
					System.Windows.Forms.ListViewItem newItem = new System.Windows.Forms.ListViewItem();
					newItem.SubItems.Add(sGrdName);
					newItem.SubItems.Add(sDgnName);
					newItem.Checked = true;
                    EarthListView.Items.Add(newItem);
					nIndex++;
				}
                EarthListView.LabelEdit = true;
			}
		}
		/// <summary>
		/// Walks model space by index and collects the distinct earthwork names into m_sNameArray.
		/// It returns the last index, so it returns -1 when nothing matches.
		/// </summary>
		public int GetAllEarthWorkName()
		{
			int functionReturnValue = 0;
			int i = 0;
			int nModelObjectCount = 0;
			AcadObject ThisObject = default(AcadObject);
			AcadEntity ThisGridLineEntity = default(AcadEntity);
			string sSearchName = g_oSetting.XDataOutName0;
			string sSearchString = g_oSetting.XDataOutName1;
			// Resetting to -1 starts the list over. Entries left from an earlier scan lie beyond
			// this index and are never read.
			m_nNameCount = -1;
			string sLayerName = null;
			string sCurGrdName = null;
			bool bFound = false;
			string[] sAppName = new string[2];
			double[] nIntVal = new double[2];
			object oXDataType = null;
			object oXDataValue = null;
			int nIndex = 0;
			nModelObjectCount = ThisDrawing.ModelSpace.Count;
			i = 0;
			while (i <= nModelObjectCount - 1)
			{
				ThisObject = (AcadObject)ThisDrawing.ModelSpace.Item((object)i);
				if (ThisObject is AcadEntity)
				{
					ThisGridLineEntity = (AcadEntity)ThisObject;
					sLayerName =  ThisGridLineEntity.Layer;
					if ((sLayerName == g_oSetting.GridLineLayerName))
					{
						ThisGridLineEntity.GetXData("", out oXDataType, out oXDataValue);
						if (oXDataValue == null || oXDataType == null)
						{
							i++;
							continue;
						}
						sAppName = new string[2];
						sAppName[0] = ((object[])oXDataValue)[0].ToString();
						sAppName[1] = ((object[])oXDataValue)[1].ToString();
						nIntVal = new double[2];
						nIntVal[0] =  Convert.ToDouble(((short[])oXDataType)[0]);
						nIntVal[1] =  Convert.ToDouble(((short[])oXDataType)[1]);
						int nNameArrayCount = sAppName.Length - 1;
						int nValArrayCount = nIntVal.Length - 1;
						if ((nNameArrayCount == nValArrayCount) && (nNameArrayCount >= 1))
						{
							if ((sAppName[0] == sSearchName))
							{
								// InStr equal to 1 means sSearchString is a prefix. With prefix
								// "EW_" and value "EW_EG@FG", Mid from position 4 yields "EG@FG".
								if ((Strings.InStr(Convert.ToString(sAppName[1]), sSearchString, Microsoft.VisualBasic.CompareMethod.Binary) == 1))
								{
									bFound = false;
									
									sCurGrdName = Strings.Mid(Convert.ToString(sAppName[1]), sSearchString.Length + 1);
									
									nIndex = 0;
									// Linear search so that a name carried by many grid line
									// entities is listed only once.
									while (nIndex <= m_nNameCount)
									{
										if ((sCurGrdName ==  m_sNameArray[nIndex]))
										{
											bFound = true;
											break;
										}
										nIndex++;
									}
									if (!bFound)
									{
										m_nNameCount++;
										// CopyArray keeps the existing entries while growing the
										// array by one slot for the new name.
										m_sNameArray = (string[])Utils.CopyArray((System.Array)m_sNameArray, new string[m_nNameCount + 1]);
										m_sNameArray[m_nNameCount] = sCurGrdName;
									}
								}
							}
						}
					}
				}
				i++;
			}
			functionReturnValue = m_nNameCount;
			return functionReturnValue;
		}
		private void GetCaptions()
		{
			sCaptionArr = new string[3];
			sCaptionArr[nIncludeIndex] =  Properties.Resources.NameInclude;
			sCaptionArr[nGrdNameIndex] =  Properties.Resources.NameTheExistingSurface;
			sCaptionArr[nDgnNameIndex] =  Properties.Resources.NameTheFinishedSurface;
		}
		/// <summary>
		/// Returns the same value as NameCount: the last index, one less than the number of names.
		/// </summary>
		public int GetNameCount()
		{
			return m_nNameCount;
		}
		private void OkBtn_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			int j = 0;
			int i = 0;
			int nItemCount = 0;
			System.Windows.Forms.ListViewItem item = default(System.Windows.Forms.ListViewItem);
			string[] sNameArray = new string[1000];
			int nNameCount = -1;
			nItemCount = EarthListView.Items.Count;
			
			i = 0;
			while (i < nItemCount)
			{
				item = EarthListView.Items[i];
				if (item.Checked)
				{
					// Rebuilds the "existing@finished" form that was split in UserForm_Initialize,
					// since the delete methods take the joined name.
					string sFullName = item.SubItems[nGrdNameIndex].Text + "@" + item.SubItems[nDgnNameIndex].Text;
					nNameCount++;
					sNameArray = (string[])Utils.CopyArray((System.Array)sNameArray, new string[nNameCount + 1]);
					sNameArray[nNameCount] = sFullName;
				}
				i++;
			}
			if (nNameCount >= 0)
			{
				// When every row is checked, a single call deletes all earthwork entities.
				// Otherwise each checked name is deleted separately.
				if (nNameCount == nItemCount - 1)
				{
                    DrawMain_Instance.DeleteAllEarthWorkEntities(ref g_oSetting);
				}
				else
				{
					for (j = 0; j <= nNameCount; j++)
                        DrawMain_Instance.DeleteThisEarthWorkEntities(ref g_oSetting, sNameArray[j]);
				}
			}
			// With no rows checked, nothing is deleted and the dialog just closes.
			Close();
		}
		private void CancelBtn_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			Close();
		}
		public int NameCount
		{
			get
			{
				return m_nNameCount;
			}
		}
		#region Windows Form Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoveDialog));
			this.label1 = new System.Windows.Forms.Label();
            this.EarthListView = new System.Windows.Forms.ListView();
			this.OkBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// label1
			//
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			//
			// EarthListView
			//
			resources.ApplyResources(this.EarthListView, "EarthListView");
            this.EarthListView.CheckBoxes = true;
            this.EarthListView.FullRowSelect = true;
            this.EarthListView.GridLines = true;
            this.EarthListView.Name = "EarthListView";
            this.EarthListView.UseCompatibleStateImageBehavior = false;
            this.EarthListView.View = System.Windows.Forms.View.Details;
			//
			// OkBtn
			//
			resources.ApplyResources(this.OkBtn, "OkBtn");
			this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.UseVisualStyleBackColor = true;
			this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
			//
			// CancelBtn
			//
			resources.ApplyResources(this.CancelBtn, "CancelBtn");
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.UseVisualStyleBackColor = true;
			this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
			//
			// RemoveDialog
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.CancelBtn);
			this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.EarthListView);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RemoveDialog";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion 
	}
}
