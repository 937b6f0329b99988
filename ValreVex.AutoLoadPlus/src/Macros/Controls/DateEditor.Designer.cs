namespace ValreVex.AutoLoadPlus.Macros.Controls
{
    partial class DateEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtpValue = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // dtpValue
            // 
            this.dtpValue.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpValue.Location = new System.Drawing.Point( 0, 0 );
            this.dtpValue.Margin = new System.Windows.Forms.Padding( 0 );
            this.dtpValue.MaxDate = new System.DateTime( 2155, 12, 31, 0, 0, 0, 0 );
            this.dtpValue.MinDate = new System.DateTime( 1900, 1, 1, 0, 0, 0, 0 );
            this.dtpValue.Name = "dtpValue";
            this.dtpValue.Size = new System.Drawing.Size( 96, 20 );
            this.dtpValue.TabIndex = 0;
            // 
            // DateEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add( this.dtpValue );
            this.Name = "DateEditor";
            this.Size = new System.Drawing.Size( 96, 20 );
            this.ResumeLayout( false );
        }

        #endregion

        private System.Windows.Forms.DateTimePicker dtpValue;
    }
}
