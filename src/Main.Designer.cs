namespace LF_DEMO
{
    partial class Main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._tabMain = new System.Windows.Forms.TabControl();
            this._tabPageInfo = new System.Windows.Forms.TabPage();
            this._buttonInfoReset = new System.Windows.Forms.Button();
            this._buttonInfoInfo = new System.Windows.Forms.Button();
            this._textBoxInfoVersion = new System.Windows.Forms.TextBox();
            this._textBoxInfoSerialNr = new System.Windows.Forms.TextBox();
            this._labelInfoVersion = new System.Windows.Forms.Label();
            this._labelInfoSerialNr = new System.Windows.Forms.Label();
            this._tabPageScan = new System.Windows.Forms.TabPage();
            this._listScanCard = new System.Windows.Forms.ListView();
            this.columnHeaderCardType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCardID = new System.Windows.Forms.ColumnHeader();
            this._buttonScanCardID = new System.Windows.Forms.Button();
            this._tabPageContScan = new System.Windows.Forms.TabPage();
            this._listScanContCard = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this._buttonScanContStop = new System.Windows.Forms.Button();
            this._buttonScanContCardID = new System.Windows.Forms.Button();
            this._tabPageRW = new System.Windows.Forms.TabPage();
            this._buttonRWWrite = new System.Windows.Forms.Button();
            this._buttonRWRead = new System.Windows.Forms.Button();
            this._textBoxRWData = new System.Windows.Forms.TextBox();
            this._textBoxRWLogin = new System.Windows.Forms.TextBox();
            this._textBoxRWNrBytes = new System.Windows.Forms.TextBox();
            this._textBoxRWOffset = new System.Windows.Forms.TextBox();
            this._labelRWData = new System.Windows.Forms.Label();
            this._labelRWLogin = new System.Windows.Forms.Label();
            this._labelRWNrBytes = new System.Windows.Forms.Label();
            this._labelRWOffset = new System.Windows.Forms.Label();
            this._tabPageProtocol = new System.Windows.Forms.TabPage();
            this._textBoxInfo = new System.Windows.Forms.TextBox();
            this._buttonSend = new System.Windows.Forms.Button();
            this._textBoxData = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this._textBoxCommand = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this._timerReadCont = new System.Windows.Forms.Timer();
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._tabMain.SuspendLayout();
            this._tabPageInfo.SuspendLayout();
            this._tabPageScan.SuspendLayout();
            this._tabPageContScan.SuspendLayout();
            this._tabPageRW.SuspendLayout();
            this._tabPageProtocol.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tabMain
            // 
            this._tabMain.Controls.Add(this._tabPageInfo);
            this._tabMain.Controls.Add(this._tabPageScan);
            this._tabMain.Controls.Add(this._tabPageContScan);
            this._tabMain.Controls.Add(this._tabPageRW);
            this._tabMain.Controls.Add(this._tabPageProtocol);
            this._tabMain.Location = new System.Drawing.Point(3, 28);
            this._tabMain.Name = "_tabMain";
            this._tabMain.SelectedIndex = 0;
            this._tabMain.Size = new System.Drawing.Size(235, 223);
            this._tabMain.TabIndex = 0;
            // 
            // _tabPageInfo
            // 
            this._tabPageInfo.Controls.Add(this._buttonInfoReset);
            this._tabPageInfo.Controls.Add(this._buttonInfoInfo);
            this._tabPageInfo.Controls.Add(this._textBoxInfoVersion);
            this._tabPageInfo.Controls.Add(this._textBoxInfoSerialNr);
            this._tabPageInfo.Controls.Add(this._labelInfoVersion);
            this._tabPageInfo.Controls.Add(this._labelInfoSerialNr);
            this._tabPageInfo.Location = new System.Drawing.Point(4, 25);
            this._tabPageInfo.Name = "_tabPageInfo";
            this._tabPageInfo.Size = new System.Drawing.Size(227, 194);
            this._tabPageInfo.Text = "Info";
            // 
            // _buttonInfoReset
            // 
            this._buttonInfoReset.Location = new System.Drawing.Point(154, 135);
            this._buttonInfoReset.Name = "_buttonInfoReset";
            this._buttonInfoReset.Size = new System.Drawing.Size(68, 33);
            this._buttonInfoReset.TabIndex = 5;
            this._buttonInfoReset.Text = "Reset";
            this._buttonInfoReset.Click += new System.EventHandler(this._buttonInfoReset_Click);
            // 
            // _buttonInfoInfo
            // 
            this._buttonInfoInfo.Location = new System.Drawing.Point(154, 3);
            this._buttonInfoInfo.Name = "_buttonInfoInfo";
            this._buttonInfoInfo.Size = new System.Drawing.Size(68, 51);
            this._buttonInfoInfo.TabIndex = 4;
            this._buttonInfoInfo.Text = "Info";
            this._buttonInfoInfo.Click += new System.EventHandler(this._buttonInfoInfo_Click);
            // 
            // _textBoxInfoVersion
            // 
            this._textBoxInfoVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._textBoxInfoVersion.Enabled = false;
            this._textBoxInfoVersion.Location = new System.Drawing.Point(92, 92);
            this._textBoxInfoVersion.Name = "_textBoxInfoVersion";
            this._textBoxInfoVersion.Size = new System.Drawing.Size(130, 23);
            this._textBoxInfoVersion.TabIndex = 3;
            // 
            // _textBoxInfoSerialNr
            // 
            this._textBoxInfoSerialNr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._textBoxInfoSerialNr.Enabled = false;
            this._textBoxInfoSerialNr.Location = new System.Drawing.Point(92, 60);
            this._textBoxInfoSerialNr.Name = "_textBoxInfoSerialNr";
            this._textBoxInfoSerialNr.Size = new System.Drawing.Size(130, 23);
            this._textBoxInfoSerialNr.TabIndex = 2;
            // 
            // _labelInfoVersion
            // 
            this._labelInfoVersion.Location = new System.Drawing.Point(3, 92);
            this._labelInfoVersion.Name = "_labelInfoVersion";
            this._labelInfoVersion.Size = new System.Drawing.Size(67, 20);
            this._labelInfoVersion.Text = "Version:";
            // 
            // _labelInfoSerialNr
            // 
            this._labelInfoSerialNr.Location = new System.Drawing.Point(3, 63);
            this._labelInfoSerialNr.Name = "_labelInfoSerialNr";
            this._labelInfoSerialNr.Size = new System.Drawing.Size(100, 20);
            this._labelInfoSerialNr.Text = "Serian Nr.:";
            // 
            // _tabPageScan
            // 
            this._tabPageScan.Controls.Add(this._listScanCard);
            this._tabPageScan.Controls.Add(this._buttonScanCardID);
            this._tabPageScan.Location = new System.Drawing.Point(4, 25);
            this._tabPageScan.Name = "_tabPageScan";
            this._tabPageScan.Size = new System.Drawing.Size(227, 194);
            this._tabPageScan.Text = "Scan";
            // 
            // _listScanCard
            // 
            this._listScanCard.Columns.Add(this.columnHeaderCardType);
            this._listScanCard.Columns.Add(this.columnHeaderCardID);
            this._listScanCard.Location = new System.Drawing.Point(3, 45);
            this._listScanCard.Name = "_listScanCard";
            this._listScanCard.Size = new System.Drawing.Size(221, 149);
            this._listScanCard.TabIndex = 2;
            this._listScanCard.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderCardType
            // 
            this.columnHeaderCardType.Text = "Card type";
            this.columnHeaderCardType.Width = 100;
            // 
            // columnHeaderCardID
            // 
            this.columnHeaderCardID.Text = "Card ID";
            this.columnHeaderCardID.Width = 95;
            // 
            // _buttonScanCardID
            // 
            this._buttonScanCardID.BackColor = System.Drawing.Color.Gainsboro;
            this._buttonScanCardID.Location = new System.Drawing.Point(3, 3);
            this._buttonScanCardID.Name = "_buttonScanCardID";
            this._buttonScanCardID.Size = new System.Drawing.Size(221, 36);
            this._buttonScanCardID.TabIndex = 1;
            this._buttonScanCardID.Text = "Scan";
            this._buttonScanCardID.Click += new System.EventHandler(this._buttonScanCardID_Click);
            // 
            // _tabPageContScan
            // 
            this._tabPageContScan.Controls.Add(this._listScanContCard);
            this._tabPageContScan.Controls.Add(this._buttonScanContStop);
            this._tabPageContScan.Controls.Add(this._buttonScanContCardID);
            this._tabPageContScan.Location = new System.Drawing.Point(4, 25);
            this._tabPageContScan.Name = "_tabPageContScan";
            this._tabPageContScan.Size = new System.Drawing.Size(227, 194);
            this._tabPageContScan.Text = "Cont. Scan";
            // 
            // _listScanContCard
            // 
            this._listScanContCard.Columns.Add(this.columnHeader1);
            this._listScanContCard.Columns.Add(this.columnHeader2);
            this._listScanContCard.Columns.Add(this.columnHeader3);
            this._listScanContCard.Location = new System.Drawing.Point(3, 41);
            this._listScanContCard.Name = "_listScanContCard";
            this._listScanContCard.Size = new System.Drawing.Size(221, 149);
            this._listScanContCard.TabIndex = 3;
            this._listScanContCard.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Card type";
            this.columnHeader1.Width = 72;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Card ID";
            this.columnHeader2.Width = 87;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "#";
            this.columnHeader3.Width = 40;
            // 
            // _buttonScanContStop
            // 
            this._buttonScanContStop.BackColor = System.Drawing.Color.OrangeRed;
            this._buttonScanContStop.Enabled = false;
            this._buttonScanContStop.Location = new System.Drawing.Point(125, 3);
            this._buttonScanContStop.Name = "_buttonScanContStop";
            this._buttonScanContStop.Size = new System.Drawing.Size(99, 32);
            this._buttonScanContStop.TabIndex = 2;
            this._buttonScanContStop.Text = "Stop";
            this._buttonScanContStop.Click += new System.EventHandler(this._buttonScanContStop_Click);
            // 
            // _buttonScanContCardID
            // 
            this._buttonScanContCardID.BackColor = System.Drawing.Color.LightGreen;
            this._buttonScanContCardID.Location = new System.Drawing.Point(3, 3);
            this._buttonScanContCardID.Name = "_buttonScanContCardID";
            this._buttonScanContCardID.Size = new System.Drawing.Size(97, 31);
            this._buttonScanContCardID.TabIndex = 1;
            this._buttonScanContCardID.Text = "Scan";
            this._buttonScanContCardID.Click += new System.EventHandler(this._buttonScanContCardID_Click);
            // 
            // _tabPageRW
            // 
            this._tabPageRW.Controls.Add(this._buttonRWWrite);
            this._tabPageRW.Controls.Add(this._buttonRWRead);
            this._tabPageRW.Controls.Add(this._textBoxRWData);
            this._tabPageRW.Controls.Add(this._textBoxRWLogin);
            this._tabPageRW.Controls.Add(this._textBoxRWNrBytes);
            this._tabPageRW.Controls.Add(this._textBoxRWOffset);
            this._tabPageRW.Controls.Add(this._labelRWData);
            this._tabPageRW.Controls.Add(this._labelRWLogin);
            this._tabPageRW.Controls.Add(this._labelRWNrBytes);
            this._tabPageRW.Controls.Add(this._labelRWOffset);
            this._tabPageRW.Location = new System.Drawing.Point(4, 25);
            this._tabPageRW.Name = "_tabPageRW";
            this._tabPageRW.Size = new System.Drawing.Size(227, 194);
            this._tabPageRW.Text = "Read/Write";
            // 
            // _buttonRWWrite
            // 
            this._buttonRWWrite.Location = new System.Drawing.Point(156, 36);
            this._buttonRWWrite.Name = "_buttonRWWrite";
            this._buttonRWWrite.Size = new System.Drawing.Size(68, 23);
            this._buttonRWWrite.TabIndex = 9;
            this._buttonRWWrite.Text = "Write";
            this._buttonRWWrite.Click += new System.EventHandler(this._buttonRWWrite_Click);
            // 
            // _buttonRWRead
            // 
            this._buttonRWRead.Location = new System.Drawing.Point(156, 7);
            this._buttonRWRead.Name = "_buttonRWRead";
            this._buttonRWRead.Size = new System.Drawing.Size(68, 23);
            this._buttonRWRead.TabIndex = 8;
            this._buttonRWRead.Text = "Read";
            this._buttonRWRead.Click += new System.EventHandler(this._buttonRWRead_Click);
            // 
            // _textBoxRWData
            // 
            this._textBoxRWData.Location = new System.Drawing.Point(78, 94);
            this._textBoxRWData.Multiline = true;
            this._textBoxRWData.Name = "_textBoxRWData";
            this._textBoxRWData.Size = new System.Drawing.Size(146, 97);
            this._textBoxRWData.TabIndex = 7;
            // 
            // _textBoxRWLogin
            // 
            this._textBoxRWLogin.Location = new System.Drawing.Point(78, 65);
            this._textBoxRWLogin.Name = "_textBoxRWLogin";
            this._textBoxRWLogin.Size = new System.Drawing.Size(146, 23);
            this._textBoxRWLogin.TabIndex = 6;
            this._textBoxRWLogin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._textBoxRWLogin_KeyPress);
            // 
            // _textBoxRWNrBytes
            // 
            this._textBoxRWNrBytes.Location = new System.Drawing.Point(78, 36);
            this._textBoxRWNrBytes.Name = "_textBoxRWNrBytes";
            this._textBoxRWNrBytes.Size = new System.Drawing.Size(72, 23);
            this._textBoxRWNrBytes.TabIndex = 5;
            this._textBoxRWNrBytes.Text = "2";
            this._textBoxRWNrBytes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._textBoxRWNrBytes_KeyPress);
            // 
            // _textBoxRWOffset
            // 
            this._textBoxRWOffset.Location = new System.Drawing.Point(78, 7);
            this._textBoxRWOffset.Name = "_textBoxRWOffset";
            this._textBoxRWOffset.Size = new System.Drawing.Size(72, 23);
            this._textBoxRWOffset.TabIndex = 4;
            this._textBoxRWOffset.Text = "0";
            this._textBoxRWOffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._textBoxRWOffset_KeyPress);
            // 
            // _labelRWData
            // 
            this._labelRWData.Location = new System.Drawing.Point(3, 91);
            this._labelRWData.Name = "_labelRWData";
            this._labelRWData.Size = new System.Drawing.Size(54, 54);
            this._labelRWData.Text = "Data (hex):";
            // 
            // _labelRWLogin
            // 
            this._labelRWLogin.Location = new System.Drawing.Point(3, 65);
            this._labelRWLogin.Name = "_labelRWLogin";
            this._labelRWLogin.Size = new System.Drawing.Size(54, 20);
            this._labelRWLogin.Text = "Login:";
            // 
            // _labelRWNrBytes
            // 
            this._labelRWNrBytes.Location = new System.Drawing.Point(3, 36);
            this._labelRWNrBytes.Name = "_labelRWNrBytes";
            this._labelRWNrBytes.Size = new System.Drawing.Size(64, 20);
            this._labelRWNrBytes.Text = "Nr bytes:";
            // 
            // _labelRWOffset
            // 
            this._labelRWOffset.Location = new System.Drawing.Point(3, 7);
            this._labelRWOffset.Name = "_labelRWOffset";
            this._labelRWOffset.Size = new System.Drawing.Size(54, 20);
            this._labelRWOffset.Text = "Offset:";
            // 
            // _tabPageProtocol
            // 
            this._tabPageProtocol.Controls.Add(this._textBoxInfo);
            this._tabPageProtocol.Controls.Add(this._buttonSend);
            this._tabPageProtocol.Controls.Add(this._textBoxData);
            this._tabPageProtocol.Controls.Add(this.label6);
            this._tabPageProtocol.Controls.Add(this._textBoxCommand);
            this._tabPageProtocol.Controls.Add(this.label5);
            this._tabPageProtocol.Location = new System.Drawing.Point(4, 25);
            this._tabPageProtocol.Name = "_tabPageProtocol";
            this._tabPageProtocol.Size = new System.Drawing.Size(227, 194);
            this._tabPageProtocol.Text = "Protocol";
            // 
            // _textBoxInfo
            // 
            this._textBoxInfo.Location = new System.Drawing.Point(3, 113);
            this._textBoxInfo.Multiline = true;
            this._textBoxInfo.Name = "_textBoxInfo";
            this._textBoxInfo.Size = new System.Drawing.Size(221, 78);
            this._textBoxInfo.TabIndex = 11;
            // 
            // _buttonSend
            // 
            this._buttonSend.Location = new System.Drawing.Point(82, 71);
            this._buttonSend.Name = "_buttonSend";
            this._buttonSend.Size = new System.Drawing.Size(89, 36);
            this._buttonSend.TabIndex = 10;
            this._buttonSend.Text = "Send";
            this._buttonSend.Click += new System.EventHandler(this._buttonSend_Click);
            // 
            // _textBoxData
            // 
            this._textBoxData.Location = new System.Drawing.Point(82, 42);
            this._textBoxData.Multiline = true;
            this._textBoxData.Name = "_textBoxData";
            this._textBoxData.Size = new System.Drawing.Size(142, 23);
            this._textBoxData.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(3, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 20);
            this.label6.Text = "Data:";
            // 
            // _textBoxCommand
            // 
            this._textBoxCommand.Location = new System.Drawing.Point(82, 13);
            this._textBoxCommand.Name = "_textBoxCommand";
            this._textBoxCommand.Size = new System.Drawing.Size(89, 23);
            this._textBoxCommand.TabIndex = 5;
            this._textBoxCommand.Text = "v";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(3, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 20);
            this.label5.Text = "Command:";
            // 
            // _timerReadCont
            // 
            this._timerReadCont.Interval = 1;
            this._timerReadCont.Tick += new System.EventHandler(this._timerReadCont_Tick);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 20);
            this.label1.Text = "Nr bytes:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 20);
            this.label2.Text = "Offset:";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(156, 36);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(68, 23);
            this.button1.TabIndex = 9;
            this.button1.Text = "Write";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(156, 7);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(68, 23);
            this.button2.TabIndex = 8;
            this.button2.Text = "Read";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(78, 94);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(146, 23);
            this.textBox1.TabIndex = 7;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(78, 65);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(146, 23);
            this.textBox2.TabIndex = 6;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(78, 36);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(72, 23);
            this.textBox3.TabIndex = 5;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(78, 7);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(72, 23);
            this.textBox4.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 20);
            this.label3.Text = "Data:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(3, 65);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 20);
            this.label4.Text = "Login:";
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(241, 282);
            this.Controls.Add(this._tabMain);
            this.Menu = this.mainMenu;
            this.MinimizeBox = false;
            this.Name = "Main";
            this.Text = "LF Demo";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Main_Closing);
            this._tabMain.ResumeLayout(false);
            this._tabPageInfo.ResumeLayout(false);
            this._tabPageScan.ResumeLayout(false);
            this._tabPageContScan.ResumeLayout(false);
            this._tabPageRW.ResumeLayout(false);
            this._tabPageProtocol.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl _tabMain;
        private System.Windows.Forms.TabPage _tabPageInfo;
        private System.Windows.Forms.TabPage _tabPageScan;
        private System.Windows.Forms.TabPage _tabPageContScan;
        private System.Windows.Forms.TabPage _tabPageRW;
        private System.Windows.Forms.TextBox _textBoxInfoSerialNr;
        private System.Windows.Forms.Label _labelInfoVersion;
        private System.Windows.Forms.Label _labelInfoSerialNr;
        private System.Windows.Forms.TextBox _textBoxInfoVersion;
        private System.Windows.Forms.Button _buttonInfoReset;
        private System.Windows.Forms.Button _buttonInfoInfo;
        private System.Windows.Forms.Button _buttonScanCardID;
        private System.Windows.Forms.Button _buttonScanContCardID;
        private System.Windows.Forms.Button _buttonScanContStop;
        private System.Windows.Forms.ListView _listScanCard;
        private System.Windows.Forms.ColumnHeader columnHeaderCardType;
        private System.Windows.Forms.ColumnHeader columnHeaderCardID;
        private System.Windows.Forms.ListView _listScanContCard;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label _labelRWNrBytes;
        private System.Windows.Forms.Label _labelRWOffset;
        private System.Windows.Forms.Label _labelRWLogin;
        private System.Windows.Forms.Label _labelRWData;
        private System.Windows.Forms.TextBox _textBoxRWNrBytes;
        private System.Windows.Forms.TextBox _textBoxRWOffset;
        private System.Windows.Forms.TextBox _textBoxRWLogin;
        private System.Windows.Forms.Button _buttonRWWrite;
        private System.Windows.Forms.Button _buttonRWRead;
        private System.Windows.Forms.TextBox _textBoxRWData;
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.TabPage _tabPageProtocol;
        private System.Windows.Forms.TextBox _textBoxInfo;
        private System.Windows.Forms.Button _buttonSend;
        private System.Windows.Forms.TextBox _textBoxData;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox _textBoxCommand;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Timer _timerReadCont;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
    }
}
