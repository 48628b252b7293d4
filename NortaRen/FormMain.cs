/*
 * A window that starts a ZMQ server when it loads and writes each server event as a new line in a
 * read-only text box that fills the window. On load it creates the logger first, because the
 * server is constructed with it. It then attaches the six event handlers before calling Start.
 * Every handler builds a message and passes it to showTips. If building or showing that message
 * throws, the handler logs the exception and shows an error line instead. On close it stops the
 * server and then writes a final debug line and closes the log.
 */
using SelveRia;
using System;
using System.Windows.Forms;

namespace NortaRen
{
	/// <summary>
	/// Form_Main 服务器界面
	/// </summary>
	public class FormMain : Form
	{
		#region 字段

		/// <summary>
		/// 日志对象
		/// </summary>
		RaltaFen.Logger log = null;

		/// <summary>
		/// ZMQ服务器
		/// </summary>
		ZmqServer zmqServer = null;

		/// <summary>
		/// 设计器组件
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 提示文本框
		/// </summary>
		private TextBox txTips;

		#endregion

		#region 构造函数

		public FormMain()
		{
			// Creates the text box and attaches the Load and FormClosed handlers, so the server
			// starts only when the form loads, not when it is constructed.
			InitializeComponent();
		}

		#endregion

		/// <summary>
		/// Form_Zmq_Server 加载
		/// </summary>
		private void FormMain_Load( object sender, EventArgs e )
		{
			try
			{
				//初始化log
				log = RaltaFen.Logger.GetInstance( RaltaFen.Logger.Level.DEBUG, "hw" );
				log.Debug( "FormZmqServer Open" );

				//初始化对象
                zmqServer = new ZmqServer(log, this, false, false);
				// Handlers are attached before Start, so events raised once the server starts
				// reach the form.
				zmqServer.OnAccepted += new ZmqCore.OnAcceptedDelegate( ZmqServer_OnAccepted );
				zmqServer.OnDisconnected += new ZmqCore.OnDisconnectedDelegate( ZmqServer_OnDisconnected );
				zmqServer.OnReceived += new ZmqCore.OnReceivedDelegate( ZmqServer_OnReceived );
				zmqServer.OnSended += new ZmqCore.OnSendedDelegate( ZmqServer_OnSended );
				zmqServer.OnUserOnline += new ZmqCore.OnUserOnlineDelegate( ZmqServer_OnUserOnline );
				zmqServer.OnUserOffline += new ZmqCore.OnUserOfflineDelegate( ZmqServer_OnUserOffline );
				zmqServer.Start();

				//启动成功
				Text = "FormZmqServer 已启动";
			}
			catch ( Exception ex )
			{
				// If startup throws partway, the fields keep whatever was already assigned;
				// FormMain_FormClosed only checks them for null before using them.
				MessageBox.Show( "启动出错：" + ex.Message, "错误" );
			}
		}

		/// <summary>
		/// Form_Main 关闭
		/// </summary>
		private void FormMain_FormClosed( object sender, FormClosedEventArgs e )
		{
			try
			{
				//断开zmq
				if ( zmqServer != null )
				{
					// The server is stopped before the log is closed, because the server was
					// constructed with this same logger.
					zmqServer.Stop();
				}

				//保存log
				if ( log != null )
				{
					log.Debug( "FormZmqServer Close" );
					log.Close();
				}
			}
			catch ( Exception ex )
			{
				MessageBox.Show( "关闭出错：" + ex.Message, "错误" );
			}
		}

		/// <summary>
		/// 文本框输出tips
		/// </summary>
		/// <param name="tips"></param>
		private void showTips( string tips )
		{
			//添加换行符
			if ( txTips.Text.Length > 0 )
			{
				// The separator is added only when text already exists, so the first entry has no
				// leading blank line: "A" then "B" gives "A\r\nB".
				txTips.Text += "\r\n";
			}
			// Each call reassigns the whole Text, so the box keeps every entry added since the
			// form opened.
			txTips.Text += tips;

			//光标至末尾
			txTips.Select( txTips.Text.Length, 0 );
		}

		/// <summary>
		/// 接受连接
		/// </summary>
		private void ZmqServer_OnAccepted( string data )
		{
			try
			{
				//文本框输出tips
                string showMsg = "接受连接：" + data;
                showTips(showMsg);
			}
			catch ( Exception ex )
			{
				//tips
				log.Error( "ZmqServer_OnAccepted Error: " + ex.Message, ex );
				// The error is logged before showTips is called again, so it is still recorded if
				// writing to the text box fails a second time.
				string showMsg = "接受连接出错：" + ex.Message;
                showTips(showMsg);
			}
		}

		/// <summary>
		/// 断开连接
		/// </summary>
		private void ZmqServer_OnDisconnected( string data )
		{
			try
			{
				//文本框输出tips
                string showMsg = "断开连接：" + data;
                showTips(showMsg);
			}
			catch ( Exception ex )
			{
				//tips
				log.Error( "ZmqServer_OnDisconnected Error: " + ex.Message, ex );
                string showMsg = "断开连接出错：" + ex.Message;
                showTips(showMsg);
			}
		}

		/// <summary>
		/// 收到消息
		/// </summary>
		private void ZmqServer_OnReceived( string data )
		{
			try
			{
				//文本框输出tips
				string showMsg = "收到消息：" + data;
				showTips( showMsg );
			}
			catch ( Exception ex )
			{
				//tips
				log.Error( "ZmqServer_OnReceived Error: " + ex.Message, ex );
				string showMsg = "接收消息出错：" + ex.Message;
                showTips(showMsg);
			}
		}

		/// <summary>
		/// 发送
		/// </summary>
		private void ZmqServer_OnSended( bool success, string data )
		{
			try
			{
				//文本框输出tips
				string showMsg = "发送" + (success ? "成功" : "失败") + "：" + data;
				// The success flag picks between the two status words, so the same data is shown
				// as either a successful or a failed send.
				showTips( showMsg );
			}
			catch ( Exception ex )
			{
				log.Error( "ZmqServer_OnSended Error: " + ex.Message, ex );
                string showMsg = "发送消息出错：" + ex.Message;
                showTips(showMsg);
			}
		}

		/// <summary>
		/// 用户上线
		/// </summary>
		private void ZmqServer_OnUserOnline( string user, string data )
		{
			try
			{
				showTips( "用户上线：user=" + user + ", data=" + data );
			}
			catch ( Exception ex )
			{
				log.Error( "ZmqServer_OnUserOnline Error: " + ex.Message, ex );
				showTips( "用户上线出错：" + ex.Message );
			}
		}

		/// <summary>
		/// 用户下线
		/// </summary>
		private void ZmqServer_OnUserOffline( string user, string data )
		{
			try
			{
				showTips( "用户下线：user=" + user + ",data=" + data );
			}
			catch ( Exception ex )
			{
				log.Error( "ZmqServer_OnUserOffline Error: " + ex.Message, ex );
				showTips( "用户下线出错：" + ex.Message );
			}
		}

		#region 设计器代码

		/// <summary>
		/// 释放资源
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer components are released only on an explicit dispose, not when disposing
			// is false.
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// 初始化界面
		/// </summary>
		private void InitializeComponent()
		{
			this.txTips = new TextBox();
			this.SuspendLayout();
			// 
			// txTips
			// 
			this.txTips.Dock = DockStyle.Fill;
			this.txTips.Location = new System.Drawing.Point( 0, 0 );
			this.txTips.Multiline = true;
			this.txTips.Name = "txTips";
			this.txTips.ReadOnly = true;
			this.txTips.ScrollBars = ScrollBars.Both;
			this.txTips.Size = new System.Drawing.Size( 1262, 663 );
			this.txTips.TabIndex = 0;
			// 
			// FormMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 8F, 15F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 1262, 663 );
			this.Controls.Add( this.txTips );
			this.Name = "FormMain";
			this.Text = "FormZmqServer";
			this.FormClosed += new FormClosedEventHandler( this.FormMain_FormClosed );
			this.Load += new EventHandler( this.FormMain_Load );
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion
	}
}
