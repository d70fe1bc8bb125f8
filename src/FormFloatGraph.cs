/*
 * A Windows Forms window that shows a graph control beside a read-only text box with the graph's
 * description, separated by a draggable splitter. The mode passed to the constructor decides
 * whether the form keeps its OK and Cancel buttons (dialog) or its File > Close entry (window). On
 * load it reads settings from an InitFile path built from the assembly's RPath, and it writes them
 * back when closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Library
{
	public enum FormFloatGraphMode
	{
		ShowAsWindow,
		ShowAsDialog
	}

	public class FormFloatGraph : Form
	{
		private string IName;
		public InitFile Init;
		FormFloatGraphMode the_mode;

		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Panel PanelGraph;
		private System.Windows.Forms.Splitter SplitMain;
		private System.Windows.Forms.TextBox TextGraph;
		public CtrlFloatGraph GraphView;
		private System.Windows.Forms.MenuStrip MenuMain;
		private System.Windows.Forms.ToolStripMenuItem MainFile;
		private System.Windows.Forms.ToolStripMenuItem MainFilePrint;
		private System.Windows.Forms.ToolStripSeparator MainFileLine0;
		private System.Windows.Forms.ToolStripMenuItem MainFileClose;
		private System.Windows.Forms.Panel PanelPush;
		private System.Windows.Forms.Button PushCancel;
		private System.Windows.Forms.Button PushOK;

		public FormFloatGraph(XmlElement e)
		{
			InitializeComponent();
			LangManager.PushControl(e,this);
		}

		public FormFloatGraph(FormFloatGraphMode the_mode)
		{
			InitializeComponent();
			IName=new AssemblyInfo().RPath+"LibFormFloatGraph.Init";
			Init=new InitFile();
			this.the_mode=the_mode;
			// Window mode drops the OK/Cancel panel. Dialog mode hides the control box and removes
			// the separator and Close items, so OK and Cancel are left to close the form.
			switch(the_mode)
			{
				case FormFloatGraphMode.ShowAsWindow:
					this.Controls.Remove(PanelPush);
					break;
				case FormFloatGraphMode.ShowAsDialog:
					this.ControlBox=false;
					this.MainFile.DropDown.Items.Remove(this.MainFileLine0);
					this.MainFile.DropDown.Items.Remove(this.MainFileClose);
					break;
			}
		}

		public FormFloatGraphMode TheMode
		{
			get{return the_mode;}
		}
		
		private void FormFloatGraph_Load(object sender, System.EventArgs e)
		{
			// The file must be loaded before FormLoad and GetInt32 read from it. SplitPos gives
			// the width of the description box.
			Init.FileLoad(IName);
			Init.FormLoad(this);
			SplitMain.SplitPosition=Init.GetInt32("SplitPos");
			// The designer sets TheGraph to null, so a graph appears here only if the caller
			// assigned one before the form loaded.
			if(GraphView.TheGraph!=null)
			{
				TextGraph.Text=GraphView.TheGraph.Description;
				TextGraph.Select(0,0);
			}
		}

		private void FormFloatGraph_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// The splitter position is stored before FileSave so that it is written with the form
			// state.
			Init.TokenSet("SplitPos",SplitMain.SplitPosition);
			Init.FormSave(this);
			Init.FileSave(IName);
		}

		private void MainFilePrint_Click(object sender, System.EventArgs e)
		{
		
		}

		private void MainFileClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.PanelGraph = new System.Windows.Forms.Panel();
			this.GraphView = new Library.CtrlFloatGraph();
			this.SplitMain = new System.Windows.Forms.Splitter();
			this.TextGraph = new System.Windows.Forms.TextBox();
			this.MenuMain = new System.Windows.Forms.MenuStrip();
			this.MainFile = new System.Windows.Forms.ToolStripMenuItem();
			this.MainFilePrint = new System.Windows.Forms.ToolStripMenuItem();
			this.MainFileLine0 = new System.Windows.Forms.ToolStripSeparator();
			this.MainFileClose = new System.Windows.Forms.ToolStripMenuItem();
			this.PanelPush = new System.Windows.Forms.Panel();
			this.PushCancel = new System.Windows.Forms.Button();
			this.PushOK = new System.Windows.Forms.Button();
			this.PanelGraph.SuspendLayout();
			this.MenuMain.SuspendLayout();
			this.PanelPush.SuspendLayout();
			this.SuspendLayout();
			// 
			// PanelGraph
			// 
			this.PanelGraph.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.PanelGraph.Controls.Add(this.GraphView);
			this.PanelGraph.Controls.Add(this.SplitMain);
			this.PanelGraph.Controls.Add(this.TextGraph);
			this.PanelGraph.Location = new System.Drawing.Point(4, 28);
			this.PanelGraph.Name = "PanelGraph";
			this.PanelGraph.Size = new System.Drawing.Size(576, 348);
			this.PanelGraph.TabIndex = 1;
			// 
			// GraphView
			// 
			this.GraphView.CanRender = false;
			this.GraphView.ColorOfBackground = System.Drawing.Color.DarkGray;
			this.GraphView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GraphView.Location = new System.Drawing.Point(168, 0);
			this.GraphView.Name = "GraphView";
			this.GraphView.Size = new System.Drawing.Size(408, 348);
			this.GraphView.TabIndex = 2;
			this.GraphView.TabStop = false;
			this.GraphView.TheGraph = null;
			this.GraphView.XAlign = Library.GraphXAlign.Gap;
			this.GraphView.YAlign = Library.GraphYAlign.By10;
			// 
			// SplitMain
			// 
			this.SplitMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.SplitMain.Location = new System.Drawing.Point(160, 0);
			this.SplitMain.MinExtra = 400;
			this.SplitMain.MinSize = 160;
			this.SplitMain.Name = "SplitMain";
			this.SplitMain.Size = new System.Drawing.Size(8, 348);
			this.SplitMain.TabIndex = 1;
			this.SplitMain.TabStop = false;
			// 
			// TextGraph
			// 
			this.TextGraph.AcceptsReturn = true;
			this.TextGraph.Dock = System.Windows.Forms.DockStyle.Left;
			this.TextGraph.Location = new System.Drawing.Point(0, 0);
			this.TextGraph.Multiline = true;
			this.TextGraph.Name = "TextGraph";
			this.TextGraph.ReadOnly = true;
			this.TextGraph.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.TextGraph.Size = new System.Drawing.Size(160, 348);
			this.TextGraph.TabIndex = 0;
			// 
			// MenuMain
			// 
			this.MenuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainFile});
			this.MenuMain.Location = new System.Drawing.Point(0, 0);
			this.MenuMain.Name = "MenuMain";
			this.MenuMain.Size = new System.Drawing.Size(584, 24);
			this.MenuMain.TabIndex = 0;
			this.MenuMain.Text = "menuStrip1";
			// 
			// MainFile
			// 
			this.MainFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainFilePrint,
            this.MainFileLine0,
            this.MainFileClose});
			this.MainFile.Name = "MainFile";
			this.MainFile.Size = new System.Drawing.Size(37, 20);
			this.MainFile.Text = "File";
			// 
			// MainFilePrint
			// 
			this.MainFilePrint.Enabled = false;
			this.MainFilePrint.Name = "MainFilePrint";
			this.MainFilePrint.Size = new System.Drawing.Size(103, 22);
			this.MainFilePrint.Text = "Print";
			this.MainFilePrint.Click += new System.EventHandler(this.MainFilePrint_Click);
			// 
			// MainFileLine0
			// 
			this.MainFileLine0.Name = "MainFileLine0";
			this.MainFileLine0.Size = new System.Drawing.Size(100, 6);
			// 
			// MainFileClose
			// 
			this.MainFileClose.Name = "MainFileClose";
			this.MainFileClose.Size = new System.Drawing.Size(103, 22);
			this.MainFileClose.Text = "Close";
			this.MainFileClose.Click += new System.EventHandler(this.MainFileClose_Click);
			// 
			// PanelPush
			// 
			this.PanelPush.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.PanelPush.Controls.Add(this.PushCancel);
			this.PanelPush.Controls.Add(this.PushOK);
			this.PanelPush.Location = new System.Drawing.Point(216, 380);
			this.PanelPush.Name = "PanelPush";
			this.PanelPush.Size = new System.Drawing.Size(156, 24);
			this.PanelPush.TabIndex = 2;
			// 
			// PushCancel
			// 
			this.PushCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.PushCancel.Location = new System.Drawing.Point(80, 0);
			this.PushCancel.Name = "PushCancel";
			this.PushCancel.Size = new System.Drawing.Size(75, 23);
			this.PushCancel.TabIndex = 1;
			this.PushCancel.Text = "Cancel";
			this.PushCancel.UseVisualStyleBackColor = true;
			// 
			// PushOK
			// 
			this.PushOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.PushOK.Location = new System.Drawing.Point(0, 0);
			this.PushOK.Name = "PushOK";
			this.PushOK.Size = new System.Drawing.Size(75, 23);
			this.PushOK.TabIndex = 0;
			this.PushOK.Text = "OK";
			this.PushOK.UseVisualStyleBackColor = true;
			// 
			// FormFloatGraph
			// 
			this.AcceptButton = this.PushOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.PushCancel;
			this.ClientSize = new System.Drawing.Size(584, 406);
			this.Controls.Add(this.PanelPush);
			this.Controls.Add(this.PanelGraph);
			this.Controls.Add(this.MenuMain);
			this.MainMenuStrip = this.MenuMain;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(600, 400);
			this.Name = "FormFloatGraph";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Graph";
			this.Load += new System.EventHandler(this.FormFloatGraph_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormFloatGraph_FormClosing);
			this.PanelGraph.ResumeLayout(false);
			this.PanelGraph.PerformLayout();
			this.MenuMain.ResumeLayout(false);
			this.MenuMain.PerformLayout();
			this.PanelPush.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
