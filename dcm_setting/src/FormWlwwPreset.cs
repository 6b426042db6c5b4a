/*
 * Edits a dictionary of named groups, each a list of nine level, width and caption items, in a
 * fixed dialog. The list box is filled from the dictionary keys, and picking an entry copies that
 * group into three parallel control arrays. Update, New, Copy, Rename and Delete write straight
 * into the dictionary and then rebuild the list. The dirty flag is set by any grid edit and
 * cleared after each load and save. Together with the index of the group loaded last, it decides
 * when switching groups or closing asks before discarding edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace dcm_setting
{
    /// <summary>
    /// Dialog for editing named groups of nine level/width presets with captions. Edits go to the
    /// WlwwSetting instance held by the form, and the grid holds only the group selected last.
    /// </summary>
    public class FormWlwwPreset : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnModNew;
        private System.Windows.Forms.Button btnModDel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBCaption1;
        private System.Windows.Forms.TextBox txtBCaption2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtBCaption3;
        private System.Windows.Forms.TextBox txtBCaption4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtBCaption5;
        private System.Windows.Forms.TextBox txtBCaption7;
        private System.Windows.Forms.TextBox txtBCaption6;
        private System.Windows.Forms.TextBox txtBCaption8;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtBCaption9;
        private System.Windows.Forms.ListBox lstBMod;
        private System.Windows.Forms.TextBox txtBMod;
        private System.Windows.Forms.Button btnModCopy;
        private System.Windows.Forms.Button btnModRename;
        private System.Windows.Forms.Button btnModUpdate;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.NumericUpDown numWl1;
        private System.Windows.Forms.NumericUpDown numWl2;
        private System.Windows.Forms.NumericUpDown numWl3;
        private System.Windows.Forms.NumericUpDown numWl4;
        private System.Windows.Forms.NumericUpDown numWl5;
        private System.Windows.Forms.NumericUpDown numWl6;
        private System.Windows.Forms.NumericUpDown numWl7;
        private System.Windows.Forms.NumericUpDown numWl8;
        private System.Windows.Forms.NumericUpDown numWl9;
        private System.Windows.Forms.NumericUpDown numWw1;
        private System.Windows.Forms.NumericUpDown numWw2;
        private System.Windows.Forms.NumericUpDown numWw3;
        private System.Windows.Forms.NumericUpDown numWw4;
        private System.Windows.Forms.NumericUpDown numWw5;
        private System.Windows.Forms.NumericUpDown numWw6;
        private System.Windows.Forms.NumericUpDown numWw7;
        private System.Windows.Forms.NumericUpDown numWw8;
        private System.Windows.Forms.NumericUpDown numWw9;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtBModCur;

        /// <summary>
        /// Used as the caption of every message box in this dialog.
        /// </summary>
        private string m_strApp;

        /// <summary>
        /// The three arrays are indexed by slot 0 to 8. Index i must point at the controls with
        /// suffix i+1, since loading and saving walk all three arrays in step.
        /// </summary>
        private NumericUpDown[] anumWl;
        /// <summary>
        /// Width boxes have a minimum of 2, so a stored width below 2 is raised to 2 when a group
        /// is loaded.
        /// </summary>
        private NumericUpDown[] anumWw;
        private TextBox[] atxtBCaption;

        /// <summary>
        /// Set by taint on any grid edit. Cleared after a group loads, after a save, and by Cancel.
        /// It is read by the selection handler, FormClosing and btnOk_Click.
        /// </summary>
        private bool m_isDirty;
        /// <summary>
        /// Serves two purposes: it makes re-selecting the same index a no-op, and it is the index
        /// restored when the user refuses to discard edits.
        /// </summary>
        private int m_iIdxModPrev;
        /// <summary>
        /// Group edits are written into this object's dic at once. Cancel only clears the dirty
        /// flag and does not undo them.
        /// </summary>
        private WlwwSetting m_wlwwSetting;

        /// <summary>
        /// Releases the designer component container, if there is one, before the base form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and text come from the form's resources. Every caption TextChanged and every
        /// numeric ValueChanged is wired to taint. Level boxes run from -99999 to 99999 with a
        /// default of 128, because the high bit of the decimal's last int is its sign. Width boxes
        /// run from 2 to 99999 with a default of 256. The list box starts with one resource item,
        /// and updateModList clears it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWlwwPreset));
            this.label1 = new System.Windows.Forms.Label();
            this.btnModNew = new System.Windows.Forms.Button();
            this.btnModDel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBCaption1 = new System.Windows.Forms.TextBox();
            this.txtBCaption2 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtBCaption3 = new System.Windows.Forms.TextBox();
            this.txtBCaption4 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtBCaption5 = new System.Windows.Forms.TextBox();
            this.txtBCaption7 = new System.Windows.Forms.TextBox();
            this.txtBCaption6 = new System.Windows.Forms.TextBox();
            this.txtBCaption8 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtBCaption9 = new System.Windows.Forms.TextBox();
            this.lstBMod = new System.Windows.Forms.ListBox();
            this.txtBMod = new System.Windows.Forms.TextBox();
            this.btnModCopy = new System.Windows.Forms.Button();
            this.btnModRename = new System.Windows.Forms.Button();
            this.btnModUpdate = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.numWl1 = new System.Windows.Forms.NumericUpDown();
            this.numWl2 = new System.Windows.Forms.NumericUpDown();
            this.numWl3 = new System.Windows.Forms.NumericUpDown();
            this.numWl4 = new System.Windows.Forms.NumericUpDown();
            this.numWl5 = new System.Windows.Forms.NumericUpDown();
            this.numWl6 = new System.Windows.Forms.NumericUpDown();
            this.numWl7 = new System.Windows.Forms.NumericUpDown();
            this.numWl8 = new System.Windows.Forms.NumericUpDown();
            this.numWl9 = new System.Windows.Forms.NumericUpDown();
            this.numWw1 = new System.Windows.Forms.NumericUpDown();
            this.numWw2 = new System.Windows.Forms.NumericUpDown();
            this.numWw3 = new System.Windows.Forms.NumericUpDown();
            this.numWw4 = new System.Windows.Forms.NumericUpDown();
            this.numWw5 = new System.Windows.Forms.NumericUpDown();
            this.numWw6 = new System.Windows.Forms.NumericUpDown();
            this.numWw7 = new System.Windows.Forms.NumericUpDown();
            this.numWw8 = new System.Windows.Forms.NumericUpDown();
            this.numWw9 = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.txtBModCur = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numWl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWl5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWl6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWl7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWl8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWl9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWw1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWw2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWw3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWw4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWw5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWw6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWw7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWw8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWw9)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnModNew
            // 
            resources.ApplyResources(this.btnModNew, "btnModNew");
            this.btnModNew.Name = "btnModNew";
            this.btnModNew.UseVisualStyleBackColor = true;
            this.btnModNew.Click += new System.EventHandler(this.btnModNew_Click);
            // 
            // btnModDel
            // 
            resources.ApplyResources(this.btnModDel, "btnModDel");
            this.btnModDel.Name = "btnModDel";
            this.btnModDel.UseVisualStyleBackColor = true;
            this.btnModDel.Click += new System.EventHandler(this.btnModDel_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtBCaption1
            // 
            resources.ApplyResources(this.txtBCaption1, "txtBCaption1");
            this.txtBCaption1.Name = "txtBCaption1";
            this.txtBCaption1.TextChanged += new System.EventHandler(this.taint);
            // 
            // txtBCaption2
            // 
            resources.ApplyResources(this.txtBCaption2, "txtBCaption2");
            this.txtBCaption2.Name = "txtBCaption2";
            this.txtBCaption2.TextChanged += new System.EventHandler(this.taint);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txtBCaption3
            // 
            resources.ApplyResources(this.txtBCaption3, "txtBCaption3");
            this.txtBCaption3.Name = "txtBCaption3";
            this.txtBCaption3.TextChanged += new System.EventHandler(this.taint);
            // 
            // txtBCaption4
            // 
            resources.ApplyResources(this.txtBCaption4, "txtBCaption4");
            this.txtBCaption4.Name = "txtBCaption4";
            this.txtBCaption4.TextChanged += new System.EventHandler(this.taint);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // txtBCaption5
            // 
            resources.ApplyResources(this.txtBCaption5, "txtBCaption5");
            this.txtBCaption5.Name = "txtBCaption5";
            this.txtBCaption5.TextChanged += new System.EventHandler(this.taint);
            // 
            // txtBCaption7
            // 
            resources.ApplyResources(this.txtBCaption7, "txtBCaption7");
            this.txtBCaption7.Name = "txtBCaption7";
            this.txtBCaption7.TextChanged += new System.EventHandler(this.taint);
            // 
            // txtBCaption6
            // 
            resources.ApplyResources(this.txtBCaption6, "txtBCaption6");
            this.txtBCaption6.Name = "txtBCaption6";
            this.txtBCaption6.TextChanged += new System.EventHandler(this.taint);
            // 
            // txtBCaption8
            // 
            resources.ApplyResources(this.txtBCaption8, "txtBCaption8");
            this.txtBCaption8.Name = "txtBCaption8";
            this.txtBCaption8.TextChanged += new System.EventHandler(this.taint);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // txtBCaption9
            // 
            resources.ApplyResources(this.txtBCaption9, "txtBCaption9");
            this.txtBCaption9.Name = "txtBCaption9";
            this.txtBCaption9.TextChanged += new System.EventHandler(this.taint);
            // 
            // lstBMod
            // 
            this.lstBMod.FormattingEnabled = true;
            resources.ApplyResources(this.lstBMod, "lstBMod");
            this.lstBMod.Items.AddRange(new object[] {
            resources.GetString("lstBMod.Items")});
            this.lstBMod.Name = "lstBMod";
            this.lstBMod.SelectedIndexChanged += new System.EventHandler(this.lstBMod_SelectedIndexChanged);
            // 
            // txtBMod
            // 
            resources.ApplyResources(this.txtBMod, "txtBMod");
            this.txtBMod.Name = "txtBMod";
            // 
            // btnModCopy
            // 
            resources.ApplyResources(this.btnModCopy, "btnModCopy");
            this.btnModCopy.Name = "btnModCopy";
            this.btnModCopy.UseVisualStyleBackColor = true;
            this.btnModCopy.Click += new System.EventHandler(this.btnModCopy_Click);
            // 
            // btnModRename
            // 
            resources.ApplyResources(this.btnModRename, "btnModRename");
            this.btnModRename.Name = "btnModRename";
            this.btnModRename.UseVisualStyleBackColor = true;
            this.btnModRename.Click += new System.EventHandler(this.btnModRename_Click);
            // 
            // btnModUpdate
            // 
            resources.ApplyResources(this.btnModUpdate, "btnModUpdate");
            this.btnModUpdate.Name = "btnModUpdate";
            this.btnModUpdate.UseVisualStyleBackColor = true;
            this.btnModUpdate.Click += new System.EventHandler(this.btnModUpdate_Click);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // numWl1
            // 
            resources.ApplyResources(this.numWl1, "numWl1");
            this.numWl1.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numWl1.Minimum = new decimal(new int[] { 99999, 0, 0, -2147483648 });
            this.numWl1.Name = "numWl1";
            this.numWl1.Value = new decimal(new int[] { 128, 0, 0, 0 });
            this.numWl1.ValueChanged += new System.EventHandler(this.taint);
            // 
            // numWl2
            // 
            resources.ApplyResources(this.numWl2, "numWl2");
            this.numWl2.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numWl2.Minimum = new decimal(new int[] { 99999, 0, 0, -2147483648 });
            this.numWl2.Name = "numWl2";
            this.numWl2.Value = new decimal(new int[] { 128, 0, 0, 0 });
            this.numWl2.ValueChanged += new System.EventHandler(this.taint);
            // 
            // numWl3
            // 
            resources.ApplyResources(this.numWl3, "numWl3");
            this.numWl3.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numWl3.Minimum = new decimal(new int[] { 99999, 0, 0, -2147483648 });
            this.numWl3.Name = "numWl3";
            this.numWl3.Value = new decimal(new int[] { 128, 0, 0, 0 });
            this.numWl3.ValueChanged += new System.EventHandler(this.taint);
            // 
            // numWl4
            // 
            resources.ApplyResources(this.numWl4, "numWl4");
            this.numWl4.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numWl4.Minimum = new decimal(new int[] { 99999, 0, 0, -2147483648 });
            this.numWl4.Name = "numWl4";
            this.numWl4.Value = new decimal(new int[] { 128, 0, 0, 0 });
            this.numWl4.ValueChanged += new System.EventHandler(this.taint);
            // 
            // numWl5
            // 
            resources.ApplyResources(this.numWl5, "numWl5");
            this.numWl5.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numWl5.Minimum = new decimal(new int[] { 99999, 0, 0, -2147483648 });
            this.numWl5.Name = "numWl5";
            this.numWl5.Value = new decimal(new int[] { 128, 0, 0, 0 });
            this.numWl5.ValueChanged += new System.EventHandler(this.taint);
            // 
            // numWl6
            // 
            resources.ApplyResources(this.numWl6, "numWl6");
            this.numWl6.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numWl6.Minimum = new decimal(new int[] { 99999, 0, 0, -2147483648 });
            this.numWl6.Name = "numWl6";
            this.numWl6.Value = new decimal(new int[] { 128, 0, 0, 0 });
            this.numWl6.ValueChanged += new System.EventHandler(this.taint);
            // 
            // numWl7
            // 
            resources.ApplyResources(this.numWl7, "numWl7");
            this.numWl7.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numWl7.Minimum = new decimal(new int[] { 99999, 0, 0, -2147483648 });
            this.numWl7.Name = "numWl7";
            this.numWl7.Value = new decimal(new int[] { 128, 0, 0, 0 });
            this.numWl7.ValueChanged += new System.EventHandler(this.taint);
            // 
            // numWl8
            // 
            resources.ApplyResources(this.numWl8, "numWl8");
            this.numWl8.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numWl8.Minimum = new decimal(new int[] { 99999, 0, 0, -2147483648 });
            this.numWl8.Name = "numWl8";
            this.numWl8.Value = new decimal(new int[] { 128, 0, 0, 0 });
            this.numWl8.ValueChanged += new System.EventHandler(this.taint);
            // 
            // numWl9
            // 
            resources.ApplyResources(this.numWl9, "numWl9");
            this.numWl9.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numWl9.Minimum = new decimal(new int[] { 99999, 0, 0, -2147483648 });
            this.numWl9.Name = "numWl9";
            this.numWl9.Value = new decimal(new int[] { 128, 0, 0, 0 });
            this.numWl9.ValueChanged += new System.EventHandler(this.taint);
            // 
            // numWw1
            // 
            resources.ApplyResources(this.numWw1, "numWw1");
            this.numWw1.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numWw1.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numWw1.Name = "numWw1";
            this.numWw1.Value = new decimal(new int[] { 256, 0, 0, 0 });
            this.numWw1.ValueChanged += new System.EventHandler(this.taint);
            // 
            // numWw2
            // 
            resources.ApplyResources(this.numWw2, "numWw2");
            this.numWw2.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numWw2.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numWw2.Name = "numWw2";
            this.numWw2.Value = new decimal(new int[] { 256, 0, 0, 0 });
            this.numWw2.ValueChanged += new System.EventHandler(this.taint);
            // 
            // numWw3
            // 
            resources.ApplyResources(this.numWw3, "numWw3");
            this.numWw3.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numWw3.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numWw3.Name = "numWw3";
            this.numWw3.Value = new decimal(new int[] { 256, 0, 0, 0 });
            this.numWw3.ValueChanged += new System.EventHandler(this.taint);
            // 
            // numWw4
            // 
            resources.ApplyResources(this.numWw4, "numWw4");
            this.numWw4.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numWw4.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numWw4.Name = "numWw4";
            this.numWw4.Value = new decimal(new int[] { 256, 0, 0, 0 });
            this.numWw4.ValueChanged += new System.EventHandler(this.taint);
            // 
            // numWw5
            // 
            resources.ApplyResources(this.numWw5, "numWw5");
            this.numWw5.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numWw5.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numWw5.Name = "numWw5";
            this.numWw5.Value = new decimal(new int[] { 256, 0, 0, 0 });
            this.numWw5.ValueChanged += new System.EventHandler(this.taint);
            // 
            // numWw6
            // 
            resources.ApplyResources(this.numWw6, "numWw6");
            this.numWw6.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numWw6.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numWw6.Name = "numWw6";
            this.numWw6.Value = new decimal(new int[] { 256, 0, 0, 0 });
            this.numWw6.ValueChanged += new System.EventHandler(this.taint);
            // 
            // numWw7
            // 
            resources.ApplyResources(this.numWw7, "numWw7");
            this.numWw7.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numWw7.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numWw7.Name = "numWw7";
            this.numWw7.Value = new decimal(new int[] { 256, 0, 0, 0 });
            this.numWw7.ValueChanged += new System.EventHandler(this.taint);
            // 
            // numWw8
            // 
            resources.ApplyResources(this.numWw8, "numWw8");
            this.numWw8.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numWw8.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numWw8.Name = "numWw8";
            this.numWw8.Value = new decimal(new int[] { 256, 0, 0, 0 });
            this.numWw8.ValueChanged += new System.EventHandler(this.taint);
            // 
            // numWw9
            // 
            resources.ApplyResources(this.numWw9, "numWw9");
            this.numWw9.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numWw9.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numWw9.Name = "numWw9";
            this.numWw9.Value = new decimal(new int[] { 256, 0, 0, 0 });
            this.numWw9.ValueChanged += new System.EventHandler(this.taint);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // txtBModCur
            // 
            resources.ApplyResources(this.txtBModCur, "txtBModCur");
            this.txtBModCur.Name = "txtBModCur";
            this.txtBModCur.ReadOnly = true;
            // 
            // FormWlwwPreset
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.txtBModCur);
            this.Controls.Add(this.numWw9);
            this.Controls.Add(this.numWw8);
            this.Controls.Add(this.numWw7);
            this.Controls.Add(this.numWw6);
            this.Controls.Add(this.numWw5);
            this.Controls.Add(this.numWw4);
            this.Controls.Add(this.numWw3);
            this.Controls.Add(this.numWw2);
            this.Controls.Add(this.numWw1);
            this.Controls.Add(this.numWl9);
            this.Controls.Add(this.numWl8);
            this.Controls.Add(this.numWl7);
            this.Controls.Add(this.numWl6);
            this.Controls.Add(this.numWl5);
            this.Controls.Add(this.numWl4);
            this.Controls.Add(this.numWl3);
            this.Controls.Add(this.numWl2);
            this.Controls.Add(this.numWl1);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnModUpdate);
            this.Controls.Add(this.txtBMod);
            this.Controls.Add(this.lstBMod);
            this.Controls.Add(this.txtBCaption9);
            this.Controls.Add(this.txtBCaption8);
            this.Controls.Add(this.txtBCaption6);
            this.Controls.Add(this.txtBCaption4);
            this.Controls.Add(this.txtBCaption7);
            this.Controls.Add(this.txtBCaption2);
            this.Controls.Add(this.txtBCaption5);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtBCaption3);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtBCaption1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnModDel);
            this.Controls.Add(this.btnModRename);
            this.Controls.Add(this.btnModCopy);
            this.Controls.Add(this.btnModNew);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormWlwwPreset";
            this.Load += new System.EventHandler(this.FormWlwwPreset_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormWlwwPreset_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numWl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWl5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWl6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWl7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWl8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWl9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWw1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWw2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWw3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWw4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWw5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWw6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWw7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWw8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWw9)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The caption string is stored before the controls exist, so errMsgBox can use it from the
        /// first handler on.
        /// </summary>
        public FormWlwwPreset(string strAppArg)
        {
            m_strApp = strAppArg;

            InitializeComponent();

            // The arrays are built only after InitializeComponent, since the control fields are
            // null until then.
            anumWl = new NumericUpDown[9];
            anumWl[0] = numWl1;
            anumWl[1] = numWl2;
            anumWl[2] = numWl3;
            anumWl[3] = numWl4;
            anumWl[4] = numWl5;
            anumWl[5] = numWl6;
            anumWl[6] = numWl7;
            anumWl[7] = numWl8;
            anumWl[8] = numWl9;

            anumWw = new NumericUpDown[9];
            anumWw[0] = numWw1;
            anumWw[1] = numWw2;
            anumWw[2] = numWw3;
            anumWw[3] = numWw4;
            anumWw[4] = numWw5;
            anumWw[5] = numWw6;
            anumWw[6] = numWw7;
            anumWw[7] = numWw8;
            anumWw[8] = numWw9;

            atxtBCaption = new TextBox[9];
            atxtBCaption[0] = txtBCaption1;
            atxtBCaption[1] = txtBCaption2;
            atxtBCaption[2] = txtBCaption3;
            atxtBCaption[3] = txtBCaption4;
            atxtBCaption[4] = txtBCaption5;
            atxtBCaption[5] = txtBCaption6;
            atxtBCaption[6] = txtBCaption7;
            atxtBCaption[7] = txtBCaption8;
            atxtBCaption[8] = txtBCaption9;

            m_isDirty = false;
            // -1 means no group has been loaded into the grid yet. The discard prompts are skipped
            // while it stays -1.
            m_iIdxModPrev = -1;
        }

        /// <summary>
        /// The getter returns the same object the dialog has been editing, including any group
        /// changes saved before Cancel.
        /// </summary>
        public WlwwSetting wlwwSetting
        {
            get { return m_wlwwSetting; }
            set
            {
                m_wlwwSetting = value;
                // Replacing the setting rebuilds the list at once, so the caller should assign it
                // before the form is shown.
                updateModList();
            }
        }

        /// <summary>
        /// Lists the groups, preselects the name in strModCur, and leaves the grid clean. Any
        /// failure is reported in a message box rather than stopping the form.
        /// </summary>
        private void FormWlwwPreset_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs again here so the list is built even if the caller never assigned a
                // setting, in which case an empty one is created.
                updateModList();

                // An empty strModCur leaves nothing selected. An unknown name falls back to
                // "default".
                if (0 < txtBModCur.Text.Length)
                {
                    if (!lstBMod.Items.Contains(txtBModCur.Text)) { txtBModCur.Text = "default"; }
                    // Setting SelectedIndex runs lstBMod_SelectedIndexChanged, which loads the
                    // group without a prompt while m_iIdxModPrev is -1. If "default" is also
                    // missing, IndexOf gives -1, which equals m_iIdxModPrev, so the handler
                    // returns without loading anything.
                    lstBMod.SelectedIndex = lstBMod.Items.IndexOf(txtBModCur.Text);
                }

                // Loading a group fires ValueChanged and TextChanged through taint. The dirty flag
                // is cleared only after loading ends.
                m_isDirty = false;
            }
            catch (Exception ex) { errMsgBox(this, ex); }
        }

        /// <summary>
        /// Asks only when a group has been loaded and edits are unsaved. Answering No sets Cancel
        /// and keeps the dialog open.
        /// </summary>
        private void FormWlwwPreset_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Button2 (No) is the default, so pressing Enter at this prompt keeps the dialog
                // open. A failed save from btnOk_Click leaves m_isDirty set, and the user is asked
                // here.
                if (0 <= m_iIdxModPrev && m_isDirty && System.Windows.Forms.DialogResult.Yes != MessageBox.Show(
                    this,
                    FormWlwwPreset_str.ASK_DISCARD_CHANGE,
                    m_strApp,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button2
                ))
                { e.Cancel = true; }
            }
            catch (Exception ex) { errMsgBox(this, ex); }
        }

        /// <summary>
        /// Only the caller's setter and the Load fallback change this text. Choosing another group
        /// in the list does not update it.
        /// </summary>
        public string strModCur
        {
            get { return txtBModCur.Text; }
            // A null value is ignored, and the name shown stays as it was.
            set { if (null != value) { txtBModCur.Text = value; } }
        }

        /// <summary>
        /// Rebuilds the list box from the current dictionary keys. The copy, rename, delete and new
        /// handlers call it in finally, so the list matches dic even after an early return or an
        /// exception.
        /// </summary>
        private void updateModList()
        {
            // Creating the setting when none is given keeps dic non-null for every later handler.
            if (null == m_wlwwSetting) { m_wlwwSetting = new WlwwSetting(); }

            lstBMod.Items.Clear();
            foreach (string strMod in m_wlwwSetting.dic.Keys) { lstBMod.Items.Add(strMod); }
        }

        /// <summary>
        /// Returns the name typed for a new or target group, or null after a message when the box
        /// is empty. For example, "ct" becomes "CT".
        /// </summary>
        private string getStrModNew()
        {
            if (txtBMod.Text.Length < 1)
            {
                MessageBox.Show(
                    this,
                    FormWlwwPreset_str.btnNew_Click_Invalid,
                    m_strApp);
                txtBMod.Focus();
                return null;
            }

            // Names are stored upper-cased, so the duplicate check and the new key both use the
            // upper-cased text.
            return txtBMod.Text.ToUpper();
        }

        /// <summary>
        /// Returns the selected group's key, or null when nothing valid is selected. A name that is
        /// listed but no longer in dic is reported with the name itself.
        /// </summary>
        private string getStrModLst(string strMsgArg)
        {
            if (lstBMod.SelectedIndex < 0 || lstBMod.Items.Count <= lstBMod.SelectedIndex)
            {
                // A null message makes a missing selection fail silently.
                if (null != strMsgArg) { MessageBox.Show(this, strMsgArg, m_strApp); }

                return null;
            }

            // The selected text is used as the dictionary key exactly as listed.
            string strMod = lstBMod.SelectedItem.ToString();

            if (!m_wlwwSetting.dic.ContainsKey(strMod))
            {
                MessageBox.Show(this, string.Format(FormWlwwPreset_str.getStrModLst_Error, strMod), m_strApp);
                return null;
            }
            return strMod;
        }

        /// <returns>存在するならtrue</returns>
        private bool checkAlreadyExists(string strModArg)
        {
            // The caller has already upper-cased the name, so a typed "ct" collides with an
            // existing "CT". Focus returns to the name box so it can be corrected.
            if (m_wlwwSetting.dic.ContainsKey(strModArg))
            {
                MessageBox.Show(this, FormWlwwPreset_str.checkAlreadyExists_Msg, m_strApp);
                txtBMod.Focus();
                return true;
            }
            else { return false; }
        }

        /// <summary>
        /// Hooked to all nine captions and all eighteen numeric boxes.
        /// </summary>
        private void taint(object sender, EventArgs e) { m_isDirty = true; }

        /// <summary>
        /// The order is: ignore an unchanged index, ask about unsaved edits, record the new index,
        /// then copy the group's nine slots into the grid.
        /// </summary>
        private void lstBMod_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // This guard also ends the second call caused when the selection is set back
                // below. That call sees the restored index equal to m_iIdxModPrev and returns at
                // once.
                if (m_iIdxModPrev == lstBMod.SelectedIndex) { return; }
                if (0 <= m_iIdxModPrev && m_isDirty && System.Windows.Forms.DialogResult.Yes != MessageBox.Show(
                     this,
                     FormWlwwPreset_str.ASK_DISCARD_CHANGE,
                     m_strApp,
                     MessageBoxButtons.YesNo,
                     MessageBoxIcon.Exclamation,
                     MessageBoxDefaultButton.Button2
                 ))
                {
                    lstBMod.SelectedIndex = m_iIdxModPrev;
                    return;
                }

                // The index is recorded before the key is checked, so a group that fails to load
                // still counts as the loaded one.
                m_iIdxModPrev = lstBMod.SelectedIndex;

                string strMod = getStrModLst(FormWlwwPreset_str.lstBMod_SelectedIndexChanged_Error);
                if (null == strMod) { return; }
                // Holds the stored list itself, not a copy. The grid is only filled from it here
                // and never edits it in place.
                List<img_prinerix.WlwwItem> lstItem = m_wlwwSetting.dic[strMod];

                for (int i = 0; i < 9; i++)
                {
                    // A slot missing from the list, or one with an empty caption, is shown as the
                    // defaults 128/256 with no caption. getLstItemForm treats exactly that state
                    // as an empty slot.
                    if (i < lstItem.Count && 0 < lstItem[i].strCaption.Length)
                    {
                        // Stored values are clamped into the control range, because assigning a
                        // Value outside Minimum/Maximum throws. For example, a level of 150000
                        // becomes 99999.
                        anumWl[i].Value = misc.Share.withinMaxMin(
                            (decimal)(double)lstItem[i].wlww.dWl, anumWl[i].Maximum, anumWl[i].Minimum);
                        anumWw[i].Value = misc.Share.withinMaxMin(
                            (decimal)(double)lstItem[i].wlww.dWw, anumWw[i].Maximum, anumWw[i].Minimum);
                        atxtBCaption[i].Text = lstItem[i].strCaption;
                    }
                    else
                    {
                        anumWl[i].Value = 128;
                        anumWw[i].Value = 256;
                        atxtBCaption[i].Text = "";
                    }
                }

                // Reset after filling the grid, because every assignment above marked the form
                // dirty.
                m_isDirty = false;
            }
            catch (Exception ex) { errMsgBox(this, ex); }
        }

        /// <summary>
        /// Builds a fresh nine-item list from the grid in slot order. It stops at the first slot
        /// that has values but no caption and returns null, so nothing partial is ever returned.
        /// </summary>
        private List<img_prinerix.WlwwItem> getLstItemForm()
        {
            List<img_prinerix.WlwwItem> lstItem = new List<img_prinerix.WlwwItem>();

            for (int i = 0; i < 9; i++)
            {
                // A slot at 128/256 with no caption is saved as an empty item, so the result
                // always has nine entries. Any other values need a caption, or the whole save is
                // refused.
                if (128 == anumWl[i].Value && 256 == anumWw[i].Value && atxtBCaption[i].Text.Length < 1)
                {
                    lstItem.Add(new img_prinerix.WlwwItem());
                }
                else
                {
                    if (atxtBCaption[i].Text.Length < 1)
                    {
                        MessageBox.Show(this, FormWlwwPreset_str.DESCRIPTION, m_strApp);
                        atxtBCaption[i].Focus();
                        return null;
                    }

                    // The casts to int truncate any fractional part shown in the boxes.
                    lstItem.Add(new img_prinerix.WlwwItem((int)anumWl[i].Value, (int)anumWw[i].Value, atxtBCaption[i].Text));
                }
            }

            return lstItem;
        }

        /// <summary>
        /// The return value is inverted: true means nothing was saved, either because no group is
        /// selected or because a caption is missing.
        /// </summary>
        private bool btnModUpdate_Click()
        {
            // Saves the grid into the group selected in the list. The selection handler keeps this
            // the same group the grid was loaded from.
            string strMod = getStrModLst(FormWlwwPreset_str.btnModUpdate_Click_Error);
            if (null == strMod) { return true; }
            List<img_prinerix.WlwwItem> lstItem = getLstItemForm();
            if (null == lstItem) { return true; }

            // The whole list for the group is replaced, not merged.
            m_wlwwSetting.dic[strMod] = lstItem;
            // Cleared only on success, so a refused save leaves the prompts on switching and on
            // closing active.
            m_isDirty = false;

            return false;
        }

        /// <summary>
        /// The button handler ignores the result, because the helper has already shown a message on
        /// failure.
        /// </summary>
        private void btnModUpdate_Click(object sender, EventArgs e)
        {
            try { btnModUpdate_Click(); }
            catch (Exception ex) { errMsgBox(this, ex); }
        }

        /// <summary>
        /// Checks run in this order: source selected, target name typed, target not taken. Any
        /// failure stops before dic is touched. Copying "CT" with "ct2" typed creates "CT2".
        /// </summary>
        private void btnModCopy_Click(object sender, EventArgs e)
        {
            try
            {
                string strModFrom = getStrModLst(FormWlwwPreset_str.btnCopy_Click_FromInvalid);
                if (null == strModFrom) { return; }
                string strModTo = getStrModNew();
                if (null == strModTo) { return; }
                if (checkAlreadyExists(strModTo)) { return; }

                List<img_prinerix.WlwwItem> lstItemOld = m_wlwwSetting.dic[strModFrom];
                List<img_prinerix.WlwwItem> lstItemNew = new List<img_prinerix.WlwwItem>();
                // Each item is duplicated, so the new group never holds the same item objects as
                // the source.
                foreach (img_prinerix.WlwwItem item in lstItemOld) { lstItemNew.Add(item.duplicateData()); }
                m_wlwwSetting.dic.Add(strModTo, lstItemNew);
            }
            catch (Exception ex) { errMsgBox(this, ex); }
            finally { updateModList(); }
        }

        /// <summary>
        /// Removes the selected group without confirmation. The grid still shows the removed
        /// group's values, and they can be saved under a new name with New.
        /// </summary>
        private void btnModDel_Click(object sender, EventArgs e)
        {
            try
            {
                string strModFrom = getStrModLst(FormWlwwPreset_str.btnDel_Click_Invalid);
                if (null == strModFrom) { return; }

                m_wlwwSetting.dic.Remove(strModFrom);
            }
            catch (Exception ex) { errMsgBox(this, ex); }
            finally { updateModList(); }
        }

        private void btnModRename_Click(object sender, EventArgs e)
        {
            try
            {
                // Rename uses the same checks as Copy, but the source key disappears afterward.
                string strModFrom = getStrModLst(FormWlwwPreset_str.btnRename_Click_FromInvalid);
                if (null == strModFrom) { return; }
                string strModTo = getStrModNew();
                if (null == strModTo) { return; }
                if (checkAlreadyExists(strModTo)) { return; }

                // The same list object moves under the new key. Its contents are not copied.
                List<img_prinerix.WlwwItem> lstItem = m_wlwwSetting.dic[strModFrom];
                // The old key is removed before the new one is added. Both are known to differ,
                // since the new name passed checkAlreadyExists.
                m_wlwwSetting.dic.Remove(strModFrom);
                m_wlwwSetting.dic.Add(strModTo, lstItem);
            }
            catch (Exception ex) { errMsgBox(this, ex); }
            finally { updateModList(); }
        }

        /// <summary>
        /// Needs a typed name that is not taken and a grid that passes getLstItemForm. Otherwise
        /// nothing is added.
        /// </summary>
        private void btnModNew_Click(object sender, EventArgs e)
        {
            try
            {
                string strModNew = getStrModNew();
                if (null == strModNew) { return; }
                if (checkAlreadyExists(strModNew)) { return; }

                // A new group takes whatever is in the grid now, so it can start as a copy of the
                // displayed values.
                List<img_prinerix.WlwwItem> lstItem = getLstItemForm();
                if (null == lstItem) { return; }

                m_wlwwSetting.dic.Add(strModNew, lstItem);
            }
            catch (Exception ex) { errMsgBox(this, ex); }
            finally { updateModList(); }
        }

        /// <summary>
        /// Saves pending edits to the selected group only when a group was loaded and something
        /// changed. Otherwise the form simply closes with OK.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Click runs before the DialogResult closes the form. If the save fails, m_isDirty
            // stays true and FormClosing asks whether to discard.
            try { if (0 <= m_iIdxModPrev && m_isDirty) { btnModUpdate_Click(); } }
            catch (Exception ex) { errMsgBox(this, ex); }
        }

        /// <summary>
        /// Cancel keeps the group changes already saved in dic and drops only the unsaved grid
        /// edits.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clearing the flag here stops FormClosing from prompting on Cancel or Esc. Closing
            // from the title bar does not run this handler, so the prompt still appears.
            try { m_isDirty = false; }
            catch (Exception ex) { errMsgBox(this, ex); }
        }

        /// <summary>
        /// Shows the exception message and its stack trace under the dialog's caption.
        /// </summary>
        public void errMsgBox(Form frmArg, Exception exArg)
        {
            // frmArg owns the box, so it stays in front of the dialog that raised the error.
            MessageBox.Show(frmArg, common_str._PROG_ERR + "\n"
                + string.Format(common_str._EX_MSG, exArg.Message) + "\n" + exArg.StackTrace, m_strApp);
        }
    }
}
