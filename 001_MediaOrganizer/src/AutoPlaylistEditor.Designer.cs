namespace Media_Organizer
{
	partial class AutoPlaylistEditor
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ComboBox comboBoxProperty;
		private System.Windows.Forms.ComboBox comboBoxCondition;
		private System.Windows.Forms.TextBox textBoxExpression;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.ListBox listBoxConditions;
		private System.Windows.Forms.Button buttonRemove;
		private System.Windows.Forms.Label labelSort;
		private System.Windows.Forms.ComboBox comboBoxSort;
		private System.Windows.Forms.CheckBox checkBoxDescending;
		private System.Windows.Forms.Label labelLength;
		private System.Windows.Forms.NumericUpDown numericUpDownLength;
		private System.Windows.Forms.ComboBox comboBoxLengthType;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.comboBoxProperty = new System.Windows.Forms.ComboBox();
			this.comboBoxCondition = new System.Windows.Forms.ComboBox();
			this.textBoxExpression = new System.Windows.Forms.TextBox();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.listBoxConditions = new System.Windows.Forms.ListBox();
			this.buttonRemove = new System.Windows.Forms.Button();
			this.labelSort = new System.Windows.Forms.Label();
			this.comboBoxSort = new System.Windows.Forms.ComboBox();
			this.checkBoxDescending = new System.Windows.Forms.CheckBox();
			this.labelLength = new System.Windows.Forms.Label();
			this.numericUpDownLength = new System.Windows.Forms.NumericUpDown();
			this.comboBoxLengthType = new System.Windows.Forms.ComboBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLength)).BeginInit();
			this.SuspendLayout();
			// 
			// comboBoxProperty
			// 
			this.comboBoxProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxProperty.Items.AddRange(new object[] {
            "Title",
            "Artist",
            "Album",
            "Genre",
            "Year"});
			this.comboBoxProperty.Location = new System.Drawing.Point(12, 12);
			this.comboBoxProperty.Size = new System.Drawing.Size(90, 21);
			this.comboBoxProperty.Name = "comboBoxProperty";
			// 
			// comboBoxCondition
			// 
			this.comboBoxCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCondition.Items.AddRange(new object[] {
            "=",
            "<>",
            "<",
            ">",
            "Like",
            "Related"});
			this.comboBoxCondition.Location = new System.Drawing.Point(108, 12);
			this.comboBoxCondition.Size = new System.Drawing.Size(70, 21);
			this.comboBoxCondition.Name = "comboBoxCondition";
			// 
			// textBoxExpression
			// 
			this.textBoxExpression.Location = new System.Drawing.Point(184, 12);
			this.textBoxExpression.Size = new System.Drawing.Size(160, 20);
			this.textBoxExpression.Name = "textBoxExpression";
			// 
			// buttonAdd
			// 
			this.buttonAdd.Location = new System.Drawing.Point(350, 10);
			this.buttonAdd.Size = new System.Drawing.Size(70, 23);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Text = "Add";
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// listBoxConditions
			// 
			this.listBoxConditions.Location = new System.Drawing.Point(12, 42);
			this.listBoxConditions.Size = new System.Drawing.Size(332, 108);
			this.listBoxConditions.Name = "listBoxConditions";
			// 
			// buttonRemove
			// 
			this.buttonRemove.Location = new System.Drawing.Point(350, 42);
			this.buttonRemove.Size = new System.Drawing.Size(70, 23);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Text = "Remove";
			this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
			// 
			// labelSort
			// 
			this.labelSort.AutoSize = true;
			this.labelSort.Location = new System.Drawing.Point(12, 163);
			this.labelSort.Name = "labelSort";
			this.labelSort.Text = "Sort by";
			// 
			// comboBoxSort
			// 
			this.comboBoxSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSort.Items.AddRange(new object[] {
            "(none)",
            "Random",
            "Title",
            "Artist",
            "Album",
            "Genre",
            "Year",
            "Duration"});
			this.comboBoxSort.Location = new System.Drawing.Point(70, 160);
			this.comboBoxSort.Size = new System.Drawing.Size(110, 21);
			this.comboBoxSort.Name = "comboBoxSort";
			// 
			// checkBoxDescending
			// 
			this.checkBoxDescending.AutoSize = true;
			this.checkBoxDescending.Location = new System.Drawing.Point(190, 162);
			this.checkBoxDescending.Name = "checkBoxDescending";
			this.checkBoxDescending.Text = "Descending";
			// 
			// labelLength
			// 
			this.labelLength.AutoSize = true;
			this.labelLength.Location = new System.Drawing.Point(12, 193);
			this.labelLength.Name = "labelLength";
			this.labelLength.Text = "Length";
			// 
			// numericUpDownLength
			// 
			this.numericUpDownLength.Location = new System.Drawing.Point(70, 190);
			this.numericUpDownLength.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownLength.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			this.numericUpDownLength.Name = "numericUpDownLength";
			// 
			// comboBoxLengthType
			// 
			this.comboBoxLengthType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLengthType.Items.AddRange(new object[] {
            "songs",
            "minutes",
            "MB"});
			this.comboBoxLengthType.Location = new System.Drawing.Point(156, 190);
			this.comboBoxLengthType.Size = new System.Drawing.Size(90, 21);
			this.comboBoxLengthType.Name = "comboBoxLengthType";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(264, 225);
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(345, 225);
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Text = "Cancel";
			// 
			// AutoPlaylistEditor
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(432, 260);
			this.Controls.Add(this.comboBoxProperty);
			this.Controls.Add(this.comboBoxCondition);
			this.Controls.Add(this.textBoxExpression);
			this.Controls.Add(this.buttonAdd);
			this.Controls.Add(this.listBoxConditions);
			this.Controls.Add(this.buttonRemove);
			this.Controls.Add(this.labelSort);
			this.Controls.Add(this.comboBoxSort);
			this.Controls.Add(this.checkBoxDescending);
			this.Controls.Add(this.labelLength);
			this.Controls.Add(this.numericUpDownLength);
			this.Controls.Add(this.comboBoxLengthType);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AutoPlaylistEditor";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLength)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
