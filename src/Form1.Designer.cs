namespace GetAccessData
{
    public partial class Form1
    {
        private GetAccessData.DataSet2 dataSet21;
        private System.Windows.Forms.DataGrid dataGrid1;

        /// <summary>
        /// Places the artist data set and the grid that shows its table アーチストデータ.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataSet21 = new GetAccessData.DataSet2();
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
            this.SuspendLayout();
            //
            // dataGrid1
            //
            this.dataGrid1.DataMember = "アーチストデータ";
            this.dataGrid1.DataSource = this.dataSet21;
            this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.TabIndex = 0;
            //
            // Form1
            //
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Controls.Add(this.dataGrid1);
            this.Name = "Form1";
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.dataSet21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
