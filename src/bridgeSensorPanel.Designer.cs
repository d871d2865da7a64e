namespace WindowsFormsApplication1
{
    partial class bridgeSensorPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(bridgeSensorPanel));
            this.deviceNameLabel = new System.Windows.Forms.Label();
            this.boardNameLabel = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.groupBoxSensorMeasurements = new System.Windows.Forms.GroupBox();
            this.recordButton = new System.Windows.Forms.Button();
            this.startButton = new System.Windows.Forms.Button();
            this.CalibrateButton = new System.Windows.Forms.Button();
            this.groupBoxChannel4 = new System.Windows.Forms.GroupBox();
            this.ch4StatusLED = new System.Windows.Forms.PictureBox();
            this.ch4SensorUnits = new System.Windows.Forms.Label();
            this.ch4SensorValue = new System.Windows.Forms.Label();
            this.ch4SensorName = new System.Windows.Forms.Label();
            this.groupBoxChannel3 = new System.Windows.Forms.GroupBox();
            this.ch3StatusLED = new System.Windows.Forms.PictureBox();
            this.ch3SensorUnits = new System.Windows.Forms.Label();
            this.ch3SensorValue = new System.Windows.Forms.Label();
            this.ch3SensorName = new System.Windows.Forms.Label();
            this.groupBoxChannel2 = new System.Windows.Forms.GroupBox();
            this.ch2StatusLED = new System.Windows.Forms.PictureBox();
            this.ch2SensorUnits = new System.Windows.Forms.Label();
            this.ch2SensorValue = new System.Windows.Forms.Label();
            this.ch2SensorName = new System.Windows.Forms.Label();
            this.groupBoxChannel1 = new System.Windows.Forms.GroupBox();
            this.ch1StatusLED = new System.Windows.Forms.PictureBox();
            this.ch1SensorUnits = new System.Windows.Forms.Label();
            this.ch1SensorValue = new System.Windows.Forms.Label();
            this.ch1SensorName = new System.Windows.Forms.Label();
            this.groupBoxControls = new System.Windows.Forms.GroupBox();
            this.refOffsetUnits = new System.Windows.Forms.Label();
            this.refOffsetValue = new System.Windows.Forms.TextBox();
            this.refOffsetLabel = new System.Windows.Forms.Label();
            this.channelIdList = new System.Windows.Forms.ComboBox();
            this.ChannelIdListLabel = new System.Windows.Forms.Label();
            this.optPwrUnits = new System.Windows.Forms.Label();
            this.optPwrValue = new System.Windows.Forms.TextBox();
            this.optPwrLabel = new System.Windows.Forms.Label();
            this.rDivUnits = new System.Windows.Forms.Label();
            this.rDivideValue = new System.Windows.Forms.TextBox();
            this.configLabel = new System.Windows.Forms.Label();
            this.configValue = new System.Windows.Forms.ComboBox();
            this.levelShiftUnits = new System.Windows.Forms.Label();
            this.levelShiftInput = new System.Windows.Forms.TextBox();
            this.levelShiftLabel = new System.Windows.Forms.Label();
            this.sensitivityUnits = new System.Windows.Forms.ComboBox();
            this.sensitivityValue = new System.Windows.Forms.TextBox();
            this.diffSelectionButton = new System.Windows.Forms.RadioButton();
            this.sglEndSelectionButton = new System.Windows.Forms.RadioButton();
            this.resolutionUnits = new System.Windows.Forms.Label();
            this.resolutionSelectionList = new System.Windows.Forms.NumericUpDown();
            this.adcReferenceUnits = new System.Windows.Forms.Label();
            this.adcReferenceValue = new System.Windows.Forms.TextBox();
            this.gainUnits = new System.Windows.Forms.Label();
            this.gainValue = new System.Windows.Forms.TextBox();
            this.adcReferenceLabel = new System.Windows.Forms.Label();
            this.ampGainLabel = new System.Windows.Forms.Label();
            this.sensorPathDiagram = new System.Windows.Forms.PictureBox();
            this.menuStrip1.SuspendLayout();
            this.groupBoxSensorMeasurements.SuspendLayout();
            this.groupBoxChannel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ch4StatusLED)).BeginInit();
            this.groupBoxChannel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ch3StatusLED)).BeginInit();
            this.groupBoxChannel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ch2StatusLED)).BeginInit();
            this.groupBoxChannel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ch1StatusLED)).BeginInit();
            this.groupBoxControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resolutionSelectionList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sensorPathDiagram)).BeginInit();
            this.SuspendLayout();
            // 
            // deviceNameLabel
            // 
            this.deviceNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deviceNameLabel.ForeColor = System.Drawing.Color.Navy;
            this.deviceNameLabel.Location = new System.Drawing.Point(129, 67);
            this.deviceNameLabel.Name = "deviceNameLabel";
            this.deviceNameLabel.Size = new System.Drawing.Size(620, 29);
            this.deviceNameLabel.TabIndex = 7;
            this.deviceNameLabel.Text = "No Board Connected";
            this.deviceNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.deviceNameLabel.Click += new System.EventHandler(this.boardNameLabel_Click);
            // 
            // boardNameLabel
            // 
            this.boardNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boardNameLabel.Location = new System.Drawing.Point(129, 29);
            this.boardNameLabel.Name = "boardNameLabel";
            this.boardNameLabel.Size = new System.Drawing.Size(620, 29);
            this.boardNameLabel.TabIndex = 27;
            this.boardNameLabel.Text = "Sensor Signal Path control panel";
            this.boardNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.boardNameLabel.Click += new System.EventHandler(this.boardNameLabel_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(880, 24);
            this.menuStrip1.TabIndex = 36;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.loadToolStripMenuItem.Text = "Load";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configureToolStripMenuItem,
            this.resetToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.editToolStripMenuItem.Text = "Tools";
            // 
            // configureToolStripMenuItem
            // 
            this.configureToolStripMenuItem.Name = "configureToolStripMenuItem";
            this.configureToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.configureToolStripMenuItem.Text = "Configure";
            this.configureToolStripMenuItem.Click += new System.EventHandler(this.configureToolStripMenuItem_Click);
            // 
            // resetToolStripMenuItem
            // 
            this.resetToolStripMenuItem.Name = "resetToolStripMenuItem";
            this.resetToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.resetToolStripMenuItem.Text = "Reset";
            this.resetToolStripMenuItem.Click += new System.EventHandler(this.resetToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.aboutToolStripMenuItem.Text = "about";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "NSClogo.gif");
            this.imageList1.Images.SetKeyName(1, "NSClogo.gif");
            // 
            // imageList2
            // 
            this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // groupBoxSensorMeasurements
            // 
            this.groupBoxSensorMeasurements.Controls.Add(this.recordButton);
            this.groupBoxSensorMeasurements.Controls.Add(this.startButton);
            this.groupBoxSensorMeasurements.Controls.Add(this.CalibrateButton);
            this.groupBoxSensorMeasurements.Controls.Add(this.groupBoxChannel4);
            this.groupBoxSensorMeasurements.Controls.Add(this.groupBoxChannel3);
            this.groupBoxSensorMeasurements.Controls.Add(this.groupBoxChannel2);
            this.groupBoxSensorMeasurements.Controls.Add(this.groupBoxChannel1);
            this.groupBoxSensorMeasurements.Location = new System.Drawing.Point(7, 443);
            this.groupBoxSensorMeasurements.Name = "groupBoxSensorMeasurements";
            this.groupBoxSensorMeasurements.Size = new System.Drawing.Size(866, 189);
            this.groupBoxSensorMeasurements.TabIndex = 75;
            this.groupBoxSensorMeasurements.TabStop = false;
            // 
            // recordButton
            // 
            this.recordButton.FlatAppearance.BorderSize = 3;
            this.recordButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recordButton.ForeColor = System.Drawing.Color.Red;
            this.recordButton.Location = new System.Drawing.Point(154, 145);
            this.recordButton.Name = "recordButton";
            this.recordButton.Size = new System.Drawing.Size(110, 33);
            this.recordButton.TabIndex = 28;
            this.recordButton.Text = "Record";
            this.recordButton.UseVisualStyleBackColor = true;
            this.recordButton.Click += new System.EventHandler(this.recordButton_Click);
            // 
            // startButton
            // 
            this.startButton.FlatAppearance.BorderSize = 3;
            this.startButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startButton.ForeColor = System.Drawing.Color.Green;
            this.startButton.Location = new System.Drawing.Point(602, 145);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(110, 33);
            this.startButton.TabIndex = 27;
            this.startButton.Text = "Measure";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // CalibrateButton
            // 
            this.CalibrateButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.CalibrateButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CalibrateButton.FlatAppearance.BorderColor = System.Drawing.Color.Green;
            this.CalibrateButton.FlatAppearance.BorderSize = 5;
            this.CalibrateButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Lime;
            this.CalibrateButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Yellow;
            this.CalibrateButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalibrateButton.ForeColor = System.Drawing.Color.Red;
            this.CalibrateButton.Location = new System.Drawing.Point(382, 146);
            this.CalibrateButton.Name = "CalibrateButton";
            this.CalibrateButton.Size = new System.Drawing.Size(110, 33);
            this.CalibrateButton.TabIndex = 26;
            this.CalibrateButton.Text = "Calibrate";
            this.CalibrateButton.UseVisualStyleBackColor = true;
            this.CalibrateButton.Click += new System.EventHandler(this.calibrateButton_Click);
            // 
            // groupBoxChannel4
            // 
            this.groupBoxChannel4.Controls.Add(this.ch4StatusLED);
            this.groupBoxChannel4.Controls.Add(this.ch4SensorUnits);
            this.groupBoxChannel4.Controls.Add(this.ch4SensorValue);
            this.groupBoxChannel4.Controls.Add(this.ch4SensorName);
            this.groupBoxChannel4.Location = new System.Drawing.Point(653, 19);
            this.groupBoxChannel4.Name = "groupBoxChannel4";
            this.groupBoxChannel4.Size = new System.Drawing.Size(200, 100);
            this.groupBoxChannel4.TabIndex = 3;
            this.groupBoxChannel4.TabStop = false;
            this.groupBoxChannel4.Text = "[ channel 4 ]";
            this.groupBoxChannel4.Click += new System.EventHandler(this.GroupBoxChannel4_Click);
            // 
            // ch4StatusLED
            // 
            this.ch4StatusLED.Image = ((System.Drawing.Image)(resources.GetObject("ch4StatusLED.Image")));
            this.ch4StatusLED.Location = new System.Drawing.Point(70, 64);
            this.ch4StatusLED.Name = "ch4StatusLED";
            this.ch4StatusLED.Size = new System.Drawing.Size(60, 30);
            this.ch4StatusLED.TabIndex = 27;
            this.ch4StatusLED.TabStop = false;
            this.ch4StatusLED.Click += new System.EventHandler(this.ch4StatusLED_Click);
            this.ch4StatusLED.DoubleClick += new System.EventHandler(this.ch4StatusLED_DoubleClick);
            // 
            // ch4SensorUnits
            // 
            this.ch4SensorUnits.AutoSize = true;
            this.ch4SensorUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ch4SensorUnits.Location = new System.Drawing.Point(152, 27);
            this.ch4SensorUnits.Name = "ch4SensorUnits";
            this.ch4SensorUnits.Size = new System.Drawing.Size(38, 17);
            this.ch4SensorUnits.TabIndex = 26;
            this.ch4SensorUnits.Text = "units";
            this.ch4SensorUnits.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.ch4SensorUnits.Click += new System.EventHandler(this.ch4SensorUnits_Click);
            // 
            // ch4SensorValue
            // 
            this.ch4SensorValue.AutoSize = true;
            this.ch4SensorValue.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ch4SensorValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ch4SensorValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ch4SensorValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ch4SensorValue.ForeColor = System.Drawing.Color.Black;
            this.ch4SensorValue.Location = new System.Drawing.Point(70, 26);
            this.ch4SensorValue.MinimumSize = new System.Drawing.Size(83, 19);
            this.ch4SensorValue.Name = "ch4SensorValue";
            this.ch4SensorValue.Size = new System.Drawing.Size(83, 19);
            this.ch4SensorValue.TabIndex = 25;
            this.ch4SensorValue.Text = "?";
            this.ch4SensorValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ch4SensorValue.Click += new System.EventHandler(this.ch4SensorValue_Click);
            // 
            // ch4SensorName
            // 
            this.ch4SensorName.AutoSize = true;
            this.ch4SensorName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ch4SensorName.Location = new System.Drawing.Point(11, 27);
            this.ch4SensorName.Name = "ch4SensorName";
            this.ch4SensorName.Size = new System.Drawing.Size(58, 17);
            this.ch4SensorName.TabIndex = 24;
            this.ch4SensorName.Text = "quantity";
            this.ch4SensorName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.ch4SensorName.Click += new System.EventHandler(this.ch4SensorName_Click);
            // 
            // groupBoxChannel3
            // 
            this.groupBoxChannel3.Controls.Add(this.ch3StatusLED);
            this.groupBoxChannel3.Controls.Add(this.ch3SensorUnits);
            this.groupBoxChannel3.Controls.Add(this.ch3SensorValue);
            this.groupBoxChannel3.Controls.Add(this.ch3SensorName);
            this.groupBoxChannel3.Location = new System.Drawing.Point(440, 19);
            this.groupBoxChannel3.Name = "groupBoxChannel3";
            this.groupBoxChannel3.Size = new System.Drawing.Size(200, 100);
            this.groupBoxChannel3.TabIndex = 2;
            this.groupBoxChannel3.TabStop = false;
            this.groupBoxChannel3.Text = "[ channel 3 ]";
            this.groupBoxChannel3.Click += new System.EventHandler(this.GroupBoxChannel3_Click);
            // 
            // ch3StatusLED
            // 
            this.ch3StatusLED.Image = ((System.Drawing.Image)(resources.GetObject("ch3StatusLED.Image")));
            this.ch3StatusLED.Location = new System.Drawing.Point(70, 64);
            this.ch3StatusLED.Name = "ch3StatusLED";
            this.ch3StatusLED.Size = new System.Drawing.Size(60, 30);
            this.ch3StatusLED.TabIndex = 26;
            this.ch3StatusLED.TabStop = false;
            this.ch3StatusLED.Click += new System.EventHandler(this.ch3StatusLED_Click);
            this.ch3StatusLED.DoubleClick += new System.EventHandler(this.ch3StatusLED_DoubleClick);
            // 
            // ch3SensorUnits
            // 
            this.ch3SensorUnits.AutoSize = true;
            this.ch3SensorUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ch3SensorUnits.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ch3SensorUnits.Location = new System.Drawing.Point(152, 27);
            this.ch3SensorUnits.Name = "ch3SensorUnits";
            this.ch3SensorUnits.Size = new System.Drawing.Size(38, 17);
            this.ch3SensorUnits.TabIndex = 25;
            this.ch3SensorUnits.Text = "units";
            this.ch3SensorUnits.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.ch3SensorUnits.Click += new System.EventHandler(this.ch3SensorUnits_Click);
            // 
            // ch3SensorValue
            // 
            this.ch3SensorValue.AutoSize = true;
            this.ch3SensorValue.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ch3SensorValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ch3SensorValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ch3SensorValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ch3SensorValue.ForeColor = System.Drawing.Color.Black;
            this.ch3SensorValue.Location = new System.Drawing.Point(69, 26);
            this.ch3SensorValue.MinimumSize = new System.Drawing.Size(83, 19);
            this.ch3SensorValue.Name = "ch3SensorValue";
            this.ch3SensorValue.Size = new System.Drawing.Size(83, 19);
            this.ch3SensorValue.TabIndex = 24;
            this.ch3SensorValue.Text = "?";
            this.ch3SensorValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ch3SensorValue.Click += new System.EventHandler(this.ch3SensorValue_Click);
            // 
            // ch3SensorName
            // 
            this.ch3SensorName.AutoSize = true;
            this.ch3SensorName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ch3SensorName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ch3SensorName.Location = new System.Drawing.Point(11, 27);
            this.ch3SensorName.Name = "ch3SensorName";
            this.ch3SensorName.Size = new System.Drawing.Size(58, 17);
            this.ch3SensorName.TabIndex = 23;
            this.ch3SensorName.Text = "quantity";
            this.ch3SensorName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.ch3SensorName.Click += new System.EventHandler(this.ch3SensorLabel_Click);
            // 
            // groupBoxChannel2
            // 
            this.groupBoxChannel2.Controls.Add(this.ch2StatusLED);
            this.groupBoxChannel2.Controls.Add(this.ch2SensorUnits);
            this.groupBoxChannel2.Controls.Add(this.ch2SensorValue);
            this.groupBoxChannel2.Controls.Add(this.ch2SensorName);
            this.groupBoxChannel2.Location = new System.Drawing.Point(227, 19);
            this.groupBoxChannel2.Name = "groupBoxChannel2";
            this.groupBoxChannel2.Size = new System.Drawing.Size(200, 100);
            this.groupBoxChannel2.TabIndex = 1;
            this.groupBoxChannel2.TabStop = false;
            this.groupBoxChannel2.Text = "[ channel 2 ]";
            this.groupBoxChannel2.Click += new System.EventHandler(this.GroupBoxChannel2_Click);
            // 
            // ch2StatusLED
            // 
            this.ch2StatusLED.Image = ((System.Drawing.Image)(resources.GetObject("ch2StatusLED.Image")));
            this.ch2StatusLED.Location = new System.Drawing.Point(70, 64);
            this.ch2StatusLED.Name = "ch2StatusLED";
            this.ch2StatusLED.Size = new System.Drawing.Size(60, 30);
            this.ch2StatusLED.TabIndex = 25;
            this.ch2StatusLED.TabStop = false;
            this.ch2StatusLED.Click += new System.EventHandler(this.ch2StatusLED_Click);
            this.ch2StatusLED.DoubleClick += new System.EventHandler(this.ch2StatusLED_DoubleClick);
            // 
            // ch2SensorUnits
            // 
            this.ch2SensorUnits.AutoSize = true;
            this.ch2SensorUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ch2SensorUnits.Location = new System.Drawing.Point(152, 27);
            this.ch2SensorUnits.Name = "ch2SensorUnits";
            this.ch2SensorUnits.Size = new System.Drawing.Size(38, 17);
            this.ch2SensorUnits.TabIndex = 24;
            this.ch2SensorUnits.Text = "units";
            this.ch2SensorUnits.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.ch2SensorUnits.Click += new System.EventHandler(this.ch2SensorUnits_Click);
            // 
            // ch2SensorValue
            // 
            this.ch2SensorValue.AutoSize = true;
            this.ch2SensorValue.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ch2SensorValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ch2SensorValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ch2SensorValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ch2SensorValue.ForeColor = System.Drawing.Color.Black;
            this.ch2SensorValue.Location = new System.Drawing.Point(69, 26);
            this.ch2SensorValue.MinimumSize = new System.Drawing.Size(83, 19);
            this.ch2SensorValue.Name = "ch2SensorValue";
            this.ch2SensorValue.Size = new System.Drawing.Size(83, 19);
            this.ch2SensorValue.TabIndex = 23;
            this.ch2SensorValue.Text = "?";
            this.ch2SensorValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ch2SensorValue.Click += new System.EventHandler(this.ch2SensorValue_Click);
            // 
            // ch2SensorName
            // 
            this.ch2SensorName.AutoSize = true;
            this.ch2SensorName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ch2SensorName.Location = new System.Drawing.Point(11, 27);
            this.ch2SensorName.Name = "ch2SensorName";
            this.ch2SensorName.Size = new System.Drawing.Size(58, 17);
            this.ch2SensorName.TabIndex = 22;
            this.ch2SensorName.Text = "quantity";
            this.ch2SensorName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.ch2SensorName.Click += new System.EventHandler(this.ch2Name_Click);
            // 
            // groupBoxChannel1
            // 
            this.groupBoxChannel1.Controls.Add(this.ch1StatusLED);
            this.groupBoxChannel1.Controls.Add(this.ch1SensorUnits);
            this.groupBoxChannel1.Controls.Add(this.ch1SensorValue);
            this.groupBoxChannel1.Controls.Add(this.ch1SensorName);
            this.groupBoxChannel1.Location = new System.Drawing.Point(14, 19);
            this.groupBoxChannel1.Name = "groupBoxChannel1";
            this.groupBoxChannel1.Size = new System.Drawing.Size(200, 100);
            this.groupBoxChannel1.TabIndex = 0;
            this.groupBoxChannel1.TabStop = false;
            this.groupBoxChannel1.Text = "[ channel 1 ]";
            this.groupBoxChannel1.Click += new System.EventHandler(this.GroupBoxChannel1_Click);
            // 
            // ch1StatusLED
            // 
            this.ch1StatusLED.Image = ((System.Drawing.Image)(resources.GetObject("ch1StatusLED.Image")));
            this.ch1StatusLED.Location = new System.Drawing.Point(71, 64);
            this.ch1StatusLED.Name = "ch1StatusLED";
            this.ch1StatusLED.Size = new System.Drawing.Size(60, 30);
            this.ch1StatusLED.TabIndex = 24;
            this.ch1StatusLED.TabStop = false;
            this.ch1StatusLED.Click += new System.EventHandler(this.ch1StatusLED_Click);
            this.ch1StatusLED.DoubleClick += new System.EventHandler(this.ch1StatusLED_DoubleClick);
            // 
            // ch1SensorUnits
            // 
            this.ch1SensorUnits.AutoSize = true;
            this.ch1SensorUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ch1SensorUnits.Location = new System.Drawing.Point(152, 27);
            this.ch1SensorUnits.Name = "ch1SensorUnits";
            this.ch1SensorUnits.Size = new System.Drawing.Size(38, 17);
            this.ch1SensorUnits.TabIndex = 23;
            this.ch1SensorUnits.Text = "units";
            this.ch1SensorUnits.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.ch1SensorUnits.Click += new System.EventHandler(this.ch1SensorUnits_Click);
            // 
            // ch1SensorValue
            // 
            this.ch1SensorValue.AutoSize = true;
            this.ch1SensorValue.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ch1SensorValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ch1SensorValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ch1SensorValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ch1SensorValue.ForeColor = System.Drawing.Color.Black;
            this.ch1SensorValue.Location = new System.Drawing.Point(69, 26);
            this.ch1SensorValue.MinimumSize = new System.Drawing.Size(83, 19);
            this.ch1SensorValue.Name = "ch1SensorValue";
            this.ch1SensorValue.Size = new System.Drawing.Size(83, 19);
            this.ch1SensorValue.TabIndex = 22;
            this.ch1SensorValue.Text = "?";
            this.ch1SensorValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ch1SensorValue.Click += new System.EventHandler(this.ch1SensorValue_Click);
            // 
            // ch1SensorName
            // 
            this.ch1SensorName.AutoSize = true;
            this.ch1SensorName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ch1SensorName.Location = new System.Drawing.Point(11, 27);
            this.ch1SensorName.Name = "ch1SensorName";
            this.ch1SensorName.Size = new System.Drawing.Size(58, 17);
            this.ch1SensorName.TabIndex = 21;
            this.ch1SensorName.Text = "quantity";
            this.ch1SensorName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.ch1SensorName.Click += new System.EventHandler(this.ch1Name_Click);
            // 
            // groupBoxControls
            // 
            this.groupBoxControls.Controls.Add(this.refOffsetUnits);
            this.groupBoxControls.Controls.Add(this.refOffsetValue);
            this.groupBoxControls.Controls.Add(this.refOffsetLabel);
            this.groupBoxControls.Controls.Add(this.channelIdList);
            this.groupBoxControls.Controls.Add(this.ChannelIdListLabel);
            this.groupBoxControls.Controls.Add(this.optPwrUnits);
            this.groupBoxControls.Controls.Add(this.optPwrValue);
            this.groupBoxControls.Controls.Add(this.optPwrLabel);
            this.groupBoxControls.Controls.Add(this.rDivUnits);
            this.groupBoxControls.Controls.Add(this.rDivideValue);
            this.groupBoxControls.Controls.Add(this.configLabel);
            this.groupBoxControls.Controls.Add(this.configValue);
            this.groupBoxControls.Controls.Add(this.levelShiftUnits);
            this.groupBoxControls.Controls.Add(this.levelShiftInput);
            this.groupBoxControls.Controls.Add(this.levelShiftLabel);
            this.groupBoxControls.Controls.Add(this.sensitivityUnits);
            this.groupBoxControls.Controls.Add(this.sensitivityValue);
            this.groupBoxControls.Controls.Add(this.diffSelectionButton);
            this.groupBoxControls.Controls.Add(this.sglEndSelectionButton);
            this.groupBoxControls.Controls.Add(this.resolutionUnits);
            this.groupBoxControls.Controls.Add(this.resolutionSelectionList);
            this.groupBoxControls.Controls.Add(this.adcReferenceUnits);
            this.groupBoxControls.Controls.Add(this.adcReferenceValue);
            this.groupBoxControls.Controls.Add(this.gainUnits);
            this.groupBoxControls.Controls.Add(this.gainValue);
            this.groupBoxControls.Controls.Add(this.adcReferenceLabel);
            this.groupBoxControls.Controls.Add(this.ampGainLabel);
            this.groupBoxControls.Controls.Add(this.sensorPathDiagram);
            this.groupBoxControls.Location = new System.Drawing.Point(7, 122);
            this.groupBoxControls.Name = "groupBoxControls";
            this.groupBoxControls.Size = new System.Drawing.Size(866, 302);
            this.groupBoxControls.TabIndex = 77;
            this.groupBoxControls.TabStop = false;
            this.groupBoxControls.Text = "[ configure ]";
            // 
            // refOffsetUnits
            // 
            this.refOffsetUnits.AutoSize = true;
            this.refOffsetUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.refOffsetUnits.Location = new System.Drawing.Point(733, 268);
            this.refOffsetUnits.Name = "refOffsetUnits";
            this.refOffsetUnits.Size = new System.Drawing.Size(15, 18);
            this.refOffsetUnits.TabIndex = 101;
            this.refOffsetUnits.Text = "v";
            this.refOffsetUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // refOffsetValue
            // 
            this.refOffsetValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.refOffsetValue.Location = new System.Drawing.Point(678, 266);
            this.refOffsetValue.Name = "refOffsetValue";
            this.refOffsetValue.Size = new System.Drawing.Size(48, 23);
            this.refOffsetValue.TabIndex = 100;
            this.refOffsetValue.Text = "?";
            this.refOffsetValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.refOffsetValue.TextChanged += new System.EventHandler(this.refOffsetValue_TextChanged);
            // 
            // refOffsetLabel
            // 
            this.refOffsetLabel.AutoSize = true;
            this.refOffsetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.refOffsetLabel.Location = new System.Drawing.Point(598, 268);
            this.refOffsetLabel.Name = "refOffsetLabel";
            this.refOffsetLabel.Size = new System.Drawing.Size(66, 18);
            this.refOffsetLabel.TabIndex = 99;
            this.refOffsetLabel.Text = "ref offset";
            this.refOffsetLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // channelIdList
            // 
            this.channelIdList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.channelIdList.FormattingEnabled = true;
            this.channelIdList.Items.AddRange(new object[] {
            "One",
            "Two",
            "Three",
            "Four"});
            this.channelIdList.Location = new System.Drawing.Point(448, 21);
            this.channelIdList.Name = "channelIdList";
            this.channelIdList.Size = new System.Drawing.Size(55, 21);
            this.channelIdList.TabIndex = 98;
            this.channelIdList.SelectedIndexChanged += new System.EventHandler(this.channelIdList_SelectedIndexChanged);
            // 
            // ChannelIdListLabel
            // 
            this.ChannelIdListLabel.AutoSize = true;
            this.ChannelIdListLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChannelIdListLabel.Location = new System.Drawing.Point(363, 22);
            this.ChannelIdListLabel.Name = "ChannelIdListLabel";
            this.ChannelIdListLabel.Size = new System.Drawing.Size(71, 18);
            this.ChannelIdListLabel.TabIndex = 97;
            this.ChannelIdListLabel.Text = "channel #";
            this.ChannelIdListLabel.Click += new System.EventHandler(this.ChannelIdListLabel_Click_1);
            // 
            // optPwrUnits
            // 
            this.optPwrUnits.AutoSize = true;
            this.optPwrUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optPwrUnits.Location = new System.Drawing.Point(289, 227);
            this.optPwrUnits.Name = "optPwrUnits";
            this.optPwrUnits.Size = new System.Drawing.Size(36, 18);
            this.optPwrUnits.TabIndex = 96;
            this.optPwrUnits.Text = "mW";
            this.optPwrUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // optPwrValue
            // 
            this.optPwrValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optPwrValue.Location = new System.Drawing.Point(227, 225);
            this.optPwrValue.Name = "optPwrValue";
            this.optPwrValue.Size = new System.Drawing.Size(56, 23);
            this.optPwrValue.TabIndex = 95;
            this.optPwrValue.Text = "?";
            this.optPwrValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.optPwrValue.TextChanged += new System.EventHandler(this.optPwrValue_TextChanged);
            // 
            // optPwrLabel
            // 
            this.optPwrLabel.AutoSize = true;
            this.optPwrLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optPwrLabel.Location = new System.Drawing.Point(94, 227);
            this.optPwrLabel.Name = "optPwrLabel";
            this.optPwrLabel.Size = new System.Drawing.Size(114, 18);
            this.optPwrLabel.TabIndex = 94;
            this.optPwrLabel.Text = "input optical pwr";
            // 
            // rDivUnits
            // 
            this.rDivUnits.AutoSize = true;
            this.rDivUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rDivUnits.Location = new System.Drawing.Point(493, 187);
            this.rDivUnits.Name = "rDivUnits";
            this.rDivUnits.Size = new System.Drawing.Size(45, 17);
            this.rDivUnits.TabIndex = 93;
            this.rDivUnits.Text = "kOhm";
            this.rDivUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rDivUnits.Visible = false;
            // 
            // rDivideValue
            // 
            this.rDivideValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rDivideValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rDivideValue.Location = new System.Drawing.Point(421, 184);
            this.rDivideValue.Name = "rDivideValue";
            this.rDivideValue.Size = new System.Drawing.Size(66, 23);
            this.rDivideValue.TabIndex = 92;
            this.rDivideValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.rDivideValue.Visible = false;
            this.rDivideValue.TextChanged += new System.EventHandler(this.rDivideValue_TextChanged);
            // 
            // configLabel
            // 
            this.configLabel.AutoSize = true;
            this.configLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.configLabel.Location = new System.Drawing.Point(327, 187);
            this.configLabel.Name = "configLabel";
            this.configLabel.Size = new System.Drawing.Size(90, 17);
            this.configLabel.TabIndex = 91;
            this.configLabel.Text = "configuration";
            this.configLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // configValue
            // 
            this.configValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.configValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.configValue.FormattingEnabled = true;
            this.configValue.Items.AddRange(new object[] {
            "NonInverting",
            "Difference"});
            this.configValue.Location = new System.Drawing.Point(421, 183);
            this.configValue.Name = "configValue";
            this.configValue.Size = new System.Drawing.Size(121, 24);
            this.configValue.TabIndex = 90;
            this.configValue.Text = "h";
            this.configValue.SelectedIndexChanged += new System.EventHandler(this.configValue_SelectedIndexChanged);
            // 
            // levelShiftUnits
            // 
            this.levelShiftUnits.AutoSize = true;
            this.levelShiftUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.levelShiftUnits.Location = new System.Drawing.Point(493, 268);
            this.levelShiftUnits.Name = "levelShiftUnits";
            this.levelShiftUnits.Size = new System.Drawing.Size(28, 17);
            this.levelShiftUnits.TabIndex = 89;
            this.levelShiftUnits.Text = "mV";
            this.levelShiftUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.levelShiftUnits.Visible = false;
            // 
            // levelShiftInput
            // 
            this.levelShiftInput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.levelShiftInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.levelShiftInput.Location = new System.Drawing.Point(421, 265);
            this.levelShiftInput.Name = "levelShiftInput";
            this.levelShiftInput.Size = new System.Drawing.Size(66, 23);
            this.levelShiftInput.TabIndex = 88;
            this.levelShiftInput.Text = "?";
            this.levelShiftInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.levelShiftInput.Visible = false;
            this.levelShiftInput.TextChanged += new System.EventHandler(this.levelShiftInput_TextChanged);
            // 
            // levelShiftLabel
            // 
            this.levelShiftLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.levelShiftLabel.Location = new System.Drawing.Point(327, 268);
            this.levelShiftLabel.Name = "levelShiftLabel";
            this.levelShiftLabel.Size = new System.Drawing.Size(90, 17);
            this.levelShiftLabel.TabIndex = 87;
            this.levelShiftLabel.Text = "level shift";
            this.levelShiftLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.levelShiftLabel.Visible = false;
            // 
            // sensitivityUnits
            // 
            this.sensitivityUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensitivityUnits.FormattingEnabled = true;
            this.sensitivityUnits.Location = new System.Drawing.Point(226, 183);
            this.sensitivityUnits.Name = "sensitivityUnits";
            this.sensitivityUnits.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.sensitivityUnits.Size = new System.Drawing.Size(83, 24);
            this.sensitivityUnits.TabIndex = 86;
            this.sensitivityUnits.SelectedIndexChanged += new System.EventHandler(this.sensitivityUnits_SelectedIndexChanged);
            // 
            // sensitivityValue
            // 
            this.sensitivityValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensitivityValue.Location = new System.Drawing.Point(94, 184);
            this.sensitivityValue.Name = "sensitivityValue";
            this.sensitivityValue.Size = new System.Drawing.Size(119, 23);
            this.sensitivityValue.TabIndex = 85;
            this.sensitivityValue.Text = "sensitivity";
            this.sensitivityValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.sensitivityValue.TextChanged += new System.EventHandler(this.sensitivityValue_TextChanged);
            // 
            // diffSelectionButton
            // 
            this.diffSelectionButton.AutoSize = true;
            this.diffSelectionButton.Location = new System.Drawing.Point(589, 187);
            this.diffSelectionButton.Name = "diffSelectionButton";
            this.diffSelectionButton.Size = new System.Drawing.Size(39, 17);
            this.diffSelectionButton.TabIndex = 84;
            this.diffSelectionButton.Text = "diff";
            this.diffSelectionButton.UseVisualStyleBackColor = true;
            this.diffSelectionButton.Visible = false;
            this.diffSelectionButton.CheckedChanged += new System.EventHandler(this.diffSelectionButton_CheckedChanged);
            // 
            // sglEndSelectionButton
            // 
            this.sglEndSelectionButton.AutoSize = true;
            this.sglEndSelectionButton.Checked = true;
            this.sglEndSelectionButton.Location = new System.Drawing.Point(630, 187);
            this.sglEndSelectionButton.Name = "sglEndSelectionButton";
            this.sglEndSelectionButton.Size = new System.Drawing.Size(38, 17);
            this.sglEndSelectionButton.TabIndex = 83;
            this.sglEndSelectionButton.TabStop = true;
            this.sglEndSelectionButton.Text = "sgl";
            this.sglEndSelectionButton.UseVisualStyleBackColor = true;
            this.sglEndSelectionButton.Visible = false;
            this.sglEndSelectionButton.CheckedChanged += new System.EventHandler(this.sglEndSelectionButton_CheckedChanged);
            // 
            // resolutionUnits
            // 
            this.resolutionUnits.AutoSize = true;
            this.resolutionUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.resolutionUnits.Location = new System.Drawing.Point(730, 186);
            this.resolutionUnits.Name = "resolutionUnits";
            this.resolutionUnits.Size = new System.Drawing.Size(46, 18);
            this.resolutionUnits.TabIndex = 82;
            this.resolutionUnits.Text = "-brats";
            this.resolutionUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // resolutionSelectionList
            // 
            this.resolutionSelectionList.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.resolutionSelectionList.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.resolutionSelectionList.Location = new System.Drawing.Point(678, 183);
            this.resolutionSelectionList.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.resolutionSelectionList.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.resolutionSelectionList.Name = "resolutionSelectionList";
            this.resolutionSelectionList.ReadOnly = true;
            this.resolutionSelectionList.Size = new System.Drawing.Size(48, 24);
            this.resolutionSelectionList.TabIndex = 81;
            this.resolutionSelectionList.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.resolutionSelectionList.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.resolutionSelectionList.ValueChanged += new System.EventHandler(this.resolutionSelectionList_ValueChanged);
            // 
            // adcReferenceUnits
            // 
            this.adcReferenceUnits.AutoSize = true;
            this.adcReferenceUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.adcReferenceUnits.Location = new System.Drawing.Point(733, 227);
            this.adcReferenceUnits.Name = "adcReferenceUnits";
            this.adcReferenceUnits.Size = new System.Drawing.Size(15, 18);
            this.adcReferenceUnits.TabIndex = 80;
            this.adcReferenceUnits.Text = "v";
            this.adcReferenceUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // adcReferenceValue
            // 
            this.adcReferenceValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.adcReferenceValue.Location = new System.Drawing.Point(678, 225);
            this.adcReferenceValue.Name = "adcReferenceValue";
            this.adcReferenceValue.Size = new System.Drawing.Size(48, 23);
            this.adcReferenceValue.TabIndex = 79;
            this.adcReferenceValue.Text = "?";
            this.adcReferenceValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.adcReferenceValue.TextChanged += new System.EventHandler(this.adcReferenceValue_TextChanged);
            // 
            // gainUnits
            // 
            this.gainUnits.AutoSize = true;
            this.gainUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gainUnits.Location = new System.Drawing.Point(493, 227);
            this.gainUnits.Name = "gainUnits";
            this.gainUnits.Size = new System.Drawing.Size(26, 18);
            this.gainUnits.TabIndex = 78;
            this.gainUnits.Text = "v/v";
            this.gainUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gainValue
            // 
            this.gainValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gainValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gainValue.Location = new System.Drawing.Point(421, 225);
            this.gainValue.Name = "gainValue";
            this.gainValue.Size = new System.Drawing.Size(66, 23);
            this.gainValue.TabIndex = 77;
            this.gainValue.Text = "?";
            this.gainValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.gainValue.TextChanged += new System.EventHandler(this.ampGainValue_TextChanged);
            // 
            // adcReferenceLabel
            // 
            this.adcReferenceLabel.AutoSize = true;
            this.adcReferenceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.adcReferenceLabel.Location = new System.Drawing.Point(598, 227);
            this.adcReferenceLabel.Name = "adcReferenceLabel";
            this.adcReferenceLabel.Size = new System.Drawing.Size(70, 18);
            this.adcReferenceLabel.TabIndex = 76;
            this.adcReferenceLabel.Text = "reference";
            this.adcReferenceLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.adcReferenceLabel.Click += new System.EventHandler(this.adcReferenceLabel_Click);
            // 
            // ampGainLabel
            // 
            this.ampGainLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ampGainLabel.Location = new System.Drawing.Point(327, 227);
            this.ampGainLabel.Name = "ampGainLabel";
            this.ampGainLabel.Size = new System.Drawing.Size(90, 18);
            this.ampGainLabel.TabIndex = 75;
            this.ampGainLabel.Text = "gain";
            this.ampGainLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sensorPathDiagram
            // 
            this.sensorPathDiagram.Image = ((System.Drawing.Image)(resources.GetObject("sensorPathDiagram.Image")));
            this.sensorPathDiagram.Location = new System.Drawing.Point(89, 49);
            this.sensorPathDiagram.Name = "sensorPathDiagram";
            this.sensorPathDiagram.Size = new System.Drawing.Size(688, 124);
            this.sensorPathDiagram.TabIndex = 50;
            this.sensorPathDiagram.TabStop = false;
            // 
            // bridgeSensorPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(880, 638);
            this.Controls.Add(this.groupBoxControls);
            this.Controls.Add(this.groupBoxSensorMeasurements);
            this.Controls.Add(this.boardNameLabel);
            this.Controls.Add(this.deviceNameLabel);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "bridgeSensorPanel";
            this.Text = "cyraTec Sensor Signal Path Control Panel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.bridgeSensorPanel_FormClosing);
            this.Load += new System.EventHandler(this.SetChannelIdList);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.bridgeSensorPanel_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBoxSensorMeasurements.ResumeLayout(false);
            this.groupBoxChannel4.ResumeLayout(false);
            this.groupBoxChannel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ch4StatusLED)).EndInit();
            this.groupBoxChannel3.ResumeLayout(false);
            this.groupBoxChannel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ch3StatusLED)).EndInit();
            this.groupBoxChannel2.ResumeLayout(false);
            this.groupBoxChannel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ch2StatusLED)).EndInit();
            this.groupBoxChannel1.ResumeLayout(false);
            this.groupBoxChannel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ch1StatusLED)).EndInit();
            this.groupBoxControls.ResumeLayout(false);
            this.groupBoxControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resolutionSelectionList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sensorPathDiagram)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label deviceNameLabel;
        private System.Windows.Forms.Label boardNameLabel;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.GroupBox groupBoxSensorMeasurements;
        private System.Windows.Forms.Button recordButton;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Button CalibrateButton;
        private System.Windows.Forms.GroupBox groupBoxChannel4;
        private System.Windows.Forms.GroupBox groupBoxChannel3;
        private System.Windows.Forms.GroupBox groupBoxChannel2;
        private System.Windows.Forms.GroupBox groupBoxChannel1;
        private System.Windows.Forms.PictureBox ch1StatusLED;
        private System.Windows.Forms.Label ch1SensorUnits;
        private System.Windows.Forms.Label ch1SensorValue;
        private System.Windows.Forms.Label ch1SensorName;
        private System.Windows.Forms.PictureBox ch4StatusLED;
        private System.Windows.Forms.Label ch4SensorUnits;
        private System.Windows.Forms.Label ch4SensorValue;
        private System.Windows.Forms.Label ch4SensorName;
        private System.Windows.Forms.PictureBox ch3StatusLED;
        private System.Windows.Forms.Label ch3SensorUnits;
        private System.Windows.Forms.Label ch3SensorValue;
        private System.Windows.Forms.Label ch3SensorName;
        private System.Windows.Forms.PictureBox ch2StatusLED;
        private System.Windows.Forms.Label ch2SensorUnits;
        private System.Windows.Forms.Label ch2SensorValue;
        private System.Windows.Forms.Label ch2SensorName;
        private System.Windows.Forms.GroupBox groupBoxControls;
        private System.Windows.Forms.ComboBox channelIdList;
        private System.Windows.Forms.Label ChannelIdListLabel;
        private System.Windows.Forms.Label optPwrUnits;
        private System.Windows.Forms.TextBox optPwrValue;
        private System.Windows.Forms.Label optPwrLabel;
        private System.Windows.Forms.Label rDivUnits;
        private System.Windows.Forms.TextBox rDivideValue;
        private System.Windows.Forms.Label configLabel;
        private System.Windows.Forms.ComboBox configValue;
        private System.Windows.Forms.Label levelShiftUnits;
        private System.Windows.Forms.TextBox levelShiftInput;
        private System.Windows.Forms.Label levelShiftLabel;
        public System.Windows.Forms.ComboBox sensitivityUnits;
        public System.Windows.Forms.TextBox sensitivityValue;
        private System.Windows.Forms.RadioButton diffSelectionButton;
        private System.Windows.Forms.RadioButton sglEndSelectionButton;
        private System.Windows.Forms.Label resolutionUnits;
        private System.Windows.Forms.NumericUpDown resolutionSelectionList;
        private System.Windows.Forms.Label adcReferenceUnits;
        private System.Windows.Forms.TextBox adcReferenceValue;
        private System.Windows.Forms.Label gainUnits;
        private System.Windows.Forms.TextBox gainValue;
        private System.Windows.Forms.Label adcReferenceLabel;
        private System.Windows.Forms.Label ampGainLabel;
        private System.Windows.Forms.PictureBox sensorPathDiagram;
        private System.Windows.Forms.Label refOffsetUnits;
        private System.Windows.Forms.TextBox refOffsetValue;
        private System.Windows.Forms.Label refOffsetLabel;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
    }
}
