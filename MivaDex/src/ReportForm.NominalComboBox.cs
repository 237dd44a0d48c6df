/*
 * Responds to a new NominalComboBox choice by showing one of four result grids, docked to fill,
 * with the matching data_list entry bound and focused. The grid is chosen by MetodType and, when
 * that is zero, by the chosen NominalBlock entry's Type.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using System.Collections.Generic;
using System.Data;


namespace MivaDex
{
	public partial class ReportForm : System.Windows.Forms.Form
	{
		private void NominalComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int Nom;
			
			// SelectedIndex indexes both data_list and NominalBlock directly, so both must hold
			// entries in the same order as the combo box items.
			Nom = NominalComboBox.SelectedIndex;
			
			// Any nonzero MetodType ignores the block Type and always uses ResDataGrid.
			if (0 != MetodType)
			{
				ResDataGrid.Visible = true;
				Res2DataGrid.Visible = false;
				Res3DataGrid.Visible = false;
				Res4DataGrid.Visible = false;
				ResDataGrid.Dock=DockStyle.Fill;
				Res2DataGrid.Dock=DockStyle.None;
				Res3DataGrid.Dock=DockStyle.None;
				Res4DataGrid.Dock=DockStyle.None;
				ResDataGrid.DataSource = data_list[Nom];
				ResDataGrid.Focus();
				return;
			}
			
			// Types 0 to 3 select ResDataGrid, Res2DataGrid, Res3DataGrid and Res4DataGrid. Any
			// other value matches no case, so the grids stay as they were.
			switch(NominalBlock[Nom].Type)
			{
				case 0:
					ResDataGrid.Visible = true;
					Res2DataGrid.Visible = false;
					Res3DataGrid.Visible = false;
					Res4DataGrid.Visible = false;
					
					ResDataGrid.Dock=DockStyle.Fill;
					Res2DataGrid.Dock=DockStyle.None;
					Res3DataGrid.Dock=DockStyle.None;
					Res4DataGrid.Dock=DockStyle.None;
					
					ResDataGrid.DataSource = data_list[Nom];
					ResDataGrid.Focus();
					break;
				case 1:
					Res2DataGrid.Visible = true;
					ResDataGrid.Visible = false;
					Res3DataGrid.Visible = false;
					Res4DataGrid.Visible = false;
					
					Res2DataGrid.Dock=DockStyle.Fill;
					ResDataGrid.Dock=DockStyle.None;
					Res3DataGrid.Dock=DockStyle.None;
					Res4DataGrid.Dock=DockStyle.None;
					Res2DataGrid.DataSource = data_list[Nom];
					Res2DataGrid.Focus();
					break;
				case 2:
					Res3DataGrid.Visible = true;
					ResDataGrid.Visible = false;
					Res2DataGrid.Visible = false;
					Res4DataGrid.Visible = false;
					
					Res3DataGrid.Dock=DockStyle.Fill;
					ResDataGrid.Dock=DockStyle.None;
					Res2DataGrid.Dock=DockStyle.None;
					Res4DataGrid.Dock=DockStyle.None;
					
					Res3DataGrid.DataSource = data_list[Nom];
					Res3DataGrid.Focus();
					break;
				case 3:
					Res4DataGrid.Visible = true;
					ResDataGrid.Visible = false;
					Res2DataGrid.Visible = false;
					Res3DataGrid.Visible = false;
					
					// Only the visible grid docks Fill; setting the others to None keeps hidden
					// grids out of the docked area.
					Res4DataGrid.Dock=DockStyle.Fill;
					ResDataGrid.Dock=DockStyle.None;
					Res2DataGrid.Dock=DockStyle.None;
					Res3DataGrid.Dock=DockStyle.None;
					
					Res4DataGrid.DataSource = data_list[Nom];
					Res4DataGrid.Focus();
					break;
			}
		}
	}
}
