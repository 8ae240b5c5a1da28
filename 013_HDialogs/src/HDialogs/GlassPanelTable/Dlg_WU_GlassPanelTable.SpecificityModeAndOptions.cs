using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using HDialogs.Utils;
using HDialogsDataModels;

namespace HDialogs.GlassPanelTable
{
	partial class Dlg_WU_GlassPanelTable
	{
		/// <summary>
		/// Order matters: whole panels are disabled first, and then chosen controls inside them are
		/// enabled again. Moving the re-enable lines above the Disable calls would leave them off.
		/// </summary>
		private void InitEditingSpecificityDialogMode()
		{
			this.gbBasic.Enabled = false;
			this.gbGeneral.Enabled = false;
			this.compositeGrid.Enabled = false;
			this.GRBOX_SwapingDimension.Enabled = false;
			this.DisableChildrenControls(this.pCommercialData);
			this.cbCurrency.Enabled = true;
			this.rbPriceTypeSurface.Enabled = true;
			this.rbPriceTypePiece.Enabled = true;
			this.dtbPriceMeterSquare.Enabled= true;
			this.dtbComprehensivePrice.Enabled= true;
			this.gbSurcharges.Enabled = true;
			this.gbCalculationVariable.Enabled = true;
			this.gbIrregularShapedGlass.Enabled = true;
			this.gbSupplier.Enabled = true;
			this.DisableChildrenControls(this.gbPriceTable);
			// In the sheet table only the price per meter column stays editable.
			for(int i = 0; i < this.dgvMetalSheetTable.Columns.Count; i++)
			{
				if(i != this.dgvMetalSheetTable.Columns.IndexOf(this.PriceperMeterColumn))
				{
					this.dgvMetalSheetTable.Columns[i].ReadOnly = true;
				}
			}
			this.rbPricePerSquare.Enabled = false;
			this.rbPriceTable.Enabled = false;
			this.tsDesigner.Enabled = false;
			this.gbThermalData.Enabled = false;
			this.gbStatics.Enabled = false;
			this.gbSurfaceFinishOnly.Enabled = false;
			this.gbSurfaceFinishAndColor.Enabled = false;
			this.gbColor.Enabled = false;

			// Each overridable control gets the message from the specific editing data as its
			// tooltip.
			this.toolTip.SetToolTip(this.rbPriceTypeSurface, this._initialData.SpecificEditingData.MessageFor_GLASS_OVERRIDE_PRICE_TYPE);
			this.toolTip.SetToolTip(this.rbPriceTypePiece, this._initialData.SpecificEditingData.MessageFor_GLASS_OVERRIDE_PRICE_TYPE);
			this.toolTip.SetToolTip(this.lPrice, this._initialData.SpecificEditingData.MessageFor_GLASS_OVERRIDE_PRICE_TYPE);
			this.toolTip.SetToolTip(this.gbIrregularShapedGlass, this._initialData.SpecificEditingData.MessageFor_GLASS_OVERRIDE_GLASS_FORME);
			this.toolTip.SetToolTip(this.cbCurrency, this._initialData.SpecificEditingData.MessageFor_GLASS_OVERRIDE_CURRENCY);
			this.toolTip.SetToolTip(this.lCurrency, this._initialData.SpecificEditingData.MessageFor_GLASS_OVERRIDE_CURRENCY);
			this.toolTip.SetToolTip(this.dtbPriceMeterSquare, this._initialData.SpecificEditingData.MessageFor_GLASS_OVERRIDE_PRICE_M2);
			this.toolTip.SetToolTip(this.dtbComprehensivePrice, this._initialData.SpecificEditingData.MessageFor_GLASS_OVERRIDE_COMPR_PRICE);
			this.toolTip.SetToolTip(this.gbSupplier, this._initialData.SpecificEditingData.MessageFor_GLASS_OVERRIDE_SUPP_ADDRESSE);
			this.toolTip.SetToolTip(this.ctCost, this._initialData.SpecificEditingData.MessageFor_GLASS_OVERRIDE_VAR_COST);
			this.toolTip.SetToolTip(this.ctSurface, this._initialData.SpecificEditingData.MessageFor_GLASS_OVERRIDE_VAR_SURFACE);
			this.toolTip.SetToolTip(this.ctPerimeter, this._initialData.SpecificEditingData.MessageFor_GLASS_OVERRIDE_VAR_PERIFERY);
			this.toolTip.SetToolTip(this.ctWeight, this._initialData.SpecificEditingData.MessageFor_GLASS_OVERRIDE_VAR_WEIGHT);
			this.toolTip.SetToolTip(this.ctSurchShapedGlass, this._initialData.SpecificEditingData.MessageFor_GLASS_OVERRIDE_VAR_SURCHARGE);
			this.toolTip.SetToolTip(this.ctSurchSurface, this._initialData.SpecificEditingData.MessageFor_GLASS_OVERRIDE_VAR_SURCHARGE_SURFACE);
			this.toolTip.SetToolTip(this.ctSurchHWRatio, this._initialData.SpecificEditingData.MessageFor_GLASS_OVERRIDE_VAR_SURCHARGE_RATIO);
			this.toolTip.SetToolTip(this.slSurfaceSurcharge, this._initialData.SpecificEditingData.MessageFor_GLASS_OVERRIDE_SURCHARGE_SURFACE);
			this.toolTip.SetToolTip(this.slWHSurcharges, this._initialData.SpecificEditingData.MessageFor_GLASS_OVERRIDE_SURCHARGE_RATIO);
		}

		/// <summary>
		/// Asks only when the pane count is not exactly one, zero included. Answering No cancels
		/// the change, so the current choice and the existing panes stay as they are.
		/// </summary>
		private void rbAluminiumSheet_CheckedChanging(object sender, DevComponents.DotNetBar.Controls.CheckBoxXChangeEventArgs e)
		{
			if(this._dataModel.Compositions.AmountPanes == 1)
			{
				return;
			}
			var caption = this._translate.Get(611, "__Warning");
			var text = this._translate.Get(612, "__Aluminium sheet type has only one component. If you continue, you'll lose changes. Are you sure you want to continue?");
			var dialogResult = MessageBox.Show(text, caption,MessageBoxButtons.YesNo);
			if(dialogResult == DialogResult.No)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// The top-left header cell paints only its content. Handled stops the grid from also
		/// drawing its default background and border there.
		/// </summary>
		private void dgvPriceTable_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if(e.ColumnIndex == -1 && e.RowIndex == -1)
			{
				e.PaintContent(e.ClipBounds);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Allowed offset orders, first row to last: Inside only; Insulation then Inside; Outside
		/// then Insulation then Inside. Each group may repeat, and later groups may be absent.
		/// Example: Outside, Insulation, Inside passes; Outside, Inside fails with message 705.
		/// Grid row i is taken to be component i when rows are painted red.
		/// </summary>
		private bool ValidateOffsetValues()
		{
			var components = this._dataModel.Compositions.Compound.Components;
			// No components means nothing to order, so the check passes.
			if(components.Count == 0)
			{
				return true;
			}
			// All rows with the same offset type are always valid.
			if(components.Count(x => x.SelectedExtensionType == components[0].SelectedExtensionType) == components.Count)
			{
				return true;
			}
			// After a first Inside row, any other type is an error.
			if(components[0].SelectedExtensionType == COMPONENT_EXTENSION_TYPE.InsideOnly)
			{
				for(int i = 1; i < this.compositeGrid.Rows.Count; i++)
				{
					if(((BRANEREN_GlassTableModel_Component) this.compositeGrid.Rows[i].DataBoundItem).SelectedExtensionType !=
					   COMPONENT_EXTENSION_TYPE.InsideOnly)
					{
						var cell = this.compositeGrid.Rows[i].Cells[this.tcExtended.Index];
						cell.Style.BackColor = Color.Red;
					}
				}
				var text = _translate.Get(703, "Only offset type \"Inside\" can be placed after \"Inside\"");
				var caption = _translate.Get(698, "Validation error");
				System.Windows.Forms.MessageBox.Show(text, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				return false;
			}
			if(components[0].SelectedExtensionType == COMPONENT_EXTENSION_TYPE.InsulationOnly)
			{
				// Holds the group being read. It moves from Insulation to Inside at the first
				// change and never moves back.
				var inProgres = COMPONENT_EXTENSION_TYPE.InsulationOnly;
				for(int i = 1; i < components.Count; i++)
				{
					if(components[i].SelectedExtensionType != inProgres)
					{
						// Still in the Insulation group, the only allowed change is to Inside.
						if(inProgres == COMPONENT_EXTENSION_TYPE.InsulationOnly && components[i].SelectedExtensionType != COMPONENT_EXTENSION_TYPE.InsideOnly)
						{
							for(int y = i; y < this.compositeGrid.Rows.Count; y++)
							{
								if(((BRANEREN_GlassTableModel_Component) this.compositeGrid.Rows[y].DataBoundItem).SelectedExtensionType ==
								   COMPONENT_EXTENSION_TYPE.OutsideOnly)
								{
									var cell = this.compositeGrid.Rows[y].Cells[this.tcExtended.Index];
									cell.Style.BackColor = Color.Red;
								}
							}
							var text = _translate.Get(704, "The offset value \"Outside\" cannot be placed after \"Insulation\"");
							var caption = _translate.Get(698, "Validation error");
							System.Windows.Forms.MessageBox.Show(text, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
							return false;
						}
						// Already in the Inside group, any further change is an error.
						if(inProgres == COMPONENT_EXTENSION_TYPE.InsideOnly)
						{
							for(int y = i; y < this.compositeGrid.Rows.Count; y++)
							{
								if(((BRANEREN_GlassTableModel_Component) this.compositeGrid.Rows[y].DataBoundItem).SelectedExtensionType !=
								   COMPONENT_EXTENSION_TYPE.InsideOnly)
								{
									var cell = this.compositeGrid.Rows[y].Cells[this.tcExtended.Index];
									cell.Style.BackColor = Color.Red;
								}
							}
							var text = _translate.Get(703, "Only offset type \"Inside\" can be placed after \"Inside\"");
							var caption = _translate.Get(698, "Validation error");
							System.Windows.Forms.MessageBox.Show(text, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
							return false;
						}
						inProgres = COMPONENT_EXTENSION_TYPE.InsideOnly;
					}
				}
			}
			if(components[0].SelectedExtensionType == COMPONENT_EXTENSION_TYPE.OutsideOnly)
			{
				// Unlike the Insulation branch, this takes the type of every row, so it always
				// holds the previous row's type.
				var inProgres = COMPONENT_EXTENSION_TYPE.OutsideOnly;
				for(int i = 1; i < components.Count; i++)
				{
					if(components[i].SelectedExtensionType != inProgres)
					{
						// Outside may only be followed by Insulation, never by Inside directly.
						if(inProgres == COMPONENT_EXTENSION_TYPE.OutsideOnly && components[i].SelectedExtensionType != COMPONENT_EXTENSION_TYPE.InsulationOnly)
						{
							this.compositeGrid.Rows[i].Cells[this.tcExtended.Index].Style.BackColor = Color.Red;
							var text = _translate.Get(705, "The offset value \"Inside\" cannot be placed after \"Outside\" directly, please add \"Insulation\" between");
							var caption = _translate.Get(698, "Validation error");
							System.Windows.Forms.MessageBox.Show(text, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
							return false;
						}
						if(inProgres == COMPONENT_EXTENSION_TYPE.InsulationOnly && components[i].SelectedExtensionType != COMPONENT_EXTENSION_TYPE.InsideOnly)
						{
							this.compositeGrid.Rows[i].Cells[this.tcExtended.Index].Style.BackColor = Color.Red;
							var text = _translate.Get(706, "The offset value \"Outside\" cannot be placed after \"Insulation\"");
							var caption = _translate.Get(698, "Validation error");
							System.Windows.Forms.MessageBox.Show(text, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
							return false;
						}
						if(inProgres == COMPONENT_EXTENSION_TYPE.InsideOnly)
						{
							for(int y = i; y < this.compositeGrid.Rows.Count; y++)
							{
								if(((BRANEREN_GlassTableModel_Component) this.compositeGrid.Rows[y].DataBoundItem).SelectedExtensionType !=
								   COMPONENT_EXTENSION_TYPE.InsideOnly)
								{
									var cell = this.compositeGrid.Rows[y].Cells[this.tcExtended.Index];
									cell.Style.BackColor = Color.Red;
								}
							}
							var text = _translate.Get(703, "Only offset type \"Inside\" can be placed after \"Inside\"");
							var caption = _translate.Get(698, "Validation error");
							System.Windows.Forms.MessageBox.Show(text, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
							return false;
						}
					}
					inProgres = components[i].SelectedExtensionType;
				}
			}
			return true;
		}

		/// <summary>
		/// Checks run in order, and the first failure shows its message and keeps the dialog open.
		/// Material ids are not checked for mirrors.
		/// </summary>
		public bool CanClose()
		{
			if(this._dataModel.FixedGlazingArticleType != FIXED_GLAZING_ARTICLE_TYPE.Mirrors)
			{
				foreach(var component in this._dataModel.Compositions.Compound.Components)
				{
					if(component.MaterialData.MaterialId == null)
					{
						var text = this._translate.Get(715, "Default material is not found");
						var caption = this._translate.Get(716, "Material error");
						System.Windows.Forms.MessageBox.Show(text, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
						return false;
					}
				}
			}
			if(!this._presenter.ValidateDefaultSurfacefinish())
			{
				var text = this._translate.Get(700, "Default surface finish not found in any palette");
				var caption = this._translate.Get(698, "Validation error");
				System.Windows.Forms.MessageBox.Show(text, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				return false;
			}
			if(!this._presenter.RecalculateThicknessExpression(true))
			{
				TotalThicknessError(true);
				return false;
			}
			// Clears a thickness error left from an earlier failed attempt.
			TotalThicknessError(false);

			// Hidden surcharge sliders are not validated.
			if(this.slWHSurcharges.Visible && !this.slWHSurcharges.ValidateMaxLevel())
			{
				return false;
			}
			if(this.slSurfaceSurcharge.Visible && !this.slSurfaceSurcharge.ValidateMaxLevel())
			{
				return false;
			}
			// For any type other than PreStopSet the result of the offset check is final, so the
			// painted faces check below only runs for PreStopSet.
			if(this._dataModel.FixedGlazingArticleType != FIXED_GLAZING_ARTICLE_TYPE.PreStopSet)
			{
				return ValidateOffsetValues();
			}
			// With two painted faces chosen, a single table row with one painted face makes the
			// table inconsistent.
			if(this._dataModel.CommercialPart.SelectedAluminiumNumberPaintedFaces == 2)
			{
				if(this._dataModel.CommercialPart.MetalSheetPriceTable.Count(x => x.NumberPaintedFaces == 1) > 0)
				{
					var text = this._translate.Get(701, "Sheet metal definitions contain inconsistent values for number painted surfaces.");
					var caption = this._translate.Get(698, "Validation error");
					System.Windows.Forms.MessageBox.Show(text, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
					return false;
				}
			}
			return true;
		}

		private void gvGeneralView_Resize(object sender, EventArgs e)
		{
			// Refits the drawing to the new size.
			this.gvGeneralView.ZoomAll();
		}

		private void gvPanelsViewer_Resize(object sender, EventArgs e)
		{
			this.gvPanelsViewer.ZoomAll();
		}

		private void gvPanelsVerticalViewer_Resize(object sender, EventArgs e)
		{
			this.gvPanelsVerticalViewer.ZoomAll();
		}

		private void cmAddMetalSheetLine_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The menu is rebuilt on each opening, so the Paste entry appears only while copied
			// sheet lines exist.
			this.cmAddMetalSheetLine.Items.Clear();
			var item = this.cmAddMetalSheetLine.Items.Add(this.AppendLineText);
			item.Click += (innerSender, args) => this.addLineMetalSheet_Click(innerSender, args);
			item = this.cmAddMetalSheetLine.Items.Add(this.RepeatLineText);
			item.Click += (innerSender, args) => this.repeatLineMetalSheet_Click(innerSender, args);
			item = this.cmAddMetalSheetLine.Items.Add(this.CopyLineText);
			item.Click += (innerSender, args) => this.copyLineMetalSheet_Click(innerSender, args);
			if(this._copyPasteMetalSheetPriceItems != null)
			{
				item = this.cmAddMetalSheetLine.Items.Add(this.PasteLineText);
				item.Click += (innerSender, args) => this.pasteLineMetalSheet_Click(innerSender, args);
			}
		}

		private void cmAddColumnRow_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.cmAddColumnRow.Items.Clear();
			var item = cmAddColumnRow.Items.Add(AppendColumnText);
			item.Click += (innerSender, args) => addColumn_Click(innerSender, args);
			// A line can be added only once the price table has at least one column.
			if(this.dgvPriceTable.ColumnCount != 0)
			{
				item = cmAddColumnRow.Items.Add(AppendLineText);
				item.Click += (innerSender, args) => addLine_Click(innerSender, args);
			}
		}

		private void bAlvetec_Click(object sender, EventArgs e)
		{
			// The second argument is true for every article type except PreStopSet.
			var alvetecInformationForm = new CommonControls.Dlg_WF_AlvetecInformation(this._dataModel.CommercialPart, this._dataModel.FixedGlazingArticleType != FIXED_GLAZING_ARTICLE_TYPE.PreStopSet);
			var result = alvetecInformationForm.ShowDialog();
			// The commercial part is replaced only on OK; Cancel keeps the current data.
			if(result == DialogResult.OK)
			{
				this._dataModel.CommercialPart = alvetecInformationForm.GetAlvetecInformation();
			}
		}

		/// <summary>
		/// These two radio buttons work as a manual exclusive pair. Checking one unchecks the other
		/// and disables the other's input. An unchecked button sets the flag to the opposite value,
		/// so both handlers leave it the same.
		/// </summary>
		private void rbComprehensivePrice_CheckedChanged(object sender, EventArgs e)
		{
			if(this.rbComprehensivePrice.Checked)
			{
				this._dataModel.CommercialPart.ComprehensivePriceChoosen = true;
				this.rbMinSurfaceToBeInvoiced.Checked = false;
				this.dtbMinSurfaceToBeInvoiced.Enabled = false;
				this.dtbComprehensivePrice.Enabled = true;
				return;
			}
			this._dataModel.CommercialPart.ComprehensivePriceChoosen = false;
		}

		private void rbMinSurfaceToBeInvoiced_CheckedChanged(object sender, EventArgs e)
		{
			if(this.rbMinSurfaceToBeInvoiced.Checked)
			{
				this._dataModel.CommercialPart.ComprehensivePriceChoosen = false;
				this.rbComprehensivePrice.Checked = false;
				this.dtbComprehensivePrice.Enabled = false;
				this.dtbMinSurfaceToBeInvoiced.Enabled = true;
				return;
			}
			this._dataModel.CommercialPart.ComprehensivePriceChoosen = true;
		}

		private void CHK_Swaping_CheckedChanged(object sender, EventArgs e)
		{
			this._dataModel.GeneralPart.SawpingDimention = this.CHK_Swaping.Checked;
		}

		private void CheckBox_NoiseReduction_CheckedChanged(object sender, EventArgs e)
		{
			this._dataModel.TechnicalPart.GlassExtraInfo.IsNosieReductionCheck = this.cbNoiseReduction.Checked;
		}

		private void CheckBox_FireResistance_CheckedChanged(object sender, EventArgs e)
		{
			this._dataModel.TechnicalPart.GlassExtraInfo.IsFireResistanceCheck = this.cbFireResistance.Checked;
		}

		private void CheckBox_SafetyClass_CheckedChanged(object sender, EventArgs e)
		{
			this._dataModel.TechnicalPart.GlassExtraInfo.IsSafetyClassCheck = this.cbSafetyClass.Checked;
		}

		private void tbNoiseReduction_TextChanged(object sender, EventArgs e)
		{
			// Only typing by the user toggles the checkbox; text set in code while the box has no
			// focus leaves it alone. Clearing the text unchecks it.
			if(this.tbNoiseReduction.Focused)
			{
				this.cbNoiseReduction.Checked = true;
				if(this.tbNoiseReduction.Text == "")
				{
					this.cbNoiseReduction.Checked = false;
				}
			}
		}

		private void tbFireResistance_TextChanged(object sender, EventArgs e)
		{
			if(this.tbFireResistance.Focused)
			{
				this.cbFireResistance.Checked = true;
				if(this.tbFireResistance.Text == "")
				{
					this.cbFireResistance.Checked = false;
				}
			}
		}

		private void tbSafetyClass_TextChanged(object sender, EventArgs e)
		{
			if(this.tbSafetyClass.Focused)
			{
				this.cbSafetyClass.Checked = true;
				if(this.tbSafetyClass.Text == "")
				{
					this.cbSafetyClass.Checked = false;
				}
			}
		}

		private void TcColor_ButtonContentClick(object sender, DataGridViewCellEventArgs e)
		{
			var data = (BRANEREN_GlassTableModel_Component)this.compositeGrid.CurrentRow.DataBoundItem;
			if(data == null)
			{
				return;
			}

			using(var colorDilaog = new ColorDialog())
			{
				colorDilaog.AllowFullOpen = true; // Enable the button that opens the custom color dialog
				colorDilaog.Color = data.PickedColor;
				// Custom colors are read from and written back to a shared repository, and only on
				// OK, so they carry over between color picks.
				colorDilaog.CustomColors = CustomColorRepository.CustomColors;
				if(colorDilaog.ShowDialog() == DialogResult.OK)
				{
					data.PickedColor = colorDilaog.Color;
					CustomColorRepository.CustomColors = colorDilaog.CustomColors;
				}
			}
		}

		private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if(e.ColumnIndex == this.compositeGrid.Columns[this.tcPanel.Name].Index)
			{
				var data = (BRANEREN_GlassTableModel_Component)this.compositeGrid.CurrentRow.DataBoundItem;
				if(data == null)
				{
					return;
				}

				// Order matters: panel data, then composite details, then thickness, so the scene
				// is redrawn from values already recalculated.
				this._presenter.UpdatePanelDbId(data, this.Handle);
				this._presenter.UpdateCompisiteDetails();
				this._dataModel.Compositions.CalculateThickness();
				this.RefreshScene();
			}

			if(e.ColumnIndex == this.compositeGrid.Columns[this.tcAction.Name].Index)
			{
				var data = (BRANEREN_GlassTableModel_Component)this.compositeGrid.CurrentRow.DataBoundItem;
				if(data == null)
				{
					return;
				}

				var text = this._translate.Get(676, "Are you sure you want to remove the selected layer ? ");
				// The default button is No, so pressing Enter does not remove the layer.
				if(System.Windows.Forms.MessageBox.Show(text, "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button2) ==
				   System.Windows.Forms.DialogResult.Yes)
				{
					// Thickness is recalculated after the layer is removed from the bound list, so
					// the removed layer is not counted.
					this.componentBindingList.Remove(data);
					this.CallCalculateThicknessExpression(true);

					this.RefreshScene();
				}
			}
		}

		private void dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		private void compositeGrid_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		private Dictionary<COMPONENT_EXTENSION_TYPE, string> GetExtensionPossiblity()
		{
			var inside = this._translate.Get(202, "__Inside");
			var ins = this._translate.Get(205, "__Insulation");
			var outside = this._translate.Get(203, "__Outside");
			return new Dictionary<COMPONENT_EXTENSION_TYPE, string>
			{
				{COMPONENT_EXTENSION_TYPE.InsideOnly, inside},
				{COMPONENT_EXTENSION_TYPE.InsulationOnly, ins},
				{COMPONENT_EXTENSION_TYPE.OutsideOnly, outside}
			};
		}

		/// <summary>
		/// The grid may reuse the same editing control. Handlers added here are removed when the
		/// combo hides, so they do not pile up on the next edit.
		/// </summary>
		private void compositeGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			if(this.compositeGrid?.CurrentCell?.OwningColumn?.Name == this.tcThickness.Name)
			{
				if(e.Control is DataGridViewTextBoxEditingControl c)
				{
					c.KeyPress += this.ThicknessTextBox_KeyPress;
				}
				return;
			}
			else if(this.compositeGrid?.CurrentCell?.OwningColumn?.Name == this.tcExtended.Name)
			{
				// Resets the back color while editing, so the red mark left by offset validation
				// is not shown in the editor.
				e.CellStyle.BackColor = this.compositeGrid.DefaultCellStyle.BackColor;
				var combo = e.Control as DataGridViewComboBoxEditingControl;
				combo.SelectedValueChanged += this.Combo_SelectedValueChanged;
				combo.DropDown += Cb_DropDown;
				combo.DrawMode = DrawMode.Normal;
				combo.VisibleChanged += (comboSender, args) =>
				{
					if(!combo.Visible)
					{
						combo.SelectedValueChanged -= this.Combo_SelectedValueChanged;
						combo.DropDown -= this.Cb_DropDown;
					}
				};
				return;
			}
			else if(this.compositeGrid?.CurrentCell?.OwningColumn?.Name == this.tcMaterial.Name)
			{
				e.CellStyle.BackColor = this.compositeGrid.DefaultCellStyle.BackColor;
				var combo = e.Control as DataGridViewComboBoxEditingControl;
				combo.SelectedValueChanged += this.Combo_SelectedValueChanged;
				combo.DropDown += this.Cb_DropDown;
				combo.DrawItem += this.Combo_DrawItem;
				combo.DrawMode = DrawMode.OwnerDrawFixed;
				combo.KeyDown += Combo_MaterialKeyDown;
				combo.SelectedIndexChanged += Combo_SelectedIndexChanged;
				// Remembered so an UNKNOWN entry can be undone by going back to this index.
				this._lastSelectedIndex = combo.SelectedIndex;
				combo.VisibleChanged += (comboSender, args) =>
				{
					if(!combo.Visible)
					{
						combo.SelectedValueChanged -= this.Combo_SelectedValueChanged;
						combo.DropDown -= this.Cb_DropDown;
						combo.DrawItem -= this.Combo_DrawItem;
						combo.KeyDown -= Combo_MaterialKeyDown;
						combo.SelectedIndexChanged -= Combo_SelectedIndexChanged;
					}
				};
			}
			else if(this.compositeGrid?.CurrentCell?.OwningColumn?.Name == this.GazConcentrationColumn.Name)
			{
				// The gas concentration editor starts disabled and is enabled only when the bound
				// row's material is a gas. With no bound row it stays disabled.
				var cb = e.Control as DataGridViewDoubleInputEditingControl;
				cb.Enabled = false;
				var data = (BRANEREN_GlassTableModel_Component)this.compositeGrid.CurrentRow.DataBoundItem;
				if(data != null)
				{
					cb.Enabled = data.MaterialData.IsGaz();
				}
			}
			if(this.compositeGrid.CurrentCell.ColumnIndex == 0)
			{
				var combo = e.Control as ComboBox;
				if(combo != null)
				{
					// Removing before adding keeps a single subscription when the same control is
					// shown again.
					combo.SelectedIndexChanged -= new EventHandler(ComboBox_SelectedIndexChanged);
					combo.SelectedIndexChanged += this.ComboBox_SelectedIndexChanged;
				}
			}
		}

		private void Combo_SelectedIndexChanged(object sender, EventArgs e)
		{
			var cb = sender as ComboBox;
			// When the flag is set, the stored index is forced and the flag is cleared, so the
			// next change goes through the normal path.
			if(this._wasKeyUsed)
			{
				cb.SelectedIndex = this._newSelectedIndex;
				this._lastSelectedIndex = cb.SelectedIndex;
				this._wasKeyUsed = false;
			}
			else
			{
				if(cb.SelectedIndex > -1)
				{
					var model = (HN_MaterialModel)cb.Items[cb.SelectedIndex];
					// Entries whose parent type is UNKNOWN cannot stay selected; the selection
					// goes back to the last valid index.
					if((MATERIAL_TYPE)model.ParentType == MATERIAL_TYPE.UNKNOWN)
					{
						cb.SelectedIndex = this._lastSelectedIndex;
					}
					else
					{
						this._lastSelectedIndex = cb.SelectedIndex;
					}
				}
			}
		}
	}
}
