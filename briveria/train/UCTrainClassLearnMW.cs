/*
 * Hosts a WPF learning view inside a WinForms control and passes module lifecycle calls, ZMQ
 * messages and shared-learning actions through to it. InitializeComponent creates the ElementHost
 * with the WPF view as its child, so the view already exists when InitModule hands it bound
 * variables, paths and this control as a back reference.
 */
using PrileTro;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace briveria.train
{
	/// <summary>
	/// 无平台微微学习类型模块界面
	/// </summary>
	public class UCTrainClassLearnMW : UCTrainClassLearnBase
	{
		private System.ComponentModel.IContainer components;
		
		private System.Windows.Forms.Integration.ElementHost elementHost;

		private WpfTrainClassLearn wpfTrainClassLearn;
		
		/// <summary>
		/// 无平台微微学习类型模块界面
		/// </summary>
		public UCTrainClassLearnMW()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Sets the paths and the back reference on the view before calling its InitModule, so the
		/// view's own init can read them. Any exception is shown in a message box instead of
		/// propagating.
		/// </summary>
		public override void InitModule()
		{
			try {
				AppUtils.BindVars(this, wpfTrainClassLearn);
				wpfTrainClassLearn.appStartupPath = Application.StartupPath;
				wpfTrainClassLearn.appExeFile = Application.ExecutablePath;
				wpfTrainClassLearn.ucTrainClassLearn = this;
				
				wpfTrainClassLearn.InitModule();
			} catch(Exception ex) {
				MessageBox.Show(ex.Message, "提醒");
			}
		}
		
		public override void DisposeModule()
		{
			// Exceptions from the view's teardown are swallowed, so DisposeModule does not throw
			// from here.
			try {
				wpfTrainClassLearn.DisposeModule();
			} catch {}
		}
		
		public override void ZmqReceivedMsg(string user, string data, SelveRia.ZmqMsg zmqMsg)
		{
			wpfTrainClassLearn.ZmqReceivedMsg(user, data, zmqMsg);
		}
		
		/// <summary>
		/// Broadcasts only when a ZMQ helper exists, this instance is master and learning sharing
		/// is on. The payload is action and args joined by '#': action "next" with args "2" sends
		/// "next#2".
		/// </summary>
		public override void SendShareLearnAction(string action, string args)
		{
			if(zmqHelper != null && AppEnv.IsMaster() && AppEnv.LEARN_SHARING) {
				zmqHelper.SendToUsers(action+"#"+args);
			}
		}

		public override void ShareLearnAction(string actionArgs)
		{
			wpfTrainClassLearn.ShareLearnAction(actionArgs);
		}

		public override void ShareLearnActionEnd()
		{
			wpfTrainClassLearn.ShareLearnActionEnd();
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.elementHost = new System.Windows.Forms.Integration.ElementHost();
			this.wpfTrainClassLearn = new WpfTrainClassLearn();
			this.SuspendLayout();
			// 
			// elementHost
			// 
			this.elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
			this.elementHost.Location = new System.Drawing.Point(0, 0);
			this.elementHost.Name = "elementHost";
			this.elementHost.Size = new System.Drawing.Size(1118, 701);
			this.elementHost.TabIndex = 0;
			this.elementHost.Text = "elementHost";
			this.elementHost.Child = this.wpfTrainClassLearn;
			// 
			// UCTrainClassLearnMW
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.elementHost);
			this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.Name = "UCTrainClassLearnMW";
			this.Size = new System.Drawing.Size(1118, 701);
			this.ResumeLayout(false);
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null){
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
