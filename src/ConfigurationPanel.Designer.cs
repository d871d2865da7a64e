namespace WindowsFormsApplication1
{
    partial class ConfigurationPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationPanel));
            this.selectAverage = new System.Windows.Forms.RadioButton();
            this.selectImmediate = new System.Windows.Forms.RadioButton();
            this.groupDisplayType = new System.Windows.Forms.GroupBox();
            this.displayUnits = new System.Windows.Forms.RadioButton();
            this.displayMilliVolts = new System.Windows.Forms.RadioButton();
            this.displayCode = new System.Windows.Forms.RadioButton();
            this.groupDisplayFormat = new System.Windows.Forms.GroupBox();
            this.doneButton = new System.Windows.Forms.Button();
            this.computationalMethodGroup = new System.Windows.Forms.GroupBox();
            this.selectLookup = new System.Windows.Forms.RadioButton();
            this.selectCompute = new System.Windows.Forms.RadioButton();
            this.applyButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.groupDisplayType.SuspendLayout();
            this.groupDisplayFormat.SuspendLayout();
            this.computationalMethodGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // selectAverage
            // 
            this.selectAverage.AutoSize = true;
            this.selectAverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectAverage.Location = new System.Drawing.Point(6, 19);
            this.selectAverage.Name = "selectAverage";
            this.selectAverage.Size = new System.Drawing.Size(79, 21);
            this.selectAverage.TabIndex = 1;
            this.selectAverage.TabStop = true;
            this.selectAverage.Text = "Average";
            this.selectAverage.UseVisualStyleBackColor = true;
            this.selectAverage.CheckedChanged += new System.EventHandler(this.selectAverage_CheckedChanged);
            // 
            // selectImmediate
            // 
            this.selectImmediate.AutoSize = true;
            this.selectImmediate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectImmediate.Location = new System.Drawing.Point(6, 43);
            this.selectImmediate.Name = "selectImmediate";
            this.selectImmediate.Size = new System.Drawing.Size(90, 21);
            this.selectImmediate.TabIndex = 2;
            this.selectImmediate.TabStop = true;
            this.selectImmediate.Text = "Immediate";
            this.selectImmediate.UseVisualStyleBackColor = true;
            this.selectImmediate.CheckedChanged += new System.EventHandler(this.selectImmediate_CheckedChanged);
            // 
            // groupDisplayType
            // 
            this.groupDisplayType.Controls.Add(this.selectImmediate);
            this.groupDisplayType.Controls.Add(this.selectAverage);
            this.groupDisplayType.Location = new System.Drawing.Point(12, 12);
            this.groupDisplayType.Name = "groupDisplayType";
            this.groupDisplayType.Size = new System.Drawing.Size(113, 74);
            this.groupDisplayType.TabIndex = 3;
            this.groupDisplayType.TabStop = false;
            this.groupDisplayType.Text = "Display Type";
            // 
            // displayUnits
            // 
            this.displayUnits.AutoSize = true;
            this.displayUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.displayUnits.Location = new System.Drawing.Point(6, 19);
            this.displayUnits.Name = "displayUnits";
            this.displayUnits.Size = new System.Drawing.Size(58, 21);
            this.displayUnits.TabIndex = 5;
            this.displayUnits.TabStop = true;
            this.displayUnits.Text = "Units";
            this.displayUnits.UseVisualStyleBackColor = true;
            this.displayUnits.CheckedChanged += new System.EventHandler(this.displayUnits_CheckedChanged);
            // 
            // displayMilliVolts
            // 
            this.displayMilliVolts.AutoSize = true;
            this.displayMilliVolts.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.displayMilliVolts.Location = new System.Drawing.Point(6, 43);
            this.displayMilliVolts.Name = "displayMilliVolts";
            this.displayMilliVolts.Size = new System.Drawing.Size(46, 21);
            this.displayMilliVolts.TabIndex = 6;
            this.displayMilliVolts.TabStop = true;
            this.displayMilliVolts.Text = "mV";
            this.displayMilliVolts.UseVisualStyleBackColor = true;
            this.displayMilliVolts.CheckedChanged += new System.EventHandler(this.displayMilliVolts_CheckedChanged);
            // 
            // displayCode
            // 
            this.displayCode.AutoSize = true;
            this.displayCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.displayCode.Location = new System.Drawing.Point(6, 70);
            this.displayCode.Name = "displayCode";
            this.displayCode.Size = new System.Drawing.Size(59, 21);
            this.displayCode.TabIndex = 7;
            this.displayCode.TabStop = true;
            this.displayCode.Text = "Code";
            this.displayCode.UseVisualStyleBackColor = true;
            this.displayCode.CheckedChanged += new System.EventHandler(this.displayCode_CheckedChanged);
            // 
            // groupDisplayFormat
            // 
            this.groupDisplayFormat.Controls.Add(this.displayCode);
            this.groupDisplayFormat.Controls.Add(this.displayMilliVolts);
            this.groupDisplayFormat.Controls.Add(this.displayUnits);
            this.groupDisplayFormat.Location = new System.Drawing.Point(168, 12);
            this.groupDisplayFormat.Name = "groupDisplayFormat";
            this.groupDisplayFormat.Size = new System.Drawing.Size(99, 100);
            this.groupDisplayFormat.TabIndex = 8;
            this.groupDisplayFormat.TabStop = false;
            this.groupDisplayFormat.Text = "Display Format";
            // 
            // doneButton
            // 
            this.doneButton.Location = new System.Drawing.Point(249, 138);
            this.doneButton.Name = "doneButton";
            this.doneButton.Size = new System.Drawing.Size(75, 23);
            this.doneButton.TabIndex = 9;
            this.doneButton.Text = "DONE";
            this.doneButton.UseVisualStyleBackColor = true;
            this.doneButton.Click += new System.EventHandler(this.doneButton_Click);
            // 
            // computationalMethodGroup
            // 
            this.computationalMethodGroup.Controls.Add(this.selectLookup);
            this.computationalMethodGroup.Controls.Add(this.selectCompute);
            this.computationalMethodGroup.Location = new System.Drawing.Point(291, 12);
            this.computationalMethodGroup.Name = "computationalMethodGroup";
            this.computationalMethodGroup.Size = new System.Drawing.Size(136, 74);
            this.computationalMethodGroup.TabIndex = 11;
            this.computationalMethodGroup.TabStop = false;
            this.computationalMethodGroup.Text = "Computation Method";
            // 
            // selectLookup
            // 
            this.selectLookup.AutoSize = true;
            this.selectLookup.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectLookup.Location = new System.Drawing.Point(6, 19);
            this.selectLookup.Name = "selectLookup";
            this.selectLookup.Size = new System.Drawing.Size(97, 21);
            this.selectLookup.TabIndex = 1;
            this.selectLookup.TabStop = true;
            this.selectLookup.Text = "Theoretical";
            this.selectLookup.UseVisualStyleBackColor = true;
            this.selectLookup.CheckedChanged += new System.EventHandler(this.selectLookup_CheckedChanged);
            // 
            // selectCompute
            // 
            this.selectCompute.AutoSize = true;
            this.selectCompute.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectCompute.Location = new System.Drawing.Point(6, 46);
            this.selectCompute.Name = "selectCompute";
            this.selectCompute.Size = new System.Drawing.Size(90, 21);
            this.selectCompute.TabIndex = 0;
            this.selectCompute.TabStop = true;
            this.selectCompute.Text = "Calibrated";
            this.selectCompute.UseVisualStyleBackColor = true;
            this.selectCompute.CheckedChanged += new System.EventHandler(this.selectCompute_CheckedChanged);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(157, 138);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 12;
            this.applyButton.Text = "Apply";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Visible = false;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(352, 138);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 13;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // ConfigurationPanel
            // 
            this.AcceptButton = this.doneButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(460, 201);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.computationalMethodGroup);
            this.Controls.Add(this.doneButton);
            this.Controls.Add(this.groupDisplayFormat);
            this.Controls.Add(this.groupDisplayType);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ConfigurationPanel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuration Panel";
            this.groupDisplayType.ResumeLayout(false);
            this.groupDisplayType.PerformLayout();
            this.groupDisplayFormat.ResumeLayout(false);
            this.groupDisplayFormat.PerformLayout();
            this.computationalMethodGroup.ResumeLayout(false);
            this.computationalMethodGroup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton selectAverage;
        private System.Windows.Forms.RadioButton selectImmediate;
        private System.Windows.Forms.GroupBox groupDisplayType;
        private System.Windows.Forms.RadioButton displayUnits;
        private System.Windows.Forms.RadioButton displayMilliVolts;
        private System.Windows.Forms.RadioButton displayCode;
        private System.Windows.Forms.GroupBox groupDisplayFormat;
        private System.Windows.Forms.Button doneButton;
        private System.Windows.Forms.GroupBox computationalMethodGroup;
        private System.Windows.Forms.RadioButton selectLookup;
        private System.Windows.Forms.RadioButton selectCompute;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
