namespace ValreVex.AutoLoadPlus.Macros
{
    partial class MacroCodeViewer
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
            this.lstCode = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lstCode
            // 
            this.lstCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstCode.Font = new System.Drawing.Font( "Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0 );
            this.lstCode.FormattingEnabled = true;
            this.lstCode.IntegralHeight = false;
            this.lstCode.ItemHeight = 15;
            this.lstCode.Location = new System.Drawing.Point( 0, 0 );
            this.lstCode.Name = "lstCode";
            this.lstCode.Size = new System.Drawing.Size( 150, 150 );
            this.lstCode.TabIndex = 0;
            this.lstCode.SelectedIndexChanged += new System.EventHandler( this.lstCode_SelectedIndexChanged );
            this.lstCode.MouseDown += new System.Windows.Forms.MouseEventHandler( this.lstCode_MouseDown );
            // 
            // MacroCodeViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.lstCode );
            this.Name = "MacroCodeViewer";
            this.ResumeLayout( false );

        }

        #endregion

        private System.Windows.Forms.ListBox lstCode;
    }
}
