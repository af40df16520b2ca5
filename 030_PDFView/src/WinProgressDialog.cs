/*
 * Lays out a fixed-size dialog with a message label and two buttons. The finish button starts
 * hidden. Callers use the public fields to change texts and visibility and to attach handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PDF.View {
	public class WinProgressDialog : Form {

		public Label Message = new Label();
		public Button FinishBtn = new Button();
		public Button CancelBtn = new Button();

		/// <summary>
		/// This constructor adds no controls, so the fields exist but are not shown.
		/// </summary>
		public WinProgressDialog () {
		}

		public WinProgressDialog (String title, String body, String button1, String button2) {
			ClientSize=new Size(490, 150);
			Text=title;
			FinishBtn.Location=new Point(411, 112);
			FinishBtn.Size=new Size(75, 23);
			FinishBtn.Text=button1;
			FinishBtn.BackColor=DefaultBackColor;
			FinishBtn.Visible=false;
			CancelBtn.Location=new Point(311, 112);
			CancelBtn.Size=new Size(75, 23);
			CancelBtn.Text=button2;
			CancelBtn.BackColor=DefaultBackColor;
			Message.Location=new Point(10, 10);
			Message.Text=body;
			Message.Font=DefaultFont;
			Message.AutoSize=true;
			// The label wraps inside the client area, 10 pixels from each edge.
			Message.MaximumSize=new Size(ClientSize.Width-20, ClientSize.Height-20);
			BackColor=DefaultBackColor;
			ShowIcon=false;
			Controls.Add(FinishBtn);
			Controls.Add(CancelBtn);
			Controls.Add(Message);
		}
	}
}
