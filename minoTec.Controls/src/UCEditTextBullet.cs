/*
 * An empty user control. The constructor runs InitializeComponent, which applies the stored
 * resources and font scaling, and Dispose releases the components container if one was created.
 */
using System.Windows.Forms;
using minoTec.Utility;

namespace minoTec.Controls
{
    public class UCEditTextBullet : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public UCEditTextBullet()
        {
            InitializeComponent();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEditTextBullet));
            this.SuspendLayout();
            // 
            // UCEditTextBullet
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCEditTextBullet";
            this.ResumeLayout(false);
        }
    }
}
