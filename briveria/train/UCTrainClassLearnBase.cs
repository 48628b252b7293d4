using System.Windows.Forms;

using PrileTro;

namespace briveria.train
{
	/// <summary>
	/// 无平台学习类型模块界面
	/// </summary>
	public class UCTrainClassLearnBase : UCBase
	{
		/// <summary>
		/// 无平台学习类型模块界面
		/// </summary>
		protected UCTrainClassLearnBase ucTrainClassLearn;
		
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// 无平台学习类型模块界面
		/// </summary>
		public UCTrainClassLearnBase()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Empty hooks, so callers can hold any learn module through this base type. A subclass
		/// that does not override them ignores share actions.
		/// </summary>
		public virtual void SendShareLearnAction(string action, string args)
		{
		}

		public virtual void ShareLearnAction(string actionArgs)
		{
		}

		public virtual void ShareLearnActionEnd()
		{
		}
		
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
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
