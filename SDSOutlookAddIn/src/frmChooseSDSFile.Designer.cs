using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SDSOutlookAddIn
{
    public partial class frmChooseSDSFile
    {
        private IContainer components;
        private TreeView treeSDSFiles;
        private Button btnGetSDSFile;
        private Button btnCloseSDSChooser;
        private TabControl tabCtrlChooser;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TreeView treeSDSFilessFavorites;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            treeSDSFiles = new TreeView();
            btnGetSDSFile = new Button();
            btnCloseSDSChooser = new Button();
            tabCtrlChooser = new TabControl();
            tabPage1 = new TabPage();
            tabPage2 = new TabPage();
            treeSDSFilessFavorites = new TreeView();
            tabCtrlChooser.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            SuspendLayout();
            // 
            // treeSDSFiles
            // 
            treeSDSFiles.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            treeSDSFiles.BorderStyle = BorderStyle.None;
            treeSDSFiles.Location = new Point(-3, -1);
            treeSDSFiles.Name = "treeSDSFiles";
            treeSDSFiles.Size = new Size(374, 348);
            treeSDSFiles.TabIndex = 0;
            treeSDSFiles.BeforeCheck += treeSDSFiles_BeforeCheck;
            treeSDSFiles.BeforeExpand += treeSDSFiles_BeforeExpand;
            treeSDSFiles.BeforeSelect += treeSDSFiles_BeforeSelect;
            treeSDSFiles.DoubleClick += treeSDSFileChooser_dblClick;
            // 
            // btnGetSDSFile
            // 
            btnGetSDSFile.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnGetSDSFile.Location = new Point(13, 391);
            btnGetSDSFile.Name = "btnGetSDSFile";
            btnGetSDSFile.Size = new Size(103, 23);
            btnGetSDSFile.TabIndex = 1;
            btnGetSDSFile.Text = "Upload and Share";
            btnGetSDSFile.UseVisualStyleBackColor = true;
            btnGetSDSFile.Click += btnGetSDSFile_Click;
            // 
            // btnCloseSDSChooser
            // 
            btnCloseSDSChooser.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCloseSDSChooser.Location = new Point(312, 392);
            btnCloseSDSChooser.Name = "btnCloseSDSChooser";
            btnCloseSDSChooser.Size = new Size(75, 23);
            btnCloseSDSChooser.TabIndex = 2;
            btnCloseSDSChooser.Text = "Abbrechen";
            btnCloseSDSChooser.UseVisualStyleBackColor = true;
            btnCloseSDSChooser.Click += btnCloseSDSFileChooser_Click;
            // 
            // tabCtrlChooser
            // 
            tabCtrlChooser.Controls.Add(tabPage1);
            tabCtrlChooser.Controls.Add(tabPage2);
            tabCtrlChooser.Location = new Point(13, 13);
            tabCtrlChooser.Name = "tabCtrlChooser";
            tabCtrlChooser.SelectedIndex = 0;
            tabCtrlChooser.Size = new Size(379, 373);
            tabCtrlChooser.TabIndex = 3;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(treeSDSFiles);
            tabPage1.Location = new Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(371, 347);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "tabPage1";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(treeSDSFilessFavorites);
            tabPage2.Location = new Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(371, 347);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "tabPage2";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // treeSDSFilessFavorites
            // 
            treeSDSFilessFavorites.Location = new Point(-3, -1);
            treeSDSFilessFavorites.Name = "treeSDSFilessFavorites";
            treeSDSFilessFavorites.Size = new Size(374, 351);
            treeSDSFilessFavorites.TabIndex = 0;
            treeSDSFilessFavorites.BeforeCheck += treeSDSFilessFavorites_BeforeCheck;
            treeSDSFilessFavorites.BeforeExpand += treeSDSFilessFavorites_BeforeExpand;
            treeSDSFilessFavorites.BeforeSelect += treeSDSFilessFavorites_BeforeSelect;
            // 
            // frmChooseSDSFile
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = SystemColors.Control;
            ClientSize = new Size(404, 422);
            Controls.Add(tabCtrlChooser);
            Controls.Add(btnCloseSDSChooser);
            Controls.Add(btnGetSDSFile);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmChooseSDSFile";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Datei aus SDS wählen";
            FormClosing += frmChooseSDSFile_FormClosing;
            Load += frmChooseSDSFile_Load;
            Shown += frmChooseSDSFile_Shown;
            KeyDown += frmChooseSDSFile_KeyDown;
            tabCtrlChooser.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
