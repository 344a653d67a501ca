namespace minoTec.Utility
{
	partial class CustomSlider
	{
		/// <summary>Required designer variable.</summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>Clean up any resources being used.</summary>
		/// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>Required method for Designer support.</summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CustomSlider
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.DoubleBuffered = true;
			this.Name = "CustomSlider";
			this.Size = new System.Drawing.Size( 129, 33 );
			this.Load += new System.EventHandler( this.CustomSlider_Load );
			this.Paint += new System.Windows.Forms.PaintEventHandler( this.CustomSlider_Paint );
			this.MouseLeave += new System.EventHandler( this.CustomSlider_MouseLeave );
			this.Resize += new System.EventHandler( this.CustomSlider_Resize );
			this.ResumeLayout( false );
		}

		#endregion
	}
}
