/*
 * A fixed-size, centred dialog that, once loaded, gets an upgrade form from the form factory and
 * hosts it inside its single panel.
 */
using QRCode_Reader.Factory;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QRCode_Reader.FormUI
{
    public class UpgradeDialogForm : CCWin.CCSkinMain
    {
        private IContainer components;
        private Panel mSubPanel;

        public UpgradeDialogForm()
        {
            InitializeComponent();
        }

    
        /// <summary>
        /// Wired to Load in InitializeComponent, so the hosted form is created only when the dialog
        /// is first shown.
        /// </summary>
        private void UpgradeDialogForm_Load(object sender, EventArgs e)
        {
            ShowUpgradeForm();
        }

        private void ShowUpgradeForm()
        {
            UpgradeForm form = (UpgradeForm)FormFactory.CreateForm(FormType.UpgradeForm, null);        
            // Clearing first leaves the new form as the panel's only child.
            this.mSubPanel.Controls.Clear();
            this.mSubPanel.Controls.Add(form);
            form.Show();
            form.CloseThread();
        }

        protected override void Dispose(bool disposing)
        {
            // Only a disposing call releases the designer container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UpgradeDialogForm));
            this.mSubPanel = new Panel();
            this.SuspendLayout();
            // 
            // mSubPanel
            // 
            this.mSubPanel.Anchor = AnchorStyles.None;
            this.mSubPanel.Location = new Point(7, 32);
            this.mSubPanel.Name = "mSubPanel";
            this.mSubPanel.Size = new Size(946, 591);
            this.mSubPanel.TabIndex = 22;
            // 
            // UpgradeDialogForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(246, 246, 246);
            this.ClientSize = new Size(957, 625);
            this.CloseBoxSize = new Size(34, 26);
            this.CloseDownBack = (Image)resources.GetObject("$this.CloseDownBack");
            this.CloseMouseBack = (Image)resources.GetObject("$this.CloseMouseBack");
            this.CloseNormlBack = (Image)resources.GetObject("$this.CloseNormlBack");
            this.Controls.Add(this.mSubPanel);
            this.EffectBack = Color.FromArgb(246, 246, 246);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MiniDownBack = (Image)resources.GetObject("$this.MiniDownBack");
            this.MiniMouseBack = (Image)resources.GetObject("$this.MiniMouseBack");
            this.MiniNormlBack = (Image)resources.GetObject("$this.MiniNormlBack");
            this.MiniSize = new Size(34, 26);
            this.Name = "UpgradeDialogForm";
            this.ShowDrawIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "UpgradeDialogForm";
            this.TitleColor = Color.FromArgb(246, 246, 246);
            this.Load += new EventHandler(this.UpgradeDialogForm_Load);
            this.ResumeLayout(false);
        }
    }
}
