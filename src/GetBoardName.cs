/*
 * A modal board-selection dialog. The caller fills and reads its public combo box and description
 * label, and after it closes, the cancelled and save flags tell which button ended it. Through
 * AcceptButton and CancelButton, Enter presses OK and Escape presses Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
	public class GetBoardName : Form
	{
		private IContainer components;

		private Button okButton;

		private Button cancelButton;

		public ComboBox getUserBoardSelection;

		public Label selectedBoardDescription;

		private Button saveBoardName;

		private Label label1;

		/// <summary>
		/// True only after Cancel or Escape; closing with the title-bar button or OK leaves it
		/// false.
		/// </summary>
		public bool cancelled;

		public bool save;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(GetBoardName));
			this.getUserBoardSelection = new ComboBox();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.selectedBoardDescription = new Label();
			this.saveBoardName = new Button();
			this.label1 = new Label();
			base.SuspendLayout();
			this.getUserBoardSelection.FormattingEnabled = true;
			this.getUserBoardSelection.Location = new Point(19, 69);
			this.getUserBoardSelection.Name = "getUserBoardSelection";
			this.getUserBoardSelection.Size = new Size(261, 21);
			this.getUserBoardSelection.TabIndex = 0;
			this.getUserBoardSelection.SelectedIndexChanged += new EventHandler(this.getUserBoardSelection_SelectedIndexChanged);
			this.okButton.Location = new Point(70, 130);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new EventHandler(this.okButton_Click);
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(232, 130);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
			this.selectedBoardDescription.AutoSize = true;
			this.selectedBoardDescription.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.selectedBoardDescription.ForeColor = Color.LimeGreen;
			this.selectedBoardDescription.Location = new Point(27, 168);
			this.selectedBoardDescription.Name = "selectedBoardDescription";
			this.selectedBoardDescription.Size = new Size(0, 17);
			this.selectedBoardDescription.TabIndex = 5;
			this.saveBoardName.Location = new Point(151, 130);
			this.saveBoardName.Name = "saveBoardName";
			this.saveBoardName.Size = new Size(75, 23);
			this.saveBoardName.TabIndex = 2;
			this.saveBoardName.Text = "Save";
			this.saveBoardName.UseVisualStyleBackColor = true;
			this.saveBoardName.Visible = false;
			this.saveBoardName.Click += new EventHandler(this.saveBoardName_Click);
			this.label1.AutoSize = true;
			this.label1.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label1.Location = new Point(12, 34);
			this.label1.Name = "label1";
			this.label1.Size = new Size(303, 20);
			this.label1.TabIndex = 4;
			this.label1.Text = "Please select the board from the list:";
			base.AcceptButton = this.okButton;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.CancelButton = this.cancelButton;
			base.ClientSize = new Size(319, 182);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.saveBoardName);
			base.Controls.Add(this.selectedBoardDescription);
			base.Controls.Add(this.cancelButton);
			base.Controls.Add(this.okButton);
			base.Controls.Add(this.getUserBoardSelection);
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "GetBoardName";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Board unidentifiable";
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Closing a dialog shown with ShowDialog does not dispose it, so the caller can still read
		/// the selection and the cancelled and save flags afterwards, and getBoardInfo's loop can
		/// show it again. Close also enables the owner again, which Hide leaves undone under Mono.
		/// </summary>
		private void done()
		{
			base.Close();
		}

		/// <summary>
		/// save_user_board_selection only toggles the Save button's visibility; both flags start
		/// false.
		/// </summary>
		public GetBoardName(bool save_user_board_selection)
		{
			this.InitializeComponent();
			this.cancelled = false;
			this.save = false;
			if (save_user_board_selection)
			{
				this.saveBoardName.Show();
				return;
			}
			this.saveBoardName.Hide();
		}

		private void getUserBoardSelection_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			this.Text = "cancel";
			this.cancelled = true;
			// Clearing save keeps a Cancel that follows an earlier Save on the same dialog from
			// reporting a save.
			this.save = false;
			this.done();
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			this.done();
		}

		private void saveBoardName_Click(object sender, EventArgs e)
		{
			this.save = true;
			this.done();
		}
	}
}
