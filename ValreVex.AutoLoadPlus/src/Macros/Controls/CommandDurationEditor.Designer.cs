namespace ValreVex.AutoLoadPlus.Macros.Controls
{
    partial class CommandDurationEditor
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
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.tseValue = new Infragistics.Win.UltraWinEditors.UltraTimeSpanEditor();
            this.txtDefault = new System.Windows.Forms.TextBox();
            ( (System.ComponentModel.ISupportInitialize)( this.tseValue ) ).BeginInit();
            this.SuspendLayout();
            // 
            // chkEnable
            // 
            this.chkEnable.AutoSize = true;
            this.chkEnable.Location = new System.Drawing.Point( 0, 3 );
            this.chkEnable.Margin = new System.Windows.Forms.Padding( 0 );
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size( 15, 14 );
            this.chkEnable.TabIndex = 0;
            this.chkEnable.UseVisualStyleBackColor = true;
            this.chkEnable.CheckedChanged += new System.EventHandler( this.chkEnable_CheckedChanged );
            // 
            // tseValue
            // 
            this.tseValue.Location = new System.Drawing.Point( 20, 0 );
            this.tseValue.Margin = new System.Windows.Forms.Padding( 0 );
            this.tseValue.Name = "tseValue";
            this.tseValue.Size = new System.Drawing.Size( 120, 21 );
            this.tseValue.SpinButtonVisible = false;
            this.tseValue.TabIndex = 2;
            this.tseValue.Visible = false;
            this.tseValue.ValidationError += new Infragistics.Win.UltraWinEditors.TimeSpanEditorValidationErrorHandler( this.tseValue_ValidationError );
            // 
            // txtDefault
            // 
            this.txtDefault.Location = new System.Drawing.Point( 20, 0 );
            this.txtDefault.Margin = new System.Windows.Forms.Padding( 0 );
            this.txtDefault.Name = "txtDefault";
            this.txtDefault.ReadOnly = true;
            this.txtDefault.Size = new System.Drawing.Size( 100, 20 );
            this.txtDefault.TabIndex = 3;
            this.txtDefault.Text = "(default)";
            // 
            // CommandDurationEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add( this.tseValue );
            this.Controls.Add( this.chkEnable );
            this.Controls.Add( this.txtDefault );
            this.Name = "CommandDurationEditor";
            this.Size = new System.Drawing.Size( 140, 21 );
            ( (System.ComponentModel.ISupportInitialize)( this.tseValue ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox chkEnable;
        private Infragistics.Win.UltraWinEditors.UltraTimeSpanEditor tseValue;
        private System.Windows.Forms.TextBox txtDefault;
    }
}
