/*
 * Provides a test form that drives two bpac objects: a template document (doc) for opening,
 * editing, previewing and printing labels, and an RFID object (rfpt) for tag IDs, user data, locks
 * and the EAS, AFI and DSFID areas. Form load and every tab switch go through DeviceChange, which
 * opens the device named by DEVICE_NAME, reapplies the HEX/TEXT data format and picks the antenna
 * for the visible tab. Almost every handler starts with AppendTimeLog, which replaces the whole
 * log, then appends resource-based messages, calls bpac, and on failure logs the object's
 * ErrorCode and returns. doc and rfpt are single shared instances, so the numbered single-step
 * buttons depend on the user pressing them in order, such as opening a template before replacing
 * text or printing. Preview exports the template to a temporary bitmap whose path is exposed
 * through BmpFileName while FormPreview is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using bpac;

namespace RfidPrintRw
{
	/// <summary>
	/// Form1 の概要の説明です。
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Start of the first Nameplate write. It is also written into label3's text ("Block 0")
        /// and used by button_read_user as a byte offset (0 * 4 = 0).
        /// </summary>
        private const int WRITE_BLOCK1 = 0;
        /// <summary>
        /// Start block of the second Nameplate write. Handlers pass WRITE_BLOCK2 * 4 = 28 as the
        /// offset to WriteTagData and ReadTagData, while the labels and log show the block number
        /// 7.
        /// </summary>
        private const int WRITE_BLOCK2 = 7;
        /// <summary>
        /// Number of user-data bytes read back. With 4-byte blocks this covers blocks 0 to 27, and
        /// button_read_user reads 112 - 28 = 84 bytes when it starts at WRITE_BLOCK2.
        /// </summary>
        private const int USERDATA_LENGTH = 112;

        /// <summary>
        /// The same name goes to rfpt.Open in DeviceChange and to doc.SetPrinter in both print
        /// paths, so RFID access and printing target one device.
        /// </summary>
        private const String DEVICE_NAME = "Brother RL-700S";
        /// <summary>
        /// DeviceChange passes this name to SetActiveAntenna when the R/W Operation tab is
        /// selected. ANTENNA_PRINTER is passed when the print tab is selected.
        /// </summary>
        private const String ANTENNA_READERWRITER = "Reader/Writer side";
        private const String ANTENNA_PRINTER = "Printer side";

        /// <summary>
        /// Default folder for the template path. The constructor appends the default file name to
        /// it, and the Select button can replace the whole path.
        /// </summary>
        private const String TEMPLATE_FILE_DIR = @"C:\Program Files\Brother bPAC3 SDK\Templates\";

        /// <summary>
        /// The one RFID object shared by all handlers. It is opened only in DeviceChange and closed
        /// on Exit, on form closing, and at the end of the one-button print. Other handlers assume
        /// it is already open.
        /// </summary>
        private bpac.RfidClass rfpt = new bpac.RfidClass();
        /// <summary>
        /// The one template document shared by the print tab. The single-step buttons all act on
        /// whatever template the last Open left open, until step 8 closes it.
        /// </summary>
        private bpac.DocumentClass doc = new DocumentClass();
        /// <summary>
        /// Temporary bitmap path set by btn_preview_Click. It is exposed through BmpFileName while
        /// the preview dialog is modal, and the file is deleted once the dialog returns.
        /// </summary>
        private String bmp_filename;

        private System.Windows.Forms.TabPage tabPagePrint;
        private System.Windows.Forms.TabPage tabPageRW;
        private System.Windows.Forms.TabPage tabPageOther;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button button_file_select;
        private System.Windows.Forms.Button button_set_text1;
        private System.Windows.Forms.Button button_open;
        private System.Windows.Forms.Button button_print;
        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.Button button_read_uid;
        private System.Windows.Forms.Button button_set_write_data2;
        private System.Windows.Forms.Button button_read_user;
        private System.Windows.Forms.Button button_set_text2;
        private System.Windows.Forms.Button button_print_status;
        private System.Windows.Forms.Button button_set_write_data1;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button button_SetPrint;
        private System.Windows.Forms.Button btn_preview;
        private System.Windows.Forms.Button btn_set_user_lock;
        private System.Windows.Forms.Button btn_get_eas_print;
        private System.Windows.Forms.Button btn_set_dsfid_print;
        private System.Windows.Forms.Button btn_get_afi_print;
        private System.Windows.Forms.Button button_exit;
        private System.Windows.Forms.Button btn_set_eas_print;
        private System.Windows.Forms.Button btn_set_afi_print;
        private System.Windows.Forms.Button btn_get_dsfid_print;
        private System.Windows.Forms.TextBox textBoxLog;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textWdata2;
        private System.Windows.Forms.TextBox textName;
        private System.Windows.Forms.TextBox textCompany;
        private System.Windows.Forms.TextBox textWdata1;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textUserLockStart;
        private System.Windows.Forms.TextBox textUserLockLen;
        private System.Windows.Forms.TextBox textDsfid;
        private System.Windows.Forms.RadioButton rBtn_eas_on;
        private System.Windows.Forms.RadioButton rBtn_eas_off;
        private System.Windows.Forms.RadioButton rBtn_eas_lock_off;
        private System.Windows.Forms.RadioButton rBtn_eas_lock_on;
        private System.Windows.Forms.RadioButton rBtn_afi_lock_off;
        private System.Windows.Forms.RadioButton rBtn_afi_lock_on;
        private System.Windows.Forms.RadioButton rBtn_dsfid_lock_off;
        private System.Windows.Forms.RadioButton rBtn_dsfid_lock_on;
        private System.Windows.Forms.CheckBox chBoxRfidPrintOther;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btn_rw_read_uid;
        private System.Windows.Forms.Button btn_rw_read_user;
        private System.Windows.Forms.Button btn_rw_write_user;
        private System.Windows.Forms.TextBox textRwReadStart;
        private System.Windows.Forms.Button btn_rw_read_lock_user;
        private System.Windows.Forms.Button btn_rw_set_lock_user;
        private System.Windows.Forms.Button btn_rw_set_afi;
        private System.Windows.Forms.Button btn_rw_set_dsfid;
        private System.Windows.Forms.Button btn_rw_set_eas;
        private System.Windows.Forms.Button btn_rw_read_dsfid;
        private System.Windows.Forms.Button btn_rw_alerm_eas;
        private System.Windows.Forms.Button btn_rw_read_afi;
        private System.Windows.Forms.TextBox textRwWriteStart;
        private System.Windows.Forms.TextBox textRwReadLen;
        private System.Windows.Forms.TextBox textRwUserLockStart;
        private System.Windows.Forms.TextBox textRwUserLockLen;
        private System.Windows.Forms.TextBox textRwWriteData;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textReadUidNum;
        private System.Windows.Forms.ComboBox cBoxUidList;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.RadioButton rBtnHex;
        private System.Windows.Forms.RadioButton rBtnText;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.RadioButton rBtn_rw_eas_on;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.RadioButton rBtn_rw_eas_lock_off;
        private System.Windows.Forms.RadioButton rBtn_rw_eas_lock_on;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.RadioButton rBtn_rw_afi_lock_off;
        private System.Windows.Forms.RadioButton rBtn_rw_afi_lock_on;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.RadioButton rBtn_rw_dsfid_lock_off;
        private System.Windows.Forms.RadioButton rBtn_rw_dsfid_lock_on;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox textRwAfi;
        private System.Windows.Forms.TextBox textRwDsfid;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn_sound_buzzer;

        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.RadioButton rBtn_buzzer_2sec;
        private System.Windows.Forms.RadioButton rBtn_buzzer_1sec;
        private System.Windows.Forms.RadioButton rBtn_buzzer_moment;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TextBox textAfi;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.RadioButton rBtn_rw_eas_off;
        private System.Windows.Forms.TabControl tcTest;
        private System.Windows.Forms.TextBox textTemplate;

        /// <summary>
        /// Resolves the message keys passed to AppendLog and AppendValueLog into display text. It
        /// stays null until the constructor creates it, so no logging helper can run before
        /// construction finishes.
        /// </summary>
        private System.Resources.ResourceManager m_cResMgr = null;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Designer setup runs first because the code after it edits textTemplate, label3 and
		/// label4, which InitializeComponent creates.
		/// </summary>
		public Form1()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

            // Formの初期化処理
            //  Briefプリントラベルの初期値
            textTemplate.Text = TEMPLATE_FILE_DIR;
            // The default template is the combined path of TEMPLATE_FILE_DIR plus this name. It is
            // what the first Open uses unless Select is used.
            textTemplate.Text += "Nameplate1.lbx";
            // Moves the caret to the end so the read-only box shows the file name end of a long
            // path.
            textTemplate.SelectionStart = textTemplate.TextLength;
            
            //  開始ブロック
            label3.Text = label3.Text.Replace("Block i", "Block " + WRITE_BLOCK1.ToString());
            // label4's designer text contains one "j", so Replace turns it into "Written
            // Data2(Block 7 ~)". The line above turns label3 into "Written Data1(Block 0 ~)".
            label4.Text = label4.Text.Replace("j", WRITE_BLOCK2.ToString());

            //  メッセージリソースにアクセスするResourceManagerを作成する
            System.Reflection.Assembly thisExe;
            // The message table is looked up under the executing assembly's name plus
            // ".RfidPrintRw". Every resource key used by the logging helpers must exist in that
            // table.
            thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            m_cResMgr = new System.Resources.ResourceManager(thisExe.GetName().Name
                + ".RfidPrintRw", thisExe);
        }

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only designer-created components are disposed here. The RFID connection is closed
			// separately in Form1_Closing.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.tcTest = new System.Windows.Forms.TabControl();
			this.tabPagePrint = new System.Windows.Forms.TabPage();
			this.btn_preview = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.chBoxRfidPrintOther = new System.Windows.Forms.CheckBox();
			this.textAfi = new System.Windows.Forms.TextBox();
			this.textDsfid = new System.Windows.Forms.TextBox();
			this.textUserLockLen = new System.Windows.Forms.TextBox();
			this.label35 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.rBtn_dsfid_lock_off = new System.Windows.Forms.RadioButton();
			this.rBtn_dsfid_lock_on = new System.Windows.Forms.RadioButton();
			this.label17 = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.rBtn_afi_lock_off = new System.Windows.Forms.RadioButton();
			this.rBtn_afi_lock_on = new System.Windows.Forms.RadioButton();
			this.label16 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.rBtn_eas_lock_off = new System.Windows.Forms.RadioButton();
			this.rBtn_eas_lock_on = new System.Windows.Forms.RadioButton();
			this.label15 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.rBtn_eas_off = new System.Windows.Forms.RadioButton();
			this.rBtn_eas_on = new System.Windows.Forms.RadioButton();
			this.label12 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.btn_get_dsfid_print = new System.Windows.Forms.Button();
			this.btn_set_afi_print = new System.Windows.Forms.Button();
			this.btn_set_eas_print = new System.Windows.Forms.Button();
			this.btn_get_afi_print = new System.Windows.Forms.Button();
			this.btn_set_dsfid_print = new System.Windows.Forms.Button();
			this.btn_get_eas_print = new System.Windows.Forms.Button();
			this.btn_set_user_lock = new System.Windows.Forms.Button();
			this.textUserLockStart = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.textWdata1 = new System.Windows.Forms.TextBox();
			this.textCompany = new System.Windows.Forms.TextBox();
			this.textName = new System.Windows.Forms.TextBox();
			this.textWdata2 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.button_SetPrint = new System.Windows.Forms.Button();
			this.button_set_text1 = new System.Windows.Forms.Button();
			this.button_set_write_data2 = new System.Windows.Forms.Button();
			this.button_print_status = new System.Windows.Forms.Button();
			this.button_print = new System.Windows.Forms.Button();
			this.button_open = new System.Windows.Forms.Button();
			this.button_set_text2 = new System.Windows.Forms.Button();
			this.button_set_write_data1 = new System.Windows.Forms.Button();
			this.button_read_user = new System.Windows.Forms.Button();
			this.button_read_uid = new System.Windows.Forms.Button();
			this.button_close = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.button_file_select = new System.Windows.Forms.Button();
			this.textTemplate = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.tabPageRW = new System.Windows.Forms.TabPage();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.rBtnText = new System.Windows.Forms.RadioButton();
			this.rBtnHex = new System.Windows.Forms.RadioButton();
			this.label23 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.textRwWriteData = new System.Windows.Forms.TextBox();
			this.textRwUserLockLen = new System.Windows.Forms.TextBox();
			this.textRwUserLockStart = new System.Windows.Forms.TextBox();
			this.textRwReadLen = new System.Windows.Forms.TextBox();
			this.textRwWriteStart = new System.Windows.Forms.TextBox();
			this.btn_rw_set_lock_user = new System.Windows.Forms.Button();
			this.btn_rw_read_lock_user = new System.Windows.Forms.Button();
			this.textRwReadStart = new System.Windows.Forms.TextBox();
			this.btn_rw_write_user = new System.Windows.Forms.Button();
			this.btn_rw_read_user = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.cBoxUidList = new System.Windows.Forms.ComboBox();
			this.textReadUidNum = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.btn_rw_read_uid = new System.Windows.Forms.Button();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.textRwDsfid = new System.Windows.Forms.TextBox();
			this.textRwAfi = new System.Windows.Forms.TextBox();
			this.label31 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.panel10 = new System.Windows.Forms.Panel();
			this.rBtn_rw_dsfid_lock_off = new System.Windows.Forms.RadioButton();
			this.rBtn_rw_dsfid_lock_on = new System.Windows.Forms.RadioButton();
			this.label32 = new System.Windows.Forms.Label();
			this.panel9 = new System.Windows.Forms.Panel();
			this.rBtn_rw_afi_lock_off = new System.Windows.Forms.RadioButton();
			this.rBtn_rw_afi_lock_on = new System.Windows.Forms.RadioButton();
			this.label29 = new System.Windows.Forms.Label();
			this.panel8 = new System.Windows.Forms.Panel();
			this.rBtn_rw_eas_lock_off = new System.Windows.Forms.RadioButton();
			this.rBtn_rw_eas_lock_on = new System.Windows.Forms.RadioButton();
			this.label28 = new System.Windows.Forms.Label();
			this.panel7 = new System.Windows.Forms.Panel();
			this.rBtn_rw_eas_off = new System.Windows.Forms.RadioButton();
			this.rBtn_rw_eas_on = new System.Windows.Forms.RadioButton();
			this.label27 = new System.Windows.Forms.Label();
			this.btn_rw_read_afi = new System.Windows.Forms.Button();
			this.btn_rw_alerm_eas = new System.Windows.Forms.Button();
			this.btn_rw_read_dsfid = new System.Windows.Forms.Button();
			this.btn_rw_set_eas = new System.Windows.Forms.Button();
			this.btn_rw_set_dsfid = new System.Windows.Forms.Button();
			this.btn_rw_set_afi = new System.Windows.Forms.Button();
			this.tabPageOther = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btn_sound_buzzer = new System.Windows.Forms.Button();
			this.panel6 = new System.Windows.Forms.Panel();
			this.rBtn_buzzer_2sec = new System.Windows.Forms.RadioButton();
			this.rBtn_buzzer_1sec = new System.Windows.Forms.RadioButton();
			this.rBtn_buzzer_moment = new System.Windows.Forms.RadioButton();
			this.button_exit = new System.Windows.Forms.Button();
			this.textBoxLog = new System.Windows.Forms.TextBox();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.tcTest.SuspendLayout();
			this.tabPagePrint.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabPageRW.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.panel10.SuspendLayout();
			this.panel9.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panel7.SuspendLayout();
			this.tabPageOther.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.panel6.SuspendLayout();
			this.SuspendLayout();
			// 
			// tcTest
			// 
			this.tcTest.Controls.Add(this.tabPagePrint);
			this.tcTest.Controls.Add(this.tabPageRW);
			this.tcTest.Controls.Add(this.tabPageOther);
			this.tcTest.Location = new System.Drawing.Point(12, 12);
			this.tcTest.Name = "tcTest";
			this.tcTest.SelectedIndex = 0;
			this.tcTest.Size = new System.Drawing.Size(676, 559);
			this.tcTest.TabIndex = 0;
			this.tcTest.SelectedIndexChanged += new System.EventHandler(this.tcTest_SelectedIndexChanged);
			// 
			// tabPagePrint
			// 
			this.tabPagePrint.Controls.Add(this.btn_preview);
			this.tabPagePrint.Controls.Add(this.groupBox4);
			this.tabPagePrint.Controls.Add(this.groupBox1);
			this.tabPagePrint.Controls.Add(this.button_file_select);
			this.tabPagePrint.Controls.Add(this.textTemplate);
			this.tabPagePrint.Controls.Add(this.label7);
			this.tabPagePrint.Location = new System.Drawing.Point(4, 21);
			this.tabPagePrint.Name = "tabPagePrint";
			this.tabPagePrint.Size = new System.Drawing.Size(668, 534);
			this.tabPagePrint.TabIndex = 0;
			this.tabPagePrint.Text = "Print RFID Label";
			// 
			// btn_preview
			// 
			this.btn_preview.Location = new System.Drawing.Point(536, 53);
			this.btn_preview.Name = "btn_preview";
			this.btn_preview.Size = new System.Drawing.Size(116, 23);
			this.btn_preview.TabIndex = 15;
			this.btn_preview.Text = "Preview Template";
			this.btn_preview.Click += new System.EventHandler(this.btn_preview_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.chBoxRfidPrintOther);
			this.groupBox4.Controls.Add(this.textAfi);
			this.groupBox4.Controls.Add(this.textDsfid);
			this.groupBox4.Controls.Add(this.textUserLockLen);
			this.groupBox4.Controls.Add(this.label35);
			this.groupBox4.Controls.Add(this.label14);
			this.groupBox4.Controls.Add(this.label13);
			this.groupBox4.Controls.Add(this.label11);
			this.groupBox4.Controls.Add(this.panel4);
			this.groupBox4.Controls.Add(this.panel3);
			this.groupBox4.Controls.Add(this.panel2);
			this.groupBox4.Controls.Add(this.panel1);
			this.groupBox4.Controls.Add(this.label6);
			this.groupBox4.Controls.Add(this.label36);
			this.groupBox4.Controls.Add(this.btn_get_dsfid_print);
			this.groupBox4.Controls.Add(this.btn_set_afi_print);
			this.groupBox4.Controls.Add(this.btn_set_eas_print);
			this.groupBox4.Controls.Add(this.btn_get_afi_print);
			this.groupBox4.Controls.Add(this.btn_set_dsfid_print);
			this.groupBox4.Controls.Add(this.btn_get_eas_print);
			this.groupBox4.Controls.Add(this.btn_set_user_lock);
			this.groupBox4.Controls.Add(this.textUserLockStart);
			this.groupBox4.Location = new System.Drawing.Point(342, 82);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(306, 432);
			this.groupBox4.TabIndex = 14;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Other RFID related method when printing";
			// 
			// chBoxRfidPrintOther
			// 
			this.chBoxRfidPrintOther.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chBoxRfidPrintOther.Location = new System.Drawing.Point(12, 18);
			this.chBoxRfidPrintOther.Name = "chBoxRfidPrintOther";
			this.chBoxRfidPrintOther.Size = new System.Drawing.Size(272, 16);
			this.chBoxRfidPrintOther.TabIndex = 39;
			this.chBoxRfidPrintOther.Text = "Execute together when Single Step is executed";
			// 
			// textAfi
			// 
			this.textAfi.Location = new System.Drawing.Point(248, 188);
			this.textAfi.MaxLength = 2;
			this.textAfi.Name = "textAfi";
			this.textAfi.Size = new System.Drawing.Size(36, 19);
			this.textAfi.TabIndex = 38;
			this.textAfi.Text = "00";
			this.textAfi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textDsfid
			// 
			this.textDsfid.Location = new System.Drawing.Point(248, 251);
			this.textDsfid.MaxLength = 2;
			this.textDsfid.Name = "textDsfid";
			this.textDsfid.Size = new System.Drawing.Size(36, 19);
			this.textDsfid.TabIndex = 37;
			this.textDsfid.Text = "00";
			this.textDsfid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textUserLockLen
			// 
			this.textUserLockLen.Location = new System.Drawing.Point(248, 86);
			this.textUserLockLen.MaxLength = 2;
			this.textUserLockLen.Name = "textUserLockLen";
			this.textUserLockLen.Size = new System.Drawing.Size(36, 19);
			this.textUserLockLen.TabIndex = 36;
			this.textUserLockLen.Text = "0";
			this.textUserLockLen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label35.Location = new System.Drawing.Point(14, 312);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(145, 16);
			this.label35.TabIndex = 35;
			this.label35.Text = "Get Tag Data(After Printing)";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(159, 254);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(86, 12);
			this.label14.TabIndex = 34;
			this.label14.Text = "DSFID値（HEX) ";
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(162, 191);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(65, 12);
			this.label13.TabIndex = 33;
			this.label13.Text = "AFI値(HEX)";
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11.Location = new System.Drawing.Point(159, 89);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(89, 12);
			this.label11.TabIndex = 31;
			this.label11.Text = "Lock block length";
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.rBtn_dsfid_lock_off);
			this.panel4.Controls.Add(this.rBtn_dsfid_lock_on);
			this.panel4.Controls.Add(this.label17);
			this.panel4.Location = new System.Drawing.Point(159, 276);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(129, 24);
			this.panel4.TabIndex = 30;
			// 
			// rBtn_dsfid_lock_off
			// 
			this.rBtn_dsfid_lock_off.Checked = true;
			this.rBtn_dsfid_lock_off.Location = new System.Drawing.Point(80, 4);
			this.rBtn_dsfid_lock_off.Name = "rBtn_dsfid_lock_off";
			this.rBtn_dsfid_lock_off.Size = new System.Drawing.Size(45, 16);
			this.rBtn_dsfid_lock_off.TabIndex = 27;
			this.rBtn_dsfid_lock_off.TabStop = true;
			this.rBtn_dsfid_lock_off.Text = "OFF";
			// 
			// rBtn_dsfid_lock_on
			// 
			this.rBtn_dsfid_lock_on.Location = new System.Drawing.Point(34, 4);
			this.rBtn_dsfid_lock_on.Name = "rBtn_dsfid_lock_on";
			this.rBtn_dsfid_lock_on.Size = new System.Drawing.Size(46, 16);
			this.rBtn_dsfid_lock_on.TabIndex = 26;
			this.rBtn_dsfid_lock_on.Text = "ON";
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(3, 6);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(29, 12);
			this.label17.TabIndex = 22;
			this.label17.Text = "Lock";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.rBtn_afi_lock_off);
			this.panel3.Controls.Add(this.rBtn_afi_lock_on);
			this.panel3.Controls.Add(this.label16);
			this.panel3.Location = new System.Drawing.Point(159, 213);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(129, 24);
			this.panel3.TabIndex = 29;
			// 
			// rBtn_afi_lock_off
			// 
			this.rBtn_afi_lock_off.Checked = true;
			this.rBtn_afi_lock_off.Location = new System.Drawing.Point(80, 4);
			this.rBtn_afi_lock_off.Name = "rBtn_afi_lock_off";
			this.rBtn_afi_lock_off.Size = new System.Drawing.Size(45, 16);
			this.rBtn_afi_lock_off.TabIndex = 27;
			this.rBtn_afi_lock_off.TabStop = true;
			this.rBtn_afi_lock_off.Text = "OFF";
			// 
			// rBtn_afi_lock_on
			// 
			this.rBtn_afi_lock_on.Location = new System.Drawing.Point(34, 4);
			this.rBtn_afi_lock_on.Name = "rBtn_afi_lock_on";
			this.rBtn_afi_lock_on.Size = new System.Drawing.Size(46, 16);
			this.rBtn_afi_lock_on.TabIndex = 26;
			this.rBtn_afi_lock_on.Text = "ON";
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(3, 6);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(29, 12);
			this.label16.TabIndex = 21;
			this.label16.Text = "Lock";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.rBtn_eas_lock_off);
			this.panel2.Controls.Add(this.rBtn_eas_lock_on);
			this.panel2.Controls.Add(this.label15);
			this.panel2.Location = new System.Drawing.Point(159, 145);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(129, 24);
			this.panel2.TabIndex = 28;
			// 
			// rBtn_eas_lock_off
			// 
			this.rBtn_eas_lock_off.Checked = true;
			this.rBtn_eas_lock_off.Location = new System.Drawing.Point(80, 4);
			this.rBtn_eas_lock_off.Name = "rBtn_eas_lock_off";
			this.rBtn_eas_lock_off.Size = new System.Drawing.Size(45, 16);
			this.rBtn_eas_lock_off.TabIndex = 27;
			this.rBtn_eas_lock_off.TabStop = true;
			this.rBtn_eas_lock_off.Text = "OFF";
			// 
			// rBtn_eas_lock_on
			// 
			this.rBtn_eas_lock_on.Location = new System.Drawing.Point(34, 4);
			this.rBtn_eas_lock_on.Name = "rBtn_eas_lock_on";
			this.rBtn_eas_lock_on.Size = new System.Drawing.Size(46, 16);
			this.rBtn_eas_lock_on.TabIndex = 26;
			this.rBtn_eas_lock_on.Text = "ON";
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(3, 6);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(29, 12);
			this.label15.TabIndex = 20;
			this.label15.Text = "Lock";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.rBtn_eas_off);
			this.panel1.Controls.Add(this.rBtn_eas_on);
			this.panel1.Controls.Add(this.label12);
			this.panel1.Location = new System.Drawing.Point(159, 117);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(129, 24);
			this.panel1.TabIndex = 27;
			// 
			// rBtn_eas_off
			// 
			this.rBtn_eas_off.Checked = true;
			this.rBtn_eas_off.Location = new System.Drawing.Point(80, 5);
			this.rBtn_eas_off.Name = "rBtn_eas_off";
			this.rBtn_eas_off.Size = new System.Drawing.Size(48, 16);
			this.rBtn_eas_off.TabIndex = 25;
			this.rBtn_eas_off.TabStop = true;
			this.rBtn_eas_off.Text = "OFF";
			// 
			// rBtn_eas_on
			// 
			this.rBtn_eas_on.Location = new System.Drawing.Point(34, 5);
			this.rBtn_eas_on.Name = "rBtn_eas_on";
			this.rBtn_eas_on.Size = new System.Drawing.Size(46, 16);
			this.rBtn_eas_on.TabIndex = 24;
			this.rBtn_eas_on.Text = "ON";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(3, 7);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(27, 12);
			this.label12.TabIndex = 23;
			this.label12.Text = "EAS";
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(160, 68);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(64, 12);
			this.label6.TabIndex = 19;
			this.label6.Text = "Start block";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label36.Location = new System.Drawing.Point(14, 48);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(152, 16);
			this.label36.TabIndex = 18;
			this.label36.Text = "Set Tag Data(Before printing)";
			// 
			// btn_get_dsfid_print
			// 
			this.btn_get_dsfid_print.Location = new System.Drawing.Point(16, 395);
			this.btn_get_dsfid_print.Name = "btn_get_dsfid_print";
			this.btn_get_dsfid_print.Size = new System.Drawing.Size(138, 23);
			this.btn_get_dsfid_print.TabIndex = 6;
			this.btn_get_dsfid_print.Text = "Retrieve DSFID";
			this.btn_get_dsfid_print.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_get_dsfid_print.Click += new System.EventHandler(this.btn_get_dsfid_print_Click);
			// 
			// btn_set_afi_print
			// 
			this.btn_set_afi_print.Location = new System.Drawing.Point(16, 186);
			this.btn_set_afi_print.Name = "btn_set_afi_print";
			this.btn_set_afi_print.Size = new System.Drawing.Size(138, 23);
			this.btn_set_afi_print.TabIndex = 2;
			this.btn_set_afi_print.Text = "Set AFI";
			this.btn_set_afi_print.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_set_afi_print.Click += new System.EventHandler(this.btn_set_afi_print_Click);
			// 
			// btn_set_eas_print
			// 
			this.btn_set_eas_print.Location = new System.Drawing.Point(16, 118);
			this.btn_set_eas_print.Name = "btn_set_eas_print";
			this.btn_set_eas_print.Size = new System.Drawing.Size(138, 23);
			this.btn_set_eas_print.TabIndex = 1;
			this.btn_set_eas_print.Text = "Set EAS";
			this.btn_set_eas_print.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_set_eas_print.Click += new System.EventHandler(this.btn_set_eas_print_Click);
			// 
			// btn_get_afi_print
			// 
			this.btn_get_afi_print.Location = new System.Drawing.Point(16, 367);
			this.btn_get_afi_print.Name = "btn_get_afi_print";
			this.btn_get_afi_print.Size = new System.Drawing.Size(138, 23);
			this.btn_get_afi_print.TabIndex = 5;
			this.btn_get_afi_print.Text = "Retrieve AFI";
			this.btn_get_afi_print.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_get_afi_print.Click += new System.EventHandler(this.btn_get_afi_print_Click);
			// 
			// btn_set_dsfid_print
			// 
			this.btn_set_dsfid_print.Location = new System.Drawing.Point(16, 249);
			this.btn_set_dsfid_print.Name = "btn_set_dsfid_print";
			this.btn_set_dsfid_print.Size = new System.Drawing.Size(138, 23);
			this.btn_set_dsfid_print.TabIndex = 3;
			this.btn_set_dsfid_print.Text = "Set DSFID";
			this.btn_set_dsfid_print.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_set_dsfid_print.Click += new System.EventHandler(this.btn_set_dsfid_print_Click);
			// 
			// btn_get_eas_print
			// 
			this.btn_get_eas_print.Location = new System.Drawing.Point(16, 338);
			this.btn_get_eas_print.Name = "btn_get_eas_print";
			this.btn_get_eas_print.Size = new System.Drawing.Size(138, 23);
			this.btn_get_eas_print.TabIndex = 4;
			this.btn_get_eas_print.Text = "Retrieve EAS";
			this.btn_get_eas_print.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_get_eas_print.Click += new System.EventHandler(this.btn_get_eas_print_Click);
			// 
			// btn_set_user_lock
			// 
			this.btn_set_user_lock.Location = new System.Drawing.Point(16, 72);
			this.btn_set_user_lock.Name = "btn_set_user_lock";
			this.btn_set_user_lock.Size = new System.Drawing.Size(138, 23);
			this.btn_set_user_lock.TabIndex = 0;
			this.btn_set_user_lock.Text = "Set User Data Lock";
			this.btn_set_user_lock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_set_user_lock.Click += new System.EventHandler(this.btn_set_user_lock_Click);
			// 
			// textUserLockStart
			// 
			this.textUserLockStart.Location = new System.Drawing.Point(248, 64);
			this.textUserLockStart.MaxLength = 2;
			this.textUserLockStart.Name = "textUserLockStart";
			this.textUserLockStart.Size = new System.Drawing.Size(36, 19);
			this.textUserLockStart.TabIndex = 26;
			this.textUserLockStart.Text = "0";
			this.textUserLockStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.textWdata1);
			this.groupBox1.Controls.Add(this.textCompany);
			this.groupBox1.Controls.Add(this.textName);
			this.groupBox1.Controls.Add(this.textWdata2);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.button_SetPrint);
			this.groupBox1.Controls.Add(this.button_set_text1);
			this.groupBox1.Controls.Add(this.button_set_write_data2);
			this.groupBox1.Controls.Add(this.button_print_status);
			this.groupBox1.Controls.Add(this.button_print);
			this.groupBox1.Controls.Add(this.button_open);
			this.groupBox1.Controls.Add(this.button_set_text2);
			this.groupBox1.Controls.Add(this.button_set_write_data1);
			this.groupBox1.Controls.Add(this.button_read_user);
			this.groupBox1.Controls.Add(this.button_read_uid);
			this.groupBox1.Controls.Add(this.button_close);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Location = new System.Drawing.Point(11, 68);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(325, 446);
			this.groupBox1.TabIndex = 13;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Print RFID Label";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(13, 125);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(8, 306);
			this.label10.TabIndex = 27;
			this.label10.Text = "||||||||||||||||||||||||v";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9.Location = new System.Drawing.Point(27, 96);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(108, 16);
			this.label9.TabIndex = 25;
			this.label9.Text = "< Separated Steps >";
			// 
			// textWdata1
			// 
			this.textWdata1.Location = new System.Drawing.Point(191, 260);
			this.textWdata1.Name = "textWdata1";
			this.textWdata1.Size = new System.Drawing.Size(123, 19);
			this.textWdata1.TabIndex = 6;
			this.textWdata1.Text = "(data1)";
			// 
			// textCompany
			// 
			this.textCompany.Location = new System.Drawing.Point(191, 219);
			this.textCompany.Name = "textCompany";
			this.textCompany.Size = new System.Drawing.Size(123, 19);
			this.textCompany.TabIndex = 4;
			this.textCompany.Text = "(Company)";
			// 
			// textName
			// 
			this.textName.Location = new System.Drawing.Point(192, 180);
			this.textName.Name = "textName";
			this.textName.Size = new System.Drawing.Size(122, 19);
			this.textName.TabIndex = 2;
			this.textName.Text = "(Name)";
			// 
			// textWdata2
			// 
			this.textWdata2.Location = new System.Drawing.Point(191, 297);
			this.textWdata2.Name = "textWdata2";
			this.textWdata2.Size = new System.Drawing.Size(123, 19);
			this.textWdata2.TabIndex = 8;
			this.textWdata2.Text = "(data2)";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(190, 282);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(123, 12);
			this.label4.TabIndex = 20;
			this.label4.Text = "Written Data2(Block j ~)";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(190, 245);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(123, 12);
			this.label3.TabIndex = 19;
			this.label3.Text = "Written Data1(Block i ~)";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(190, 204);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(116, 12);
			this.label2.TabIndex = 18;
			this.label2.Text = "Text \"Company\" =>";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(190, 165);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(98, 12);
			this.label1.TabIndex = 17;
			this.label1.Text = "Text \"Name\" =>";
			// 
			// button_SetPrint
			// 
			this.button_SetPrint.Location = new System.Drawing.Point(29, 39);
			this.button_SetPrint.Name = "button_SetPrint";
			this.button_SetPrint.Size = new System.Drawing.Size(147, 42);
			this.button_SetPrint.TabIndex = 15;
			this.button_SetPrint.Text = "Print RFID Label";
			this.button_SetPrint.Click += new System.EventHandler(this.button_SetPrint_Click);
			// 
			// button_set_text1
			// 
			this.button_set_text1.Location = new System.Drawing.Point(29, 176);
			this.button_set_text1.Name = "button_set_text1";
			this.button_set_text1.Size = new System.Drawing.Size(147, 24);
			this.button_set_text1.TabIndex = 3;
			this.button_set_text1.Text = "(3-1) Replace String 1";
			this.button_set_text1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button_set_text1.Click += new System.EventHandler(this.button_set_text1_Click);
			// 
			// button_set_write_data2
			// 
			this.button_set_write_data2.Location = new System.Drawing.Point(29, 272);
			this.button_set_write_data2.Name = "button_set_write_data2";
			this.button_set_write_data2.Size = new System.Drawing.Size(147, 24);
			this.button_set_write_data2.TabIndex = 9;
			this.button_set_write_data2.Text = "(4-2) Written To Tag 2";
			this.button_set_write_data2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button_set_write_data2.Click += new System.EventHandler(this.button_set_write_data2_Click);
			// 
			// button_print_status
			// 
			this.button_print_status.Location = new System.Drawing.Point(29, 146);
			this.button_print_status.Name = "button_print_status";
			this.button_print_status.Size = new System.Drawing.Size(147, 24);
			this.button_print_status.TabIndex = 1;
			this.button_print_status.Text = "(2) Retrieve Print Status";
			this.button_print_status.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button_print_status.Click += new System.EventHandler(this.button_print_status_Click);
			// 
			// button_print
			// 
			this.button_print.Location = new System.Drawing.Point(29, 304);
			this.button_print.Name = "button_print";
			this.button_print.Size = new System.Drawing.Size(147, 24);
			this.button_print.TabIndex = 10;
			this.button_print.Text = "(5) Print RFID Label";
			this.button_print.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button_print.Click += new System.EventHandler(this.button_print_Click);
			// 
			// button_open
			// 
			this.button_open.Location = new System.Drawing.Point(29, 117);
			this.button_open.Name = "button_open";
			this.button_open.Size = new System.Drawing.Size(147, 23);
			this.button_open.TabIndex = 0;
			this.button_open.Text = "(1) Open Template";
			this.button_open.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button_open.Click += new System.EventHandler(this.button_open_Click);
			// 
			// button_set_text2
			// 
			this.button_set_text2.Location = new System.Drawing.Point(29, 208);
			this.button_set_text2.Name = "button_set_text2";
			this.button_set_text2.Size = new System.Drawing.Size(147, 24);
			this.button_set_text2.TabIndex = 5;
			this.button_set_text2.Text = "(3-2) Replace String 2";
			this.button_set_text2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button_set_text2.Click += new System.EventHandler(this.button_set_text2_Click);
			// 
			// button_set_write_data1
			// 
			this.button_set_write_data1.Location = new System.Drawing.Point(29, 240);
			this.button_set_write_data1.Name = "button_set_write_data1";
			this.button_set_write_data1.Size = new System.Drawing.Size(147, 24);
			this.button_set_write_data1.TabIndex = 7;
			this.button_set_write_data1.Text = "(4-1) Written To Tag 1";
			this.button_set_write_data1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button_set_write_data1.Click += new System.EventHandler(this.button_set_write_data1_Click);
			// 
			// button_read_user
			// 
			this.button_read_user.Location = new System.Drawing.Point(29, 368);
			this.button_read_user.Name = "button_read_user";
			this.button_read_user.Size = new System.Drawing.Size(147, 24);
			this.button_read_user.TabIndex = 12;
			this.button_read_user.Text = "(7) Retrieve User Data";
			this.button_read_user.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button_read_user.Click += new System.EventHandler(this.button_read_user_Click);
			// 
			// button_read_uid
			// 
			this.button_read_uid.Location = new System.Drawing.Point(29, 336);
			this.button_read_uid.Name = "button_read_uid";
			this.button_read_uid.Size = new System.Drawing.Size(147, 24);
			this.button_read_uid.TabIndex = 11;
			this.button_read_uid.Text = "(6) Retrieve tag UID";
			this.button_read_uid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button_read_uid.Click += new System.EventHandler(this.button_read_uid_Click);
			// 
			// button_close
			// 
			this.button_close.Location = new System.Drawing.Point(29, 400);
			this.button_close.Name = "button_close";
			this.button_close.Size = new System.Drawing.Size(147, 24);
			this.button_close.TabIndex = 13;
			this.button_close.Text = "(8) Close Template";
			this.button_close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button_close.Click += new System.EventHandler(this.button_close_Click);
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(27, 24);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(125, 12);
			this.label8.TabIndex = 16;
			this.label8.Text = "< (1)~(8) Single Step >";
			// 
			// button_file_select
			// 
			this.button_file_select.Location = new System.Drawing.Point(576, 24);
			this.button_file_select.Name = "button_file_select";
			this.button_file_select.TabIndex = 2;
			this.button_file_select.Text = "Select";
			this.button_file_select.Click += new System.EventHandler(this.button_file_select_Click);
			// 
			// textTemplate
			// 
			this.textTemplate.Location = new System.Drawing.Point(40, 26);
			this.textTemplate.Name = "textTemplate";
			this.textTemplate.ReadOnly = true;
			this.textTemplate.Size = new System.Drawing.Size(511, 19);
			this.textTemplate.TabIndex = 1;
			this.textTemplate.TabStop = false;
			this.textTemplate.Text = "";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(38, 11);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(151, 15);
			this.label7.TabIndex = 0;
			this.label7.Text = "Template File To Be Printed";
			// 
			// tabPageRW
			// 
			this.tabPageRW.Controls.Add(this.groupBox5);
			this.tabPageRW.Controls.Add(this.groupBox3);
			this.tabPageRW.Controls.Add(this.groupBox6);
			this.tabPageRW.Location = new System.Drawing.Point(4, 21);
			this.tabPageRW.Name = "tabPageRW";
			this.tabPageRW.Size = new System.Drawing.Size(668, 534);
			this.tabPageRW.TabIndex = 1;
			this.tabPageRW.Text = "RFID R/W Operation";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.groupBox);
			this.groupBox5.Controls.Add(this.label23);
			this.groupBox5.Controls.Add(this.label33);
			this.groupBox5.Controls.Add(this.label34);
			this.groupBox5.Controls.Add(this.label20);
			this.groupBox5.Controls.Add(this.label24);
			this.groupBox5.Controls.Add(this.label25);
			this.groupBox5.Controls.Add(this.textRwWriteData);
			this.groupBox5.Controls.Add(this.textRwUserLockLen);
			this.groupBox5.Controls.Add(this.textRwUserLockStart);
			this.groupBox5.Controls.Add(this.textRwReadLen);
			this.groupBox5.Controls.Add(this.textRwWriteStart);
			this.groupBox5.Controls.Add(this.btn_rw_set_lock_user);
			this.groupBox5.Controls.Add(this.btn_rw_read_lock_user);
			this.groupBox5.Controls.Add(this.textRwReadStart);
			this.groupBox5.Controls.Add(this.btn_rw_write_user);
			this.groupBox5.Controls.Add(this.btn_rw_read_user);
			this.groupBox5.Location = new System.Drawing.Point(27, 109);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(629, 225);
			this.groupBox5.TabIndex = 2;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Read/Write/Lock User Data";
			// 
			// groupBox
			// 
			this.groupBox.Controls.Add(this.rBtnText);
			this.groupBox.Controls.Add(this.rBtnHex);
			this.groupBox.Location = new System.Drawing.Point(367, 18);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(130, 56);
			this.groupBox.TabIndex = 16;
			this.groupBox.TabStop = false;
			this.groupBox.Text = "Data Format";
			// 
			// rBtnText
			// 
			this.rBtnText.Checked = true;
			this.rBtnText.Location = new System.Drawing.Point(73, 22);
			this.rBtnText.Name = "rBtnText";
			this.rBtnText.Size = new System.Drawing.Size(52, 16);
			this.rBtnText.TabIndex = 1;
			this.rBtnText.TabStop = true;
			this.rBtnText.Text = "TEXT";
			// 
			// rBtnHex
			// 
			this.rBtnHex.Location = new System.Drawing.Point(13, 22);
			this.rBtnHex.Name = "rBtnHex";
			this.rBtnHex.Size = new System.Drawing.Size(45, 16);
			this.rBtnHex.TabIndex = 0;
			this.rBtnHex.Text = "HEX";
			this.rBtnHex.CheckedChanged += new System.EventHandler(this.rBtnHex_CheckedChanged);
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(170, 79);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(94, 12);
			this.label23.TabIndex = 15;
			this.label23.Text = "Start Block";
			// 
			// label33
			// 
			this.label33.Location = new System.Drawing.Point(170, 163);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(110, 12);
			this.label33.TabIndex = 14;
			this.label33.Text = "Lock Block Length";
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(170, 139);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(63, 12);
			this.label34.TabIndex = 13;
			this.label34.Text = "Start Block";
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(170, 22);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(88, 12);
			this.label20.TabIndex = 12;
			this.label20.Text = "Start Block";
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(170, 44);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(68, 12);
			this.label24.TabIndex = 11;
			this.label24.Text = "Byte Length";
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(170, 109);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(62, 12);
			this.label25.TabIndex = 10;
			this.label25.Text = "Write Data";
			// 
			// textRwWriteData
			// 
			this.textRwWriteData.Location = new System.Drawing.Point(278, 106);
			this.textRwWriteData.Name = "textRwWriteData";
			this.textRwWriteData.Size = new System.Drawing.Size(338, 19);
			this.textRwWriteData.TabIndex = 9;
			this.textRwWriteData.Text = "";
			// 
			// textRwUserLockLen
			// 
			this.textRwUserLockLen.Location = new System.Drawing.Point(278, 160);
			this.textRwUserLockLen.MaxLength = 2;
			this.textRwUserLockLen.Name = "textRwUserLockLen";
			this.textRwUserLockLen.Size = new System.Drawing.Size(37, 19);
			this.textRwUserLockLen.TabIndex = 8;
			this.textRwUserLockLen.Text = "0";
			this.textRwUserLockLen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textRwUserLockStart
			// 
			this.textRwUserLockStart.Location = new System.Drawing.Point(278, 136);
			this.textRwUserLockStart.MaxLength = 2;
			this.textRwUserLockStart.Name = "textRwUserLockStart";
			this.textRwUserLockStart.Size = new System.Drawing.Size(37, 19);
			this.textRwUserLockStart.TabIndex = 7;
			this.textRwUserLockStart.Text = "0";
			this.textRwUserLockStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textRwReadLen
			// 
			this.textRwReadLen.Location = new System.Drawing.Point(278, 40);
			this.textRwReadLen.MaxLength = 3;
			this.textRwReadLen.Name = "textRwReadLen";
			this.textRwReadLen.Size = new System.Drawing.Size(37, 19);
			this.textRwReadLen.TabIndex = 6;
			this.textRwReadLen.Text = "0";
			this.textRwReadLen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textRwWriteStart
			// 
			this.textRwWriteStart.Location = new System.Drawing.Point(278, 76);
			this.textRwWriteStart.MaxLength = 2;
			this.textRwWriteStart.Name = "textRwWriteStart";
			this.textRwWriteStart.Size = new System.Drawing.Size(37, 19);
			this.textRwWriteStart.TabIndex = 5;
			this.textRwWriteStart.Text = "0";
			this.textRwWriteStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// btn_rw_set_lock_user
			// 
			this.btn_rw_set_lock_user.Location = new System.Drawing.Point(17, 134);
			this.btn_rw_set_lock_user.Name = "btn_rw_set_lock_user";
			this.btn_rw_set_lock_user.Size = new System.Drawing.Size(138, 23);
			this.btn_rw_set_lock_user.TabIndex = 4;
			this.btn_rw_set_lock_user.Text = "R/W Lock User Data";
			this.btn_rw_set_lock_user.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_rw_set_lock_user.Click += new System.EventHandler(this.btn_rw_set_lock_user_Click);
			// 
			// btn_rw_read_lock_user
			// 
			this.btn_rw_read_lock_user.Location = new System.Drawing.Point(17, 184);
			this.btn_rw_read_lock_user.Name = "btn_rw_read_lock_user";
			this.btn_rw_read_lock_user.Size = new System.Drawing.Size(138, 23);
			this.btn_rw_read_lock_user.TabIndex = 3;
			this.btn_rw_read_lock_user.Text = "R/W Retrieve Lock";
			this.btn_rw_read_lock_user.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_rw_read_lock_user.Click += new System.EventHandler(this.btn_rw_read_lock_user_Click);
			// 
			// textRwReadStart
			// 
			this.textRwReadStart.Location = new System.Drawing.Point(278, 18);
			this.textRwReadStart.MaxLength = 2;
			this.textRwReadStart.Name = "textRwReadStart";
			this.textRwReadStart.Size = new System.Drawing.Size(37, 19);
			this.textRwReadStart.TabIndex = 2;
			this.textRwReadStart.Text = "0";
			this.textRwReadStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// btn_rw_write_user
			// 
			this.btn_rw_write_user.Location = new System.Drawing.Point(17, 74);
			this.btn_rw_write_user.Name = "btn_rw_write_user";
			this.btn_rw_write_user.Size = new System.Drawing.Size(138, 23);
			this.btn_rw_write_user.TabIndex = 1;
			this.btn_rw_write_user.Text = "R/W Write User Data";
			this.btn_rw_write_user.Click += new System.EventHandler(this.btn_rw_write_user_Click);
			// 
			// btn_rw_read_user
			// 
			this.btn_rw_read_user.Location = new System.Drawing.Point(17, 18);
			this.btn_rw_read_user.Name = "btn_rw_read_user";
			this.btn_rw_read_user.Size = new System.Drawing.Size(138, 23);
			this.btn_rw_read_user.TabIndex = 0;
			this.btn_rw_read_user.Text = "R/W Read User Data";
			this.btn_rw_read_user.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_rw_read_user.Click += new System.EventHandler(this.btn_rw_read_user_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.cBoxUidList);
			this.groupBox3.Controls.Add(this.textReadUidNum);
			this.groupBox3.Controls.Add(this.label19);
			this.groupBox3.Controls.Add(this.label18);
			this.groupBox3.Controls.Add(this.btn_rw_read_uid);
			this.groupBox3.Location = new System.Drawing.Point(31, 29);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(625, 64);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "UID Read";
			// 
			// cBoxUidList
			// 
			this.cBoxUidList.Location = new System.Drawing.Point(376, 25);
			this.cBoxUidList.Name = "cBoxUidList";
			this.cBoxUidList.Size = new System.Drawing.Size(184, 20);
			this.cBoxUidList.TabIndex = 4;
			// 
			// textReadUidNum
			// 
			this.textReadUidNum.Location = new System.Drawing.Point(262, 26);
			this.textReadUidNum.Name = "textReadUidNum";
			this.textReadUidNum.ReadOnly = true;
			this.textReadUidNum.Size = new System.Drawing.Size(36, 19);
			this.textReadUidNum.TabIndex = 3;
			this.textReadUidNum.Text = "0";
			this.textReadUidNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(346, 30);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(24, 12);
			this.label19.TabIndex = 2;
			this.label19.Text = "UID";
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(172, 30);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(92, 12);
			this.label18.TabIndex = 1;
			this.label18.Text = "Number of UID";
			// 
			// btn_rw_read_uid
			// 
			this.btn_rw_read_uid.Location = new System.Drawing.Point(17, 23);
			this.btn_rw_read_uid.Name = "btn_rw_read_uid";
			this.btn_rw_read_uid.Size = new System.Drawing.Size(138, 23);
			this.btn_rw_read_uid.TabIndex = 0;
			this.btn_rw_read_uid.Text = "Retrieve R/W UID";
			this.btn_rw_read_uid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_rw_read_uid.Click += new System.EventHandler(this.btn_rw_read_uid_Click);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.textRwDsfid);
			this.groupBox6.Controls.Add(this.textRwAfi);
			this.groupBox6.Controls.Add(this.label31);
			this.groupBox6.Controls.Add(this.label30);
			this.groupBox6.Controls.Add(this.panel10);
			this.groupBox6.Controls.Add(this.panel9);
			this.groupBox6.Controls.Add(this.panel8);
			this.groupBox6.Controls.Add(this.panel7);
			this.groupBox6.Controls.Add(this.btn_rw_read_afi);
			this.groupBox6.Controls.Add(this.btn_rw_alerm_eas);
			this.groupBox6.Controls.Add(this.btn_rw_read_dsfid);
			this.groupBox6.Controls.Add(this.btn_rw_set_eas);
			this.groupBox6.Controls.Add(this.btn_rw_set_dsfid);
			this.groupBox6.Controls.Add(this.btn_rw_set_afi);
			this.groupBox6.Location = new System.Drawing.Point(27, 349);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(629, 121);
			this.groupBox6.TabIndex = 0;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Read/Write/Lock System Area";
			// 
			// textRwDsfid
			// 
			this.textRwDsfid.Location = new System.Drawing.Point(246, 82);
			this.textRwDsfid.MaxLength = 2;
			this.textRwDsfid.Name = "textRwDsfid";
			this.textRwDsfid.Size = new System.Drawing.Size(37, 19);
			this.textRwDsfid.TabIndex = 36;
			this.textRwDsfid.Text = "00";
			this.textRwDsfid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textRwAfi
			// 
			this.textRwAfi.Location = new System.Drawing.Point(246, 49);
			this.textRwAfi.MaxLength = 2;
			this.textRwAfi.Name = "textRwAfi";
			this.textRwAfi.Size = new System.Drawing.Size(37, 19);
			this.textRwAfi.TabIndex = 35;
			this.textRwAfi.Text = "00";
			this.textRwAfi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label31
			// 
			this.label31.Location = new System.Drawing.Point(164, 83);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(86, 12);
			this.label31.TabIndex = 34;
			this.label31.Text = "DSFID（HEX) ";
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(164, 52);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(65, 12);
			this.label30.TabIndex = 33;
			this.label30.Text = "AFI(HEX)";
			// 
			// panel10
			// 
			this.panel10.Controls.Add(this.rBtn_rw_dsfid_lock_off);
			this.panel10.Controls.Add(this.rBtn_rw_dsfid_lock_on);
			this.panel10.Controls.Add(this.label32);
			this.panel10.Location = new System.Drawing.Point(320, 79);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(136, 24);
			this.panel10.TabIndex = 32;
			// 
			// rBtn_rw_dsfid_lock_off
			// 
			this.rBtn_rw_dsfid_lock_off.Checked = true;
			this.rBtn_rw_dsfid_lock_off.Location = new System.Drawing.Point(80, 4);
			this.rBtn_rw_dsfid_lock_off.Name = "rBtn_rw_dsfid_lock_off";
			this.rBtn_rw_dsfid_lock_off.Size = new System.Drawing.Size(48, 16);
			this.rBtn_rw_dsfid_lock_off.TabIndex = 27;
			this.rBtn_rw_dsfid_lock_off.TabStop = true;
			this.rBtn_rw_dsfid_lock_off.Text = "OFF";
			// 
			// rBtn_rw_dsfid_lock_on
			// 
			this.rBtn_rw_dsfid_lock_on.Location = new System.Drawing.Point(34, 4);
			this.rBtn_rw_dsfid_lock_on.Name = "rBtn_rw_dsfid_lock_on";
			this.rBtn_rw_dsfid_lock_on.Size = new System.Drawing.Size(46, 16);
			this.rBtn_rw_dsfid_lock_on.TabIndex = 26;
			this.rBtn_rw_dsfid_lock_on.Text = "ON";
			// 
			// label32
			// 
			this.label32.Location = new System.Drawing.Point(3, 6);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(29, 12);
			this.label32.TabIndex = 20;
			this.label32.Text = "Lock";
			// 
			// panel9
			// 
			this.panel9.Controls.Add(this.rBtn_rw_afi_lock_off);
			this.panel9.Controls.Add(this.rBtn_rw_afi_lock_on);
			this.panel9.Controls.Add(this.label29);
			this.panel9.Location = new System.Drawing.Point(320, 49);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(136, 24);
			this.panel9.TabIndex = 31;
			// 
			// rBtn_rw_afi_lock_off
			// 
			this.rBtn_rw_afi_lock_off.Checked = true;
			this.rBtn_rw_afi_lock_off.Location = new System.Drawing.Point(80, 4);
			this.rBtn_rw_afi_lock_off.Name = "rBtn_rw_afi_lock_off";
			this.rBtn_rw_afi_lock_off.Size = new System.Drawing.Size(48, 16);
			this.rBtn_rw_afi_lock_off.TabIndex = 27;
			this.rBtn_rw_afi_lock_off.TabStop = true;
			this.rBtn_rw_afi_lock_off.Text = "OFF";
			// 
			// rBtn_rw_afi_lock_on
			// 
			this.rBtn_rw_afi_lock_on.Location = new System.Drawing.Point(34, 4);
			this.rBtn_rw_afi_lock_on.Name = "rBtn_rw_afi_lock_on";
			this.rBtn_rw_afi_lock_on.Size = new System.Drawing.Size(46, 16);
			this.rBtn_rw_afi_lock_on.TabIndex = 26;
			this.rBtn_rw_afi_lock_on.Text = "ON";
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(3, 6);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(29, 12);
			this.label29.TabIndex = 20;
			this.label29.Text = "Lock";
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.rBtn_rw_eas_lock_off);
			this.panel8.Controls.Add(this.rBtn_rw_eas_lock_on);
			this.panel8.Controls.Add(this.label28);
			this.panel8.Location = new System.Drawing.Point(320, 18);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(136, 24);
			this.panel8.TabIndex = 30;
			// 
			// rBtn_rw_eas_lock_off
			// 
			this.rBtn_rw_eas_lock_off.Checked = true;
			this.rBtn_rw_eas_lock_off.Location = new System.Drawing.Point(80, 4);
			this.rBtn_rw_eas_lock_off.Name = "rBtn_rw_eas_lock_off";
			this.rBtn_rw_eas_lock_off.Size = new System.Drawing.Size(45, 16);
			this.rBtn_rw_eas_lock_off.TabIndex = 27;
			this.rBtn_rw_eas_lock_off.TabStop = true;
			this.rBtn_rw_eas_lock_off.Text = "OFF";
			// 
			// rBtn_rw_eas_lock_on
			// 
			this.rBtn_rw_eas_lock_on.Location = new System.Drawing.Point(34, 4);
			this.rBtn_rw_eas_lock_on.Name = "rBtn_rw_eas_lock_on";
			this.rBtn_rw_eas_lock_on.Size = new System.Drawing.Size(46, 16);
			this.rBtn_rw_eas_lock_on.TabIndex = 26;
			this.rBtn_rw_eas_lock_on.Text = "ON";
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(3, 6);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(29, 12);
			this.label28.TabIndex = 20;
			this.label28.Text = "Lock";
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.rBtn_rw_eas_off);
			this.panel7.Controls.Add(this.rBtn_rw_eas_on);
			this.panel7.Controls.Add(this.label27);
			this.panel7.Location = new System.Drawing.Point(161, 18);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(143, 24);
			this.panel7.TabIndex = 29;
			// 
			// rBtn_rw_eas_off
			// 
			this.rBtn_rw_eas_off.Checked = true;
			this.rBtn_rw_eas_off.Location = new System.Drawing.Point(80, 4);
			this.rBtn_rw_eas_off.Name = "rBtn_rw_eas_off";
			this.rBtn_rw_eas_off.Size = new System.Drawing.Size(48, 16);
			this.rBtn_rw_eas_off.TabIndex = 27;
			this.rBtn_rw_eas_off.TabStop = true;
			this.rBtn_rw_eas_off.Text = "OFF";
			// 
			// rBtn_rw_eas_on
			// 
			this.rBtn_rw_eas_on.Location = new System.Drawing.Point(34, 4);
			this.rBtn_rw_eas_on.Name = "rBtn_rw_eas_on";
			this.rBtn_rw_eas_on.Size = new System.Drawing.Size(46, 16);
			this.rBtn_rw_eas_on.TabIndex = 26;
			this.rBtn_rw_eas_on.Text = "ON";
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(3, 6);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(29, 12);
			this.label27.TabIndex = 20;
			this.label27.Text = "EAS";
			// 
			// btn_rw_read_afi
			// 
			this.btn_rw_read_afi.Location = new System.Drawing.Point(465, 47);
			this.btn_rw_read_afi.Name = "btn_rw_read_afi";
			this.btn_rw_read_afi.Size = new System.Drawing.Size(151, 23);
			this.btn_rw_read_afi.TabIndex = 5;
			this.btn_rw_read_afi.Text = "R/W Retrieve AFI";
			this.btn_rw_read_afi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_rw_read_afi.Click += new System.EventHandler(this.btn_rw_read_afi_Click);
			// 
			// btn_rw_alerm_eas
			// 
			this.btn_rw_alerm_eas.Location = new System.Drawing.Point(465, 18);
			this.btn_rw_alerm_eas.Name = "btn_rw_alerm_eas";
			this.btn_rw_alerm_eas.Size = new System.Drawing.Size(151, 23);
			this.btn_rw_alerm_eas.TabIndex = 4;
			this.btn_rw_alerm_eas.Text = "R/W Retrieve EAS Alarm";
			this.btn_rw_alerm_eas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_rw_alerm_eas.Click += new System.EventHandler(this.btn_rw_alerm_eas_Click);
			// 
			// btn_rw_read_dsfid
			// 
			this.btn_rw_read_dsfid.Location = new System.Drawing.Point(465, 76);
			this.btn_rw_read_dsfid.Name = "btn_rw_read_dsfid";
			this.btn_rw_read_dsfid.Size = new System.Drawing.Size(151, 23);
			this.btn_rw_read_dsfid.TabIndex = 3;
			this.btn_rw_read_dsfid.Text = "R/W Retrieve DSFID";
			this.btn_rw_read_dsfid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_rw_read_dsfid.Click += new System.EventHandler(this.btn_rw_read_dsfid_Click);
			// 
			// btn_rw_set_eas
			// 
			this.btn_rw_set_eas.Location = new System.Drawing.Point(17, 18);
			this.btn_rw_set_eas.Name = "btn_rw_set_eas";
			this.btn_rw_set_eas.Size = new System.Drawing.Size(138, 23);
			this.btn_rw_set_eas.TabIndex = 2;
			this.btn_rw_set_eas.Text = "R/W Set EAS";
			this.btn_rw_set_eas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_rw_set_eas.Click += new System.EventHandler(this.btn_rw_set_eas_Click);
			// 
			// btn_rw_set_dsfid
			// 
			this.btn_rw_set_dsfid.Location = new System.Drawing.Point(17, 78);
			this.btn_rw_set_dsfid.Name = "btn_rw_set_dsfid";
			this.btn_rw_set_dsfid.Size = new System.Drawing.Size(138, 23);
			this.btn_rw_set_dsfid.TabIndex = 1;
			this.btn_rw_set_dsfid.Text = "R/W Set DSFID";
			this.btn_rw_set_dsfid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_rw_set_dsfid.Click += new System.EventHandler(this.btn_rw_set_dsfid_Click);
			// 
			// btn_rw_set_afi
			// 
			this.btn_rw_set_afi.Location = new System.Drawing.Point(17, 47);
			this.btn_rw_set_afi.Name = "btn_rw_set_afi";
			this.btn_rw_set_afi.Size = new System.Drawing.Size(138, 23);
			this.btn_rw_set_afi.TabIndex = 0;
			this.btn_rw_set_afi.Text = "R/W Set AFI";
			this.btn_rw_set_afi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_rw_set_afi.Click += new System.EventHandler(this.btn_rw_set_afi_Click);
			// 
			// tabPageOther
			// 
			this.tabPageOther.Controls.Add(this.groupBox2);
			this.tabPageOther.Location = new System.Drawing.Point(4, 21);
			this.tabPageOther.Name = "tabPageOther";
			this.tabPageOther.Size = new System.Drawing.Size(668, 534);
			this.tabPageOther.TabIndex = 2;
			this.tabPageOther.Text = "Other methods";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.panel6);
			this.groupBox2.Controls.Add(this.btn_sound_buzzer);
			this.groupBox2.Location = new System.Drawing.Point(26, 32);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(462, 95);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Sound Buzzer";
			// 
			// btn_sound_buzzer
			// 
			this.btn_sound_buzzer.Location = new System.Drawing.Point(24, 32);
			this.btn_sound_buzzer.Name = "btn_sound_buzzer";
			this.btn_sound_buzzer.Size = new System.Drawing.Size(88, 23);
			this.btn_sound_buzzer.TabIndex = 3;
			this.btn_sound_buzzer.Text = "Sound";
			this.btn_sound_buzzer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_sound_buzzer.Click += new System.EventHandler(this.btn_sound_buzzer_Click);
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.rBtn_buzzer_2sec);
			this.panel6.Controls.Add(this.rBtn_buzzer_1sec);
			this.panel6.Controls.Add(this.rBtn_buzzer_moment);
			this.panel6.Location = new System.Drawing.Point(144, 32);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(288, 24);
			this.panel6.TabIndex = 6;
			// 
			// rBtn_buzzer_2sec
			// 
			this.rBtn_buzzer_2sec.Location = new System.Drawing.Point(192, 4);
			this.rBtn_buzzer_2sec.Name = "rBtn_buzzer_2sec";
			this.rBtn_buzzer_2sec.Size = new System.Drawing.Size(84, 16);
			this.rBtn_buzzer_2sec.TabIndex = 5;
			this.rBtn_buzzer_2sec.Text = "2 seconds";
			// 
			// rBtn_buzzer_1sec
			// 
			this.rBtn_buzzer_1sec.Checked = true;
			this.rBtn_buzzer_1sec.Location = new System.Drawing.Point(96, 4);
			this.rBtn_buzzer_1sec.Name = "rBtn_buzzer_1sec";
			this.rBtn_buzzer_1sec.Size = new System.Drawing.Size(72, 16);
			this.rBtn_buzzer_1sec.TabIndex = 4;
			this.rBtn_buzzer_1sec.TabStop = true;
			this.rBtn_buzzer_1sec.Text = "1 second";
			// 
			// rBtn_buzzer_moment
			// 
			this.rBtn_buzzer_moment.Location = new System.Drawing.Point(2, 4);
			this.rBtn_buzzer_moment.Name = "rBtn_buzzer_moment";
			this.rBtn_buzzer_moment.Size = new System.Drawing.Size(94, 16);
			this.rBtn_buzzer_moment.TabIndex = 3;
			this.rBtn_buzzer_moment.Text = "A moment";
			// 
			// button_exit
			// 
			this.button_exit.Location = new System.Drawing.Point(544, 640);
			this.button_exit.Name = "button_exit";
			this.button_exit.Size = new System.Drawing.Size(137, 35);
			this.button_exit.TabIndex = 4;
			this.button_exit.Text = "&Exit";
			this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
			// 
			// textBoxLog
			// 
			this.textBoxLog.Location = new System.Drawing.Point(16, 577);
			this.textBoxLog.Multiline = true;
			this.textBoxLog.Name = "textBoxLog";
			this.textBoxLog.ReadOnly = true;
			this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxLog.Size = new System.Drawing.Size(504, 102);
			this.textBoxLog.TabIndex = 5;
			this.textBoxLog.Text = "";
			this.textBoxLog.TextChanged += new System.EventHandler(this.textBoxLog_TextChanged);
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(706, 701);
			this.Controls.Add(this.textBoxLog);
			this.Controls.Add(this.tcTest);
			this.Controls.Add(this.button_exit);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.Text = "RFID Trial";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.tcTest.ResumeLayout(false);
			this.tabPagePrint.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.tabPageRW.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.panel10.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.tabPageOther.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Runs the message loop on this form. The form's Load handler opens the device, and if
			// that fails the form closes and Run returns.
			Application.Run(new Form1());
		}

        //----------------------------------------------------
        //［終了］ボタン
        //----------------------------------------------------
        //RFIDの書き込み途中で［終了］ボタンを押してもモジュールが前回のコマンドを
        //実行し終わるまで待って終了するので、Exitをしてもアプリケーションは残る。
        //そこでExitに加え、Application.Exit();で強制的にアプリケーションを閉じる
        //ようにした。
        private void button_exit_Click(object sender, System.EventArgs e){
            // rfpt is closed before Close(). Close() then raises Form1_Closing, which calls
            // rfpt.Close() a second time before Application.Exit ends the loop.
            rfpt.Close();
            Close();
            Application.Exit();
        }

        //----------------------------------------------------
        //［Print RFID Label］ボタン
        //----------------------------------------------------
        private void button_SetPrint_Click(object sender, System.EventArgs e)
        {
            // One-button flow: it opens the template, replaces the two texts, writes Nameplate
            // data, optionally sets lock/EAS/AFI/DSFID, prints, and reads the tag back. Each
            // failure logs and returns, and the finally block closes both objects.
            AppendTimeLog();
            AppendLog("MSG_PRC_1BUTTON_PRINTING_RFID_LABEL");

            // Every return inside this try, and any exception, passes through the finally block
            // below, so rfpt and doc are closed after each attempt whether it succeeded or not.
            try
            {
                //指定したテンプレートファイルを開く
                AppendLog("MSG_PRC_OPEN_TEMPLATE");
                // If Open fails, the handler returns without logging an error code. The finally
                // block still runs.
                if (!doc.Open(textTemplate.Text)) { return; }

                AppendLog("MSG_PRC_GET_PRINT_ERR_INFO");

                //テンプレートの指定したオブジェクトのテキストを書き換える
                AppendLog("MSG_PRC_REPLACE_TEXT");
                // Objects are looked up by name, so the template must contain "objName" and
                // "objCompany". Any exception raised here is caught below and its message replaces
                // the log.
                doc.GetObject("objName").Text = textName.Text;
                doc.GetObject("objCompany").Text = textCompany.Text;

                //Nameplateにデータを書き込む
                if (textWdata1.Text != String.Empty)
                {
                    AppendLog("MSG_PRC_SET_WRITE_DATA");
                    // An empty text box skips this write. The tag argument is null here, while the
                    // R/W tab handlers pass the UID chosen in cBoxUidList.
                    if (!rfpt.WriteTagData(null, MemoryBank.Nameplate, WRITE_BLOCK1, textWdata1.Text))
                    {
                        AppendErrorLog(rfpt);
                        return;
                    }
                }
                if (textWdata2.Text != String.Empty)
                {
                    // The offset is WRITE_BLOCK2 * 4 = 28. Like the first write, it only runs when
                    // its text box is not empty.
                    if (!rfpt.WriteTagData(null, MemoryBank.Nameplate, WRITE_BLOCK2 * 4, textWdata2.Text))
                    {
                        AppendErrorLog(rfpt);
                        return;
                    }
                }

                //bpac動作中はタグを保持する
                if (chBoxRfidPrintOther.Checked)
                {
                    //UserArea　LockSetting
                    Int32 iLockBlockNo;
                    // Optional tag settings run only when the check box is ticked, and they run
                    // before printing. A failure here aborts before anything prints, but after the
                    // Nameplate writes above.
                    Int32 iLockBlockLength;

                    try
                    {
                        // Non-numeric text such as "a" throws in Int32.Parse. The catch logs
                        // invalid input and returns, and nothing is printed.
                        iLockBlockNo = Int32.Parse(textUserLockStart.Text);
                        iLockBlockLength = Int32.Parse(textUserLockLen.Text);
                    }
                    catch
                    {
                        AppendLog("MSG_ERR_INVALID_INPUT_DATA");
                        return;
                    }

                    // A length of 0 skips locking on this path, whereas btn_set_user_lock_Click
                    // rejects lengths below 1.
                    if (iLockBlockLength != 0)
                    {
                        AppendLog("MSG_PRC_LOCK_DATA");
                        if (!rfpt.LockTagData(null, MemoryBank.Nameplate, iLockBlockNo, iLockBlockLength))
                        {
                            AppendLog("MSG_ERR_LOCK_DATA");
                            AppendErrorLog(rfpt);
                            return;
                        }
                    }

                    //EASSetting
                    byte EASSetting;

                    // EAS is stored as one byte at offset 0 of MemoryBank.Lock: 1 when the ON
                    // radio is checked, otherwise 0.
                    AppendLog("MSG_PRC_SET_EAS");
                    //EASOn/Off
                    if (rBtn_eas_on.Checked)
                        EASSetting = 1;
                    else
                        EASSetting = 0;

                    // The EAS byte is always written on this path, even when OFF is chosen, so an
                    // earlier ON state is overwritten with 0.
                    if (!rfpt.WriteTagData(null, MemoryBank.Lock, 0, EASSetting))
                    {
                        AppendLog("MSG_ERR_SET_EAS");
                        AppendErrorLog(rfpt);
                        return;
                    }
                    //EAS Lock Set
                    if (rBtn_eas_lock_on.Checked)
                    {
                        // The EAS lock is requested only when its ON radio is checked. Leaving OFF
                        // checked sends no lock call.
                        if (!rfpt.LockTagData(null, MemoryBank.Lock, 0, 0))
                        {
                            AppendLog("MSG_ERR_SET_EAS");
                            AppendErrorLog(rfpt);
                            return;
                        }
                    }

                    //AFISetting
                    byte AFISetting;
                    AppendLog("MSG_PRC_SET_AFI");
                    try
                    {
                        // The text is parsed as hexadecimal, so "1A" gives 26 and "FF" gives 255.
                        // MaxLength 2 keeps the value within a byte, and empty or non-hex text
                        // throws and is logged as invalid input.
                        AFISetting = Byte.Parse(textAfi.Text, System.Globalization.NumberStyles.HexNumber);
                    }
                    catch
                    {
                        AppendLog("MSG_ERR_INVALID_INPUT_DATA");
                        return;
                    }
                    // The AFI byte goes to offset 0 of MemoryBank.Afi. Its lock call below runs
                    // only when the AFI lock ON radio is checked.
                    if (!rfpt.WriteTagData(null, MemoryBank.Afi, 0, AFISetting))
                    {
                        AppendLog("MSG_ERR_SET_AFI");
                        AppendErrorLog(rfpt);
                        return;
                    }

                    //AFI Lock Set
                    if (rBtn_afi_lock_on.Checked)
                    {
                        if (!rfpt.LockTagData(null, MemoryBank.Afi, 0, 0))
                        {
                            AppendLog("MSG_ERR_SET_AFI");
                            AppendErrorLog(rfpt);
                            return;
                        }
                    }

                    //DsfidSetting
                    byte DsfidSetting;
                    AppendLog("MSG_PRC_SET_DSFID");
                    try
                    {
                        // Uses the same hex parsing as AFI; for example "0F" gives 15. An empty
                        // box throws and ends the handler before printing.
                        DsfidSetting = Byte.Parse(textDsfid.Text, System.Globalization.NumberStyles.HexNumber);
                    }
                    catch
                    {
                        AppendLog("MSG_ERR_INVALID_INPUT_DATA");
                        return;
                    }
                    // The DSFID byte goes to offset 0 of MemoryBank.Dsfid, followed by an optional
                    // lock in the same pattern as EAS and AFI.
                    if (!rfpt.WriteTagData(null, MemoryBank.Dsfid, 0, DsfidSetting))
                    {
                        AppendLog("MSG_ERR_SET_DSFID");
                        AppendErrorLog(rfpt);
                        return;
                    }

                    //DSFID Lock Set
                    if (rBtn_dsfid_lock_on.Checked)
                    {
                        if (!rfpt.LockTagData(null, MemoryBank.Dsfid, 0, 0))
                        {
                            AppendLog("MSG_ERR_SET_DSFID");
                            AppendErrorLog(rfpt);
                            return;
                        }
                    }
                }

                // Printing starts only after all tag writes and locks have succeeded.
                AppendLog("MSG_PRC_DO_PRINT_RFID_LABEL");

                //RFID SampleアプリにおけるPrint処理
                //bcoDisableTagWriteCheck  =   0x20000000  'RFID書き込みチェック無効
                PrintOptionConstants PrintOption = PrintOptionConstants.bcoDisableTagWriteCheck;

                // The document is bound to the same device name that DeviceChange opened for RFID.
                // bcoDisableTagWriteCheck is passed to both StartPrint and PrintOut.
                doc.SetPrinter(DEVICE_NAME, true);
                doc.StartPrint("", PrintOption);

                // Tag read-back happens only when PrintOut succeeds. Otherwise the document's
                // ErrorCode is logged, and EndPrint is skipped because the handler returns.
                if (doc.PrintOut(1, PrintOption))
                {
                    AppendLog("MSG_PRC_GET_UID_READ_RESULT");

                    //UIDの読み込み
                    rfpt.SetTagIdFormat(TagIdFormat.HexString);
                    // With the HexString format set just above, each array element is a UID
                    // string. ErrorCode is checked before the null test, so a null array with no
                    // error is reported as no tag found.
                    object[] sResult = (object[])rfpt.ReadTagId();
                    if (rfpt.ErrorCode != 0)
                    {
                        AppendErrorLog(rfpt);
                        return;
                    }
                    if (sResult == null)
                    {
                        AppendLog("MSG_ERR_RW_TAG_NOT_FOUND");
                        return;
                    }
                    // Every UID in the array is logged, one line each, unlike
                    // button_read_uid_Click, which logs only the first.
                    foreach (String value in sResult)
                    {
                        AppendValueLog("MSG_RET_UID", value);
                    }

                    AppendLog("MSG_PRC_GET_USERDATA_READ_RESULT");

                    //UserArea(HEXdata)の読み込み

                    rfpt.SetUserDataFormat(UserDataFormat.Hex);
                    // Reads bytes 0 to 111 of the Nameplate bank as a hex string. The Hex format
                    // set here stays active on rfpt after this handler returns.
                    String data = (String)rfpt.ReadTagData(null, MemoryBank.Nameplate, 0, USERDATA_LENGTH);
                    if (rfpt.ErrorCode != 0)
                    {
                        AppendErrorLog(rfpt);
                        return;
                    }
                    AppendValueLog("MSG_RET_PRINTED_USERDATA", data);

                    //bpac動作中はタグを保持する
                    if (chBoxRfidPrintOther.Checked)
                    {

                        //EASの状態を表示
                        byte EASSetting = (byte)rfpt.ReadTagData(null, MemoryBank.Lock, 0, 1);
                        // The read result is cast to byte before ErrorCode is tested, so the error
                        // branch applies only when the call returned something castable.
                        if (rfpt.ErrorCode != 0)
                        {
                            AppendLog("MSG_ERR_GET_EAS");
                            AppendErrorLog(rfpt);
                            return;
                        }

                        // 0 is reported as EAS disabled and any non-zero byte as enabled.
                        if (EASSetting == 0)
                        {
                            AppendLog("MSG_PRC_GET_EAS_DISABLED");
                        }
                        else
                        {
                            AppendLog("MSG_PRC_GET_EAS_ENABLED");
                        }

                        //AFIをHEX型の文字列で表示
                        byte AfiRet = (byte)rfpt.ReadTagData(null, MemoryBank.Afi, 0, 1);
                        if (rfpt.ErrorCode != 0)
                        {
                            AppendLog("MSG_ERR_GET_AFI");
                            AppendErrorLog(rfpt);
                            return;
                        }
                        // X2 formats the byte as two uppercase hex digits, so 10 is shown as "0A".
                        AppendValueLog("MSG_PRC_GET_AFI", AfiRet.ToString("X2"));

                        //Dsfid
                        byte DsfidRet = (byte)rfpt.ReadTagData(null, MemoryBank.Dsfid, 0, 1);
                        if (rfpt.ErrorCode != 0)
                        {
                            AppendLog("MSG_ERR_GET_DSFID");
                            AppendErrorLog(rfpt);
                            return;
                        }
                        AppendValueLog("MSG_PRC_GET_DSFID", DsfidRet.ToString("X2"));
                    }
                }
                else
                {
                    AppendErrorLog(doc);
                    return;
                }

                // EndPrint is reached only on the successful PrintOut path.
                doc.EndPrint();

                //指定したテンプレートファイルを閉じる
                AppendLog("MSG_PRC_CLOSE_TEMPLATE");
                // rfpt is closed here and again in the finally block. After this handler, RFID
                // handlers need DeviceChange, through a tab switch, to reopen the device.
                rfpt.Close();
                AppendLog("MSG_RET_SUCCESSED_PRINTING");
            }
            catch (Exception exc)
            {
                // The exception message replaces the whole log text instead of being appended.
                textBoxLog.Text = exc.Message;
                return;
            }
            finally
            {
                // Runs on success, on early return and after an exception, leaving both the RFID
                // connection and the template closed.
                rfpt.Close();
                doc.Close();
            }
        }

        //----------------------------------------------------
        //［Open Template］ボタン
        //----------------------------------------------------
        private void button_open_Click(object sender, System.EventArgs e)
        {
            // Step (1): opens the template into the shared doc, where it stays open for steps 2 to
            // 7 until step 8 closes it.
            AppendTimeLog();
            AppendLog("MSG_PRC_OPEN_TEMPLATE");
 
            //指定したテンプレートファイルを開く
            bool boRet = doc.Open(textTemplate.Text);
            if (!boRet)
            {
                AppendLog("MSG_ERR_CANT_OPEN_TEMPLATE");
                AppendErrorLog(doc);
                return;
            }

            // The path is wrapped in double quotes in the log so leading or trailing spaces are
            // visible.
            AppendValueLog("MSG_PRC_OPEN_FILE", "\"" + textTemplate.Text + "\"");
        }

        //----------------------------------------------------
        //［Retrieve Printer Status］ボタン
        //----------------------------------------------------
        private void button_print_status_Click(object sender, System.EventArgs e)
        {
            // Step (2) needs an open template. Both getters report failure through doc.ErrorCode
            // rather than a return flag, so ErrorCode is checked after each call.
            AppendTimeLog();
            AppendLog("MSG_PRC_GET_PRINT_STATUS");

            //MediaNameの取得
            String mediaName = doc.GetMediaName();
            if (doc.ErrorCode != 0)
            {
                AppendErrorLog(doc);
                return;
            }

            //MediaIDの取得
            int mediaID = doc.GetMediaId();
            if (doc.ErrorCode != 0)
            {
                AppendErrorLog(doc);
                return;
            }

            // These lines are appended directly with fixed labels instead of resource keys.
            textBoxLog.Text += String.Format("MediaName      : {0}", mediaName) + System.Environment.NewLine;
            textBoxLog.Text += String.Format("MediaID        : {0}", mediaID) + System.Environment.NewLine;
            textBoxLog.Text += System.Environment.NewLine;
        }

        //----------------------------------------------------
        //［(3-1) Replace String1］ボタン
        //----------------------------------------------------
        private void button_set_text1_Click(object sender, System.EventArgs e)
        {
            // Step (3-1) looks up the editable text object "Name" by index, unlike the one-button
            // path, which uses GetObject("objName").
            AppendTimeLog();
            AppendLog("MSG_PRC_REPLACE_TEXT");

            //プロパティ[編集可能]が有効になっているオブジェクトに対して、テキストを設定
            int iObjectIndex = doc.GetTextIndex("Name");
            // The index from GetTextIndex is passed unchecked to SetText. A failed SetText logs
            // doc's error code.
            bool boRet = doc.SetText(iObjectIndex, textName.Text);
            if (!boRet)
            {
                AppendLog("MSG_ERR_REPLACE_TEXT");
                AppendErrorLog(doc);
                return;
            }

            // The replaced value is echoed only after SetText reports success.
            textBoxLog.Text += "Name" + " : " + textName.Text + System.Environment.NewLine;

        }

        //----------------------------------------------------
        //［(3-2) Replace String2］ボタン
        //----------------------------------------------------
        private void button_set_text2_Click(object sender, System.EventArgs e)
        {

            // Step (3-2) follows the same index lookup and SetText pattern as step (3-1), for the
            // "Company" object.
            AppendTimeLog();
            AppendLog("MSG_PRC_REPLACE_TEXT");

            //プロパティ[編集可能]が有効になっているオブジェクトに対して、テキストを設定
            int iObjectIndex = doc.GetTextIndex("Company");
            bool boRet = doc.SetText(iObjectIndex, textCompany.Text);
            if (!boRet)
            {
                AppendLog("MSG_ERR_REPLACE_TEXT");
                AppendErrorLog(doc);
                return;
            }

            textBoxLog.Text += "Company" + " : " + textCompany.Text + System.Environment.NewLine;
        }

        //----------------------------------------------------
        //［(4-1) Write Data To Tag 1］ボタン
        //----------------------------------------------------
        private void button_set_write_data1_Click(object sender, System.EventArgs e)
        {
            // Step (4-1) writes textWdata1 to the Nameplate bank of the tag at offset WRITE_BLOCK1
            // (0). How the text is encoded depends on rfpt's current user-data format.
            AppendTimeLog();
            AppendLog("MSG_PRC_SET_WRITE_DATA");

            //Nameplateに対してのデータ書き込み
            bool boRet;
            // WRITE_BLOCK1 is passed without scaling. Because it is 0, the block and the byte
            // offset coincide.
            int iWriteStartBlock = WRITE_BLOCK1;

            // The text is sent as is, even when empty. In Hex format the box must hold hex digits;
            // in Text format the characters are written.
            boRet = rfpt.WriteTagData(null, MemoryBank.Nameplate, iWriteStartBlock, textWdata1.Text);
            if (!boRet)
            {
                AppendLog("MSG_ERR_SET_WRITE_DATA");
                AppendErrorLog(rfpt);
                return;
            }
            // The log shows the block number with format "D", for example "0".
            AppendValueLog("MSG_RET_START_BLOCK", WRITE_BLOCK1.ToString("D"));
            AppendValueLog("MSG_RET_WRITE_DATA", textWdata1.Text);

            //HEXモードはオンかどうかを確認
            if (rfpt.GetUserDataFormat().Equals(UserDataFormat.Text))
            {
                // The format reported here is whatever was last set: the HEX/TEXT radio through
                // DeviceChange or rBtnHex_CheckedChanged, or a read step. Step (7) and the
                // one-button print leave it at Hex.
                AppendLog("MSG_RET_STR_FLAG_TEXT");
            }
            else
            {
                AppendLog("MSG_RET_STR_FLAG_HEX");
            }
        }

        //----------------------------------------------------
        //［(4-2) Write Data To Tag 2］ボタン
        //----------------------------------------------------
        private void button_set_write_data2_Click(object sender, System.EventArgs e)
        {
            // Step (4-2) mirrors step (4-1) for textWdata2.
            AppendTimeLog();
            AppendLog("MSG_PRC_SET_WRITE_DATA");

            //Nameplateに対してのデータ書き込み
            bool boRet;
            // 7 * 4 = 28 is the byte offset passed to WriteTagData, while the log below shows
            // block 7.
            int iWriteStartByte = WRITE_BLOCK2 * 4;

            boRet = rfpt.WriteTagData(null, MemoryBank.Nameplate, iWriteStartByte, textWdata2.Text);
            if (!boRet)
            {
                AppendLog("MSG_ERR_SET_WRITE_DATA");
                AppendErrorLog(rfpt);
                return;
            }
            AppendValueLog("MSG_RET_START_BLOCK", WRITE_BLOCK2.ToString("D"));
            AppendValueLog("MSG_RET_WRITE_DATA", textWdata2.Text);

            //HEXモードはオンかどうかを確認
            if (rfpt.GetUserDataFormat().Equals(UserDataFormat.Text))
            {
                AppendLog("MSG_RET_STR_FLAG_TEXT");
            }
            else
            {
                AppendLog("MSG_RET_STR_FLAG_HEX");
            }
        }

        //----------------------------------------------------
        //［(5) Print RFID Label］ボタン
        //----------------------------------------------------
        private void button_print_Click(object sender, System.EventArgs e)
        {
            // Step (5) needs a template open from step (1). StartPrint, PrintOut and EndPrint are
            // each checked, and the first failure logs doc's error code and stops.
            AppendTimeLog();
            AppendLog("MSG_PRC_PRINT_RFID_LABEL");

            //bcoDisableTagWriteCheck  =   0x20000000  'RFID書き込みチェック無効
            bpac.PrintOptionConstants option = bpac.PrintOptionConstants.bcoDisableTagWriteCheck;

            doc.SetPrinter(DEVICE_NAME, true);
            // Uses the same bcoDisableTagWriteCheck option as the one-button print, passed to both
            // StartPrint and PrintOut.
            if (!doc.StartPrint("", option))
            {
                AppendErrorLog(doc);
                return;

            }
            if (!doc.PrintOut(1, option))
            {
                AppendErrorLog(doc);
                return;
            }
            if (!doc.EndPrint())
            {
                AppendErrorLog(doc);
                return;
            }

            AppendLog("MSG_RET_SUCCESSED_PRINTING");
        }

        //----------------------------------------------------
        //［(6) Retrieve Tag UID］ボタン
        //----------------------------------------------------
        private void button_read_uid_Click(object sender, System.EventArgs e)
        {
            AppendTimeLog();
            AppendLog("MSG_PRC_GET_UID_READ_RESULT");

            //テキストとして文字列を取得する
            rfpt.SetTagIdFormat(TagIdFormat.HexString);
            // The HexString format set just above makes each returned element a UID string.
            object[] objStIDS = (object[])rfpt.ReadTagId();
            //UID読み込み結果を確認
            if (rfpt.ErrorCode != 0)
            {
                AppendLog("MSG_ERR_GET_UID_READ_RESULT");
                AppendErrorLog(rfpt);
                return;
            }
            // A null array with no error means no tag was found.
            if (objStIDS == null)
            {
                AppendLog("MSG_ERR_RW_TAG_NOT_FOUND");
                return;
            }

            //文字列に変換
            String strRet = objStIDS[0].ToString();
            // Only element 0 is logged. When several tags respond, the rest are ignored here; the
            // R/W tab lists all of them.
            AppendValueLog("MSG_RET_UID", strRet);
        }

        //----------------------------------------------------
        //［(7) Retrieve User Data］ボタン
        //----------------------------------------------------
        private void button_read_user_Click(object sender, System.EventArgs e)
        {
            // Step (7) reads the Nameplate bank three times: as text from WRITE_BLOCK1, as text
            // from WRITE_BLOCK2, and as hex over all 112 bytes. The format is left at Hex
            // afterwards.
            AppendTimeLog();
            AppendLog("MSG_PRC_GET_USERDATA_READ_RESULT");

            rfpt.SetUserDataFormat(UserDataFormat.Text);

            // 0 * 4 = 0, so this read covers all 112 bytes as text.
            int iReadStart = WRITE_BLOCK1 * 4;
            String readText1 = (String)rfpt.ReadTagData(null, MemoryBank.Nameplate, iReadStart, USERDATA_LENGTH - iReadStart);
            if (rfpt.ErrorCode != 0)
            {
                AppendLog("MSG_ERR_GET_USERDATA_READ_RESULT");
                AppendErrorLog(rfpt);
                return;
            }
            // The start moves to 28, so the length is 112 - 28 = 84 bytes, ending at the same byte
            // 111 as the first read.
            iReadStart = WRITE_BLOCK2 * 4;
            String readText2 = (String)rfpt.ReadTagData(null, MemoryBank.Nameplate, iReadStart, USERDATA_LENGTH - iReadStart);
            if (rfpt.ErrorCode != 0)
            {
                AppendLog("MSG_ERR_GET_USERDATA_READ_RESULT");
                AppendErrorLog(rfpt);
                return;
            }

            // The hex read always starts at 0 and covers USERDATA_LENGTH bytes, so it shows both
            // write regions together.
            rfpt.SetUserDataFormat(UserDataFormat.Hex);
            String readHex = (String)rfpt.ReadTagData(null, MemoryBank.Nameplate, 0, USERDATA_LENGTH);
            if (rfpt.ErrorCode != 0)
            {
                AppendLog("MSG_ERR_GET_USERDATA_READ_RESULT");
                AppendErrorLog(rfpt);
                return;
            }

            //HEXデータと変換結果文字列を並べて表示する。
            System.Text.StringBuilder stb = new System.Text.StringBuilder();
            // Puts the two text reads and the hex dump in one block, with block numbers 0 and 7 as
            // labels.
            stb.Append("UserData(TEXT)    =" + System.Environment.NewLine);
            stb.Append("block " + WRITE_BLOCK1 + "  : " + readText1 + System.Environment.NewLine);
            stb.Append("block " + WRITE_BLOCK2 + "  : " + readText2);
            stb.Append(System.Environment.NewLine + System.Environment.NewLine);
            stb.Append("UserData(HEX)    = " + System.Environment.NewLine);
            stb.Append(readHex);

            // Appended in one assignment, so the log's TextChanged scroll fires once.
            textBoxLog.Text += stb.ToString();

        }

        //----------------------------------------------------
        //［(8) Close Template］ボタン
        //----------------------------------------------------
        private void button_close_Click(object sender, System.EventArgs e)
        {
            // Step (8) closes the shared template. Later single steps need step (1) again.
            AppendTimeLog();
            AppendLog("MSG_PRC_CLOSE_TEMPLATE");
 
            bool boRet = doc.Close();
            if (!boRet)
            {
                AppendErrorLog(doc);
                return;
            }
        }

        // 以下RFIDに関する処理
        //----------------------------------------------------
        //［Set User Data Lock］ボタン
        //----------------------------------------------------
        private void btn_set_user_lock_Click(object sender, System.EventArgs e)
        {
            // Locks a range of Nameplate blocks on the current tag, with the tag argument null,
            // using the two print-tab text boxes.
            AppendTimeLog();
            AppendLog("MSG_PRC_LOCK_DATA");

            //イニシャライズ
            bool boRet;
            int iLockBlockNo;
            int iLockBlockLength;

            //テキストボックス内にOverフローアクセスを防ぐ
            try
            {
                // Non-numeric input in either box throws and is reported as invalid input before
                // any tag call.
                iLockBlockNo = Int32.Parse(textUserLockStart.Text);
                iLockBlockLength = Int32.Parse(textUserLockLen.Text);
            }
            catch
            {
                AppendLog("MSG_ERR_INVALID_INPUT_DATA");
                return;
            }

            //データ長に制限を設ける
            if (iLockBlockLength < 1)
            {
                AppendLog("MSG_ERR_LOCK_BLOCK_AREA");
                return;
            }

            // At this point the length is at least 1, because lengths below 1 were rejected just
            // above.
            boRet = rfpt.LockTagData(null, MemoryBank.Nameplate, iLockBlockNo, iLockBlockLength);
            if (!boRet)
            {
                AppendLog("MSG_ERR_LOCK_DATA");
                AppendErrorLog(rfpt);
                return;
            }

            //ロック結果
            AppendValueLog("MSG_RET_RW_LOCK_AREA", "    =");
            // The log shows the inclusive block range. For example, start 3 with length 4 prints
            // "Block [ 3 - 6 ]", and length 1 prints "Block [ 3 ]".
            if (iLockBlockLength > 1)
            {
                textBoxLog.Text += "    Block [ " + iLockBlockNo + " - " + (iLockBlockNo + iLockBlockLength - 1) +
                " ]" + System.Environment.NewLine;
            }
            else if (iLockBlockLength == 1)
            {
                textBoxLog.Text += "    Block [ " + iLockBlockNo + " ]" + System.Environment.NewLine;
            }
            else
            {
                AppendLog("MSG_RET_NOT_LOCKED");
            }
        }

        //----------------------------------------------------
        //［Set EAS］ボタン
        //----------------------------------------------------
        private void btn_set_eas_print_Click(object sender, System.EventArgs e)
        {
            // Writes the EAS byte (1 for ON, 0 for OFF) to MemoryBank.Lock offset 0, then locks it
            // if the lock radio is ON.
            AppendTimeLog();
            AppendLog("MSG_PRC_SET_EAS");

            bool boRet;
            byte setEAS;
            int lockEAS;

            //EAS Setting is ON/OFF
            if (rBtn_eas_on.Checked)
                setEAS = 1;
            else
                setEAS = 0;

            //Eas Setting lock ON/OFF
            if (rBtn_eas_lock_on.Checked)
                lockEAS = 1;
            else
                lockEAS = 0;

            // The write always happens first. If it fails, no lock is attempted.
            boRet = rfpt.WriteTagData(null, MemoryBank.Lock, 0, setEAS);
            if (!boRet)
            {
                AppendLog("MSG_ERR_SET_EAS");
                AppendErrorLog(rfpt);
                return;
            }
            // Sends a lock of length 1 at offset 0 of the Lock bank.
            if (lockEAS == 1)
            {
                boRet = rfpt.LockTagData(null, MemoryBank.Lock, 0, 1);
                if (!boRet)
                {
                    AppendLog("MSG_ERR_SET_EAS");
                    AppendErrorLog(rfpt);
                    return;
                }
            }
            AppendLog("MSG_RET_SET_EAS_SUCCESSED");
        }

        //----------------------------------------------------
        //［Set AFI］ボタン
        //----------------------------------------------------
        private void btn_set_afi_print_Click(object sender, System.EventArgs e)
        {
            // Parses the two-character hex AFI, writes it to MemoryBank.Afi offset 0, and
            // optionally locks it.
            AppendTimeLog();
            AppendLog("MSG_PRC_SET_AFI");
            bool boRet;
            byte afi;
            int lockAFI;

            //テキストボックス内にOverフローアクセスを防ぐ
            try
            {
                // Hex parsing: "1A" gives 26. Empty or non-hex text ends the handler with an
                // invalid-input message.
                afi = Byte.Parse(textAfi.Text, System.Globalization.NumberStyles.HexNumber);
            }
            catch
            {
                AppendLog("MSG_ERR_INVALID_INPUT_DATA");
                return;
            }

            //lockAFIはIs Lock? 0:OFF 1:ON
            if (rBtn_afi_lock_on.Checked)
                lockAFI = 1;
            else
                lockAFI = 0;

            // The write comes before the lock, so a locked AFI holds the value just written.
            boRet = rfpt.WriteTagData(null, MemoryBank.Afi, 0, afi);
            if (!boRet)
            {
                AppendLog("MSG_ERR_SET_AFI");
                AppendErrorLog(rfpt);
                return;
            }

            if (lockAFI == 1)
            {
                boRet = rfpt.LockTagData(null, MemoryBank.Afi, 0, 1);
                if (!boRet)
                {
                    AppendLog("MSG_ERR_SET_AFI");
                    AppendErrorLog(rfpt);
                    return;
                }
            }
            AppendLog("MSG_RET_SET_AFI_SUCCESSED");
        }

        //----------------------------------------------------
        //［Set DSFID］ボタン
        //----------------------------------------------------
        private void btn_set_dsfid_print_Click(object sender, System.EventArgs e)
        {
            // The DSFID counterpart of btn_set_afi_print_Click, using textDsfid, MemoryBank.Dsfid
            // and the DSFID lock radios.
            AppendTimeLog();
            AppendLog("MSG_PRC_SET_DSFID");

            bool boRet;
            byte dsfid;
            int lockDSFID;

            //テキストボックス内のデータをOverフローから防ぐ
            try
            {
                // "00" (the default) parses to 0, and "FF" parses to 255.
                dsfid = Byte.Parse(textDsfid.Text, System.Globalization.NumberStyles.HexNumber);
            }
            catch
            {
                AppendLog("MSG_ERR_INVALID_INPUT_DATA");
                return;
            }

            //dsfidLockの値が1の際はON 0の際はOFF
            if (rBtn_dsfid_lock_on.Checked)
                lockDSFID = 1;
            else
                lockDSFID = 0;

            // If the write fails, the lock is skipped and the DSFID error is logged.
            boRet = rfpt.WriteTagData(null, MemoryBank.Dsfid, 0, dsfid);
            if (!boRet)
            {
                AppendLog("MSG_ERR_SET_DSFID");
                AppendErrorLog(rfpt);
                return;
            }

            if (lockDSFID == 1)
            {
                boRet = rfpt.LockTagData(null, MemoryBank.Dsfid, 0, 1);
                if (!boRet)
                {
                    AppendLog("MSG_ERR_SET_DSFID");
                    AppendErrorLog(rfpt);
                    return;
                }
            }

            AppendLog("MSG_RET_SET_DSFID_SUCCESSED");
        }

        //----------------------------------------------------
        //［Retrieve EAS］ボタン
        //----------------------------------------------------
        private void btn_get_eas_print_Click(object sender, System.EventArgs e)
        {
            // Reads one byte from MemoryBank.Lock offset 0, the same place the Set EAS handlers
            // write.
            AppendTimeLog();

            //Lockの状態を表示
            byte EASSetting = (byte)rfpt.ReadTagData(null, MemoryBank.Lock, 0, 1);
            // The value is cast to byte before ErrorCode is checked.
            if (rfpt.ErrorCode != 0)
            {
                AppendLog("MSG_ERR_GET_EAS");
                AppendErrorLog(rfpt);
                return;
            }

            // 0 means disabled and any other value enabled, matching the one-button read-back.
            if (EASSetting == 0)
            {
                AppendLog("MSG_PRC_GET_EAS_DISABLED");
            }
            else
            {
                AppendLog("MSG_PRC_GET_EAS_ENABLED");
            }



        }

        //----------------------------------------------------
        //［Retrieve AFI］ボタン
        //----------------------------------------------------
        private void btn_get_afi_print_Click(object sender, System.EventArgs e)
        {
            // Reads one AFI byte from the tag with a null tag argument.
            AppendTimeLog();

            //AFIをHEX型の文字列で表示
            byte afi = (byte)rfpt.ReadTagData(null, MemoryBank.Afi, 0, 1);
            if (rfpt.ErrorCode != 0)
            {
                AppendLog("MSG_ERR_GET_AFI");
                AppendErrorLog(rfpt);
                return;
            }

            // Shown as two uppercase hex digits, so 5 appears as "05".
            AppendValueLog("MSG_PRC_GET_AFI", afi.ToString("X2"));


        }

        //----------------------------------------------------
        //［Retrieve DSFID］ボタン
        //----------------------------------------------------
        private void btn_get_dsfid_print_Click(object sender, System.EventArgs e)
        {
            // Reads one DSFID byte in the same way and logs it as two hex digits.
            AppendTimeLog();

            byte dsfid = (byte)rfpt.ReadTagData(null, MemoryBank.Dsfid, 0, 1);
            if (rfpt.ErrorCode != 0)
            {
                AppendLog("MSG_ERR_GET_DSFID");
                AppendErrorLog(rfpt);
                return;
            }

            AppendValueLog("MSG_PRC_GET_DSFID", dsfid.ToString("X2"));
        }

        //-----------------------------------------------------------
        //以下 RFID R/W Closer(R/W Operationタブ)のボタンイベントの処理
        //-----------------------------------------------------------

        //----------------------------------------------------
        //［Retrieve R/W UID］ボタン
        //----------------------------------------------------
        private void btn_rw_read_uid_Click(object sender, System.EventArgs e)
        {
            // Reads every tag in range and fills cBoxUidList. The other R/W tab handlers target
            // the tag whose UID is in that box's text.
            AppendTimeLog();
            AppendLog("MSG_PRC_RW_GET_UID");

            // The count and list are cleared before reading, so a failed or empty read leaves "0"
            // and no selection.
            textReadUidNum.Text = "0";
            cBoxUidList.Items.Clear();
            cBoxUidList.Text = "";

            object[] stids;
            int uidnum = 0;

            //UID種類宣言
            rfpt.SetTagIdFormat(TagIdFormat.HexString);

            //UIDを取得する
            stids = (object[])rfpt.ReadTagId();
            if (rfpt.ErrorCode != 0)
            {
                AppendLog("MSG_ERR_RW_FAILED_GETTING_UID");
                AppendErrorLog(rfpt);
                return;
            }

            //UIDのタグ個数を取得
            if (stids == null)
            {
                AppendLog("MSG_ERR_RW_TAG_NOT_FOUND");
                return;
            }
            else
            {
                // The count comes from the array length, for example 3 when three tags answer.
                uidnum = stids.Length;
            }

            //UIDの個数を表示
            textReadUidNum.Text = uidnum.ToString();

            //(読んだ)UIDをアドレス付きで表示
            for (int i = 0; i < uidnum; i++)
            {
                // Each element is added as the object returned, which here is a hex UID string.
                cBoxUidList.Items.Add(stids[i]);
            }

            // Selecting index 0 puts the first UID into cBoxUidList.Text, so later R/W operations
            // address that tag until the user picks another.
            cBoxUidList.SelectedIndex = 0;



            // Logs the count, then one numbered line per UID, such as "    0 : " followed by the
            // UID.
            AppendValueLog("MSG_RET_RW_NUM_OF_UIDS", uidnum.ToString("D"));
            for (int i = 0; i < uidnum; i++)
            {
                // The index shown matches the UID's position in cBoxUidList.
                textBoxLog.Text += "    " + i + " : " + stids[i] + System.Environment.NewLine;
            }
        }

        //----------------------------------------------------
        //［R/W Read User］ボタン
        //----------------------------------------------------
        private void btn_rw_read_user_Click(object sender, System.EventArgs e)
        {

            // Reads user data from the tag named in cBoxUidList.Text, starting at a block number
            // and reading a byte count.
            AppendTimeLog();
            AppendLog("MSG_PRC_RW_READ_USERDATA");

            // The combo text is used as typed or selected. It is empty if no UID read has filled
            // it.
            string strUID = cBoxUidList.Text;
            object readdata;

            //テキストボックスのパラメータの取得
            int StartBlock;
            int Length;
            int Offset;

            try
            {
                StartBlock = Int32.Parse(textRwReadStart.Text);
                Length = Int32.Parse(textRwReadLen.Text);
                // Block to byte offset: start block 5 gives offset 20. Length is taken as bytes,
                // as the "Byte Length" label states.
                Offset = StartBlock * 4;
            }
            catch
            {
                AppendLog("MSG_ERR_INVALID_INPUT_DATA");
                return;
            }

            //データ形式を見る。
            if (rBtnHex.Checked)
            {
                // The radio decides the format immediately before the read, so the returned object
                // is a hex string or text accordingly.
                rfpt.SetUserDataFormat(UserDataFormat.Hex);
            }
            else
            {
                rfpt.SetUserDataFormat(UserDataFormat.Text);
            }

            //データの取得
            readdata = rfpt.ReadTagData(strUID, MemoryBank.Nameplate, Offset, Length);
            if (rfpt.ErrorCode != 0)
            {
                AppendLog("MSG_ERR_RW_FAILED_READING_USERDATA");
                AppendErrorLog(rfpt);
                return;
            }

            AppendValueLog("MSG_RET_RW_READ_START_BLOCK", StartBlock.ToString("D"));
            // The branch checks rfpt's format again rather than the radio, and in both cases logs
            // readdata.ToString().
            if (rfpt.GetUserDataFormat() == UserDataFormat.Hex)
            {
                //Hexモードで表示
                AppendValueLog("MSG_RET_RW_READ_DATA_HEX", readdata.ToString());
            }
            else
                if (rfpt.GetUserDataFormat() == UserDataFormat.Text)
            {
                //Textで表示
                AppendValueLog("MSG_RET_RW_READ_DATA_TEXT", readdata.ToString());
            }
            else
            {
                AssertError("MSG_ASSERT_USERDATAFORMAT");
            }
        }

        //----------------------------------------------------
        //［R/W Write User］ボタン
        //----------------------------------------------------
        private void btn_rw_write_user_Click(object sender, System.EventArgs e)
        {
            // Writes textRwWriteData to the selected tag at start block * 4. The data is
            // interpreted in rfpt's current format, which tracks the HEX/TEXT radio.
            AppendTimeLog();
            AppendLog("MSG_PRC_RW_WRITE_USERDATA");

            bool boRet;
            string strUID = cBoxUidList.Text;

            //テキストボックスのパラメータの取得
            int StartBlock;
            int Offset;
            try
            {
                StartBlock = Int32.Parse(textRwWriteStart.Text);
                // For example, block 2 becomes byte offset 8.
                Offset = StartBlock * 4;
            }
            catch
            {
                AppendLog("MSG_ERR_INVALID_INPUT_DATA");
                return;
            }

            // The text is passed as entered. In Hex format it must be hex digits, in Text format
            // any characters.
            String writedata = textRwWriteData.Text;

            //Objectタグへデータの書き込み
            boRet = rfpt.WriteTagData(strUID, MemoryBank.Nameplate, Offset, writedata);
            if (!boRet)
            {
                AppendLog("MSG_ERR_RW_WRITE_USERDATA");
                AppendErrorLog(rfpt);
                return;
            }

            AppendValueLog("MSG_RET_WRITE_START_BLOCK", StartBlock.ToString("D"));
            // The log label follows rfpt's current format, which matches the radio unless a
            // print-tab step changed it since.
            if (rfpt.GetUserDataFormat() == UserDataFormat.Hex)
            {
                AppendValueLog("MSG_RET_RW_WRITE_DATA_HEX", writedata);
            }
            else
                if (rfpt.GetUserDataFormat() == UserDataFormat.Text)
            {
                AppendValueLog("MSG_RET_RW_WRITE_DATA_TEXT", writedata);
            }
            else
            {
                AssertError("MSG_ASSERT_USERDATAFORMAT");
            }
        }

        //----------------------------------------------------
        //［R/W Lock User］ボタン
        //----------------------------------------------------
        private void btn_rw_set_lock_user_Click(object sender, System.EventArgs e)
        {
            // Locks a Nameplate block range on the tag selected in cBoxUidList.
            AppendTimeLog();
            AppendLog("MSG_PRC_RW_SET_LOCK");

            string strUID = cBoxUidList.Text;
            int StartBlock;
            int LockLength;

            //テキストボックスのパラメータの取得
            try
            {
                StartBlock = Int32.Parse(textRwUserLockStart.Text);
                LockLength = Int32.Parse(textRwUserLockLen.Text);
            }
            catch
            {
                AppendLog("MSG_ERR_INVALID_INPUT_DATA");
                return;
            }

            // There is no minimum-length check on this tab, so the length goes to LockTagData as
            // entered, including 0.
            bool boRet = rfpt.LockTagData(strUID, MemoryBank.Nameplate, StartBlock, LockLength);
            if (!boRet)
            {
                AppendLog("MSG_ERR_RW_FAILED_SETTING_LOCK");
                AppendErrorLog(rfpt);
                return;
            }

            AppendValueLog("MSG_RET_RW_LOCK_AREA", "    =");
            // Same inclusive-range display as the print tab: start 0 with length 2 shows "Block [
            // 0 - 1 ]". Lengths of 0 or below log the not-locked message.
            if (LockLength > 1)
            {
                textBoxLog.Text += "    Block [ " + StartBlock + " - " + (StartBlock + LockLength - 1) +
                " ]" + System.Environment.NewLine;
            }
            else if (LockLength == 1)
            {
                textBoxLog.Text += "    Block [ " + StartBlock + " ]" + System.Environment.NewLine;
            }
            else
            {
                AppendLog("MSG_RET_NOT_LOCKED");
            }
        }

        //----------------------------------------------------
        //［R/W Retrieve Lock］ボタン
        //----------------------------------------------------
        private void btn_rw_read_lock_user_Click(object sender, System.EventArgs e)
        {
            // Shows which Nameplate blocks of the selected tag are locked.
            AppendTimeLog();
            AppendLog("MSG_PRC_RW_GET_LOCK");

            string strUID = cBoxUidList.Text;

            // The result is used as an array with one element per block. ErrorCode is checked
            // before it is touched.
            object lockinfo = rfpt.GetTagDataLocked(strUID, MemoryBank.Nameplate);

            if (rfpt.ErrorCode != 0)
            {
                AppendLog("MSG_ERR_RW_GETTING_LOCK");
                AppendErrorLog(rfpt);
                return;
            }

            AppendValueLog("MSG_RET_RW_GET_LOCK", "");
            // n is the number of blocks reported by the tag.
            int n = ((System.Array)lockinfo).Length;
            textBoxLog.Text += "Block : ";
            for (int i = 0; i < n; i++)
            {
                // Only elements equal to the int 1 count as locked. Each is printed as a two-digit
                // block index, so locks on blocks 0 and 3 give "Block : 00 03 ".
                if (((System.Array)lockinfo).GetValue(i).Equals(1))
                {
                    textBoxLog.Text += i.ToString("D2") + " ";
                }
            }
            textBoxLog.Text += System.Environment.NewLine;

        }

        //----------------------------------------------------
        //［R/W Set EAS］ボタン
        //----------------------------------------------------
        private void btn_rw_set_eas_Click(object sender, System.EventArgs e)
        {
            // The R/W tab's Set EAS writes 1 or 0 to MemoryBank.Lock offset 0 of the selected tag,
            // then optionally locks it.
            AppendTimeLog();
            AppendLog("MSG_PRC_SET_EAS");

            string strUID = cBoxUidList.Text;

            //EASOn/Off
            byte setvalue;
            if (rBtn_rw_eas_on.Checked)
                setvalue = 1;
            else
                setvalue = 0;

            //Lock ON/OFF
            int boLock;
            if (rBtn_rw_eas_lock_on.Checked)
                boLock = 1;
            else
                boLock = 0;

            // If the write fails, the handler returns before the lock step.
            if (!rfpt.WriteTagData(strUID, MemoryBank.Lock, 0, setvalue))
            {
                AppendLog("MSG_RET_RW_SET_EAS_FAILED");
                AppendErrorLog(rfpt);
                return;
            }

            // Because && short-circuits, LockTagData is called only when boLock is 1, and a failed
            // lock gets the same message as a failed write.
            if (boLock == 1 && !rfpt.LockTagData(strUID, MemoryBank.Lock, 0, 1))
            {
                AppendLog("MSG_RET_RW_SET_EAS_FAILED");
                AppendErrorLog(rfpt);
                return;
            }

            AppendLog("MSG_RET_RW_SET_EAS_SUCCESSED");

        }

        //----------------------------------------------------
        //［R/W Set AFI］ボタン
        //----------------------------------------------------
        private void btn_rw_set_afi_Click(object sender, System.EventArgs e)
        {
            // Hex AFI from textRwAfi, written to the selected tag and optionally locked.
            AppendTimeLog();
            AppendLog("MSG_PRC_SET_AFI");

            string strUID = cBoxUidList.Text;
            byte afivalue;
            int lockvalue;

            //テキストボックスからAFIを取得
            try
            {
                // "3E" parses to 62. Empty or non-hex input ends the handler before any tag call.
                afivalue = Byte.Parse(textRwAfi.Text, System.Globalization.NumberStyles.HexNumber);
            }
            catch
            {
                AppendLog("MSG_ERR_INVALID_INPUT_DATA");
                return;
            }

            //もしON OFF lockvalue=1
            if (rBtn_rw_afi_lock_on.Checked)
                lockvalue = 1;
            else
                lockvalue = 0;

            // Write first, then an optional lock of length 1 through the short-circuit test below.
            if (!rfpt.WriteTagData(strUID, MemoryBank.Afi, 0, afivalue))
            {
                AppendLog("MSG_RET_RW_SET_AFI_FAILED");
                AppendErrorLog(rfpt);
                return;
            }

            if (lockvalue == 1 && !rfpt.LockTagData(strUID, MemoryBank.Afi, 0, 1))
            {
                AppendLog("MSG_RET_RW_SET_AFI_FAILED");
                AppendErrorLog(rfpt);
                return;
            }

            AppendLog("MSG_RET_RW_SET_AFI_SUCCESSED");

        }

        //----------------------------------------------------
        //［R/W Set DSFID］ボタン
        //----------------------------------------------------
        private void btn_rw_set_dsfid_Click(object sender, System.EventArgs e)
        {
            // Same pattern as the R/W Set AFI handler, using textRwDsfid and MemoryBank.Dsfid.
            AppendTimeLog();
            AppendLog("MSG_PRC_SET_DSFID");

            string strUID = cBoxUidList.Text;
            byte dsfidvalue;
            int lockvalue;

            //テキストボックスからDSFIDの値を取得
            try
            {
                // The default "00" parses to 0, and a value above FF cannot be typed because
                // MaxLength is 2.
                dsfidvalue = Byte.Parse(textRwDsfid.Text, System.Globalization.NumberStyles.HexNumber);
            }
            catch
            {
                AppendLog("MSG_ERR_INVALID_INPUT_DATA");
                return;
            }

            //ロックのON/OFF
            if (rBtn_rw_dsfid_lock_on.Checked)
                lockvalue = 1;
            else
                lockvalue = 0;

            // A failed write skips the lock. Both failures use the same DSFID-failed message.
            if (!rfpt.WriteTagData(strUID, MemoryBank.Dsfid, 0, dsfidvalue))
            {
                AppendLog("MSG_RET_RW_SET_DSFID_FAILED");
                AppendErrorLog(rfpt);
                return;
            }

            if (lockvalue == 1 && !rfpt.LockTagData(strUID, MemoryBank.Dsfid, 0, 1))
            {
                AppendLog("MSG_RET_RW_SET_DSFID_FAILED");
                AppendErrorLog(rfpt);
                return;
            }

            AppendLog("MSG_RET_RW_SET_DSFID_SUCCESSED");

        }
        //----------------------------------------------------
        //［R/W Retrieve EAS Alarm］ボタン
        //----------------------------------------------------
        private void btn_rw_alerm_eas_Click(object sender, System.EventArgs e)
        {
            // Reads the EAS byte of the selected tag to report whether it answers an EAS alarm.
            AppendTimeLog();
            AppendLog("MSG_PRC_RW_EASALARM");

            string strUID = cBoxUidList.Text;

            // The byte comes back boxed in an object and is checked against ErrorCode before
            // comparison.
            object easvalue = rfpt.ReadTagData(strUID, MemoryBank.Lock, 0, 1);
            if (rfpt.ErrorCode != 0)
            {
                AppendLog("MSG_ERR_RW_FAILED_EASALARM");
                AppendErrorLog(rfpt);
                return;
            }

            //EASの値によって二つの状態に出力
            if (easvalue.Equals((byte)1))
            {
                // Only a boxed byte equal to 1 counts as responding. Any other value, including a
                // value of another type, is reported as no response.
                AppendLog("MSG_RET_RW_EASALARM_RESPONSE");
            }
            else
            {
                AppendLog("MSG_RET_RW_EASALARM_NO_RESPONSE");
            }

        }

        //----------------------------------------------------
        //［R/W Retrieve AFI］ボタン
        //----------------------------------------------------
        private void btn_rw_read_afi_Click(object sender, System.EventArgs e)
        {
            // Reads the selected tag's AFI byte.
            AppendTimeLog();
            AppendLog("MSG_PRC_RW_AFI");

            string strUID = cBoxUidList.Text;

            object afi = rfpt.ReadTagData(strUID, MemoryBank.Afi, 0, 1);

            if (rfpt.ErrorCode != 0)
            {
                AppendLog("MSG_ERR_RW_FAILED_AFI");
                AppendErrorLog(rfpt);
                return;
            }


            // Unboxes the result as Byte and formats it as two hex digits, so 0 shows as "00".
            AppendValueLog("MSG_RET_RW_AFI", ((Byte)afi).ToString("X2"));

        }

        //----------------------------------------------------
        //［R/W Retrieve DSFID］ボタン
        //----------------------------------------------------
        private void btn_rw_read_dsfid_Click(object sender, System.EventArgs e)
        {
            // Reads the selected tag's DSFID byte and logs it in the same way.
            AppendTimeLog();
            AppendLog("MSG_PRC_RW_DSFID");

            string strUID = cBoxUidList.Text;

            object dsfid = rfpt.ReadTagData(strUID, MemoryBank.Dsfid, 0, 1);
            if (rfpt.ErrorCode != 0)
            {
                AppendLog("MSG_ERR_RW_FAILED_DSFID");
                AppendErrorLog(rfpt);
                return;
            }

            AppendValueLog("MSG_RET_RW_DSFID", ((Byte)dsfid).ToString("X2"));
        }

        //----------------------------------------------------
        //［Sound］ボタン
        //----------------------------------------------------
        private void btn_sound_buzzer_Click(object sender, System.EventArgs e)
        {
            // The radio chooses the first number in the "Buzzer" parameter string: 10, 20 or 1.
            // The ",0,1" suffix is the same for all three.
            AppendTimeLog();

            //それぞれの操作値 × 10ms
            if (rBtn_buzzer_1sec.Checked)
            {
                AppendLog("MSG_PRC_SOUND_BUZZER_1SEC");

                if (!rfpt.DoAction("Buzzer", "10,0,1"))
                {
                    AppendErrorLog(rfpt);
                    return;
                }
            }
            else if (rBtn_buzzer_2sec.Checked)
            {
                // The 2-second branch calls the buzzer without logging a message first. Only a
                // failure writes to the log.
                if (!rfpt.DoAction("Buzzer", "20,0,1"))
                {
                    AppendErrorLog(rfpt);
                    return;
                }
            }
            else
            {
                AppendLog("MSG_PRC_SOUND_BUZZER_A_MOMENT");

                // The "A moment" branch is also taken when none of the three radios is checked.
                if (!rfpt.DoAction("Buzzer", "1,0,1"))
                {
                    AppendErrorLog(rfpt);
                    return;
                }
            }
        }

        /// <summary>
        /// Lets the user choose a template path. The read-only textTemplate changes only through
        /// this dialog.
        /// </summary>
        private void button_file_select_Click(object sender, System.EventArgs e)
        {
            // The dialog starts in the process's current directory. RestoreDirectory resets that
            // directory after the dialog closes.
            openFileDialog1.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
            openFileDialog1.Filter =
                "Template files (*.lbx)|*.lbx|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The path changes only when the dialog returns OK, and a cancel keeps the
                // previous template.
                textTemplate.Text = openFileDialog1.FileName;
            }

        }

        /// <summary>
        /// Opens the template, exports it as a bitmap to a fresh temporary file, closes it, shows
        /// FormPreview modally, and then deletes the file.
        /// </summary>
        private void btn_preview_Click(object sender, System.EventArgs e)
        {
            AppendTimeLog();
            AppendLog("MSG_PRC_PREVIEW");

            //指定したテンプレートファイルを開く
            if (!doc.Open(textTemplate.Text)) { return; }

            // GetTempFileName creates an empty file with a unique name. Export is given this name,
            // which BmpFileName returns while the preview is shown.
            bmp_filename = Path.GetTempFileName();

            //プレビューとしてBMPに変換する。
            if (!doc.Export(ExportType.Bmp, bmp_filename, 140))
            {
                // The template is closed and the temporary file deleted on both paths, so the
                // preview never keeps either.
                doc.Close();
                // Deletes the temporary file created above when Export fails.
                File.Delete(bmp_filename);
                return;
            }

            //指定したテンプレートファイルを閉じる
            doc.Close();

            // The preview form gets a reference to this form through its form1 field before the
            // modal dialog starts.
            FormPreview fp = new FormPreview();
            fp.form1 = this;
            fp.ShowDialog();
            // After the dialog closes, IsSuccessed false is logged as a display failure. The
            // dialog is then disposed.
            if (!fp.IsSuccessed) AppendLog("MSG_ERR_PRV_CANNOT_DISPLAY");
            fp.Dispose();

            //テンポラリファイルを削除
            File.Delete(bmp_filename);
        }


        //----------------------------------------------------
        //textBoxLogに変更が加えられたときのイベント
        //----------------------------------------------------
        private void textBoxLog_TextChanged(object sender, System.EventArgs e)
        {
            //テキストの挿入を成し終えた際に、スクロールバーを一番下に持ってくる
            textBoxLog.SelectionStart = textBoxLog.TextLength;
            // With the caret at the end, ScrollToCaret keeps the newest entry in view after each
            // append.
            textBoxLog.ScrollToCaret();
        }

        //----------------------------------------------------
        //関連メソッド群（取り扱い注意)
        //----------------------------------------------------
        //時間の印を押す
        private void AppendTimeLog()
        {
            // Uses = rather than +=, so each operation's log starts fresh with only a timestamp
            // and a blank line.
            textBoxLog.Text = "Time    : " + System.DateTime.Now + System.Environment.NewLine + System.Environment.NewLine;
        }

        //一般ログを出力
        private void AppendLog(String strResName)
        {
            // Looks up the key in the message resources for the current UI culture and appends it
            // as one line.
            textBoxLog.Text += m_cResMgr.GetString(strResName) + System.Environment.NewLine;
        }

        //値のログを出力。
        private void AppendValueLog(String strResName, String strValue)
        {
            // Writes the message text and the value on the same line, for example the UID message
            // followed by the UID string.
            textBoxLog.Text += m_cResMgr.GetString(strResName) + strValue + System.Environment.NewLine;
        }

        //エラーログを出力
        private void AppendErrorLog(Object bpacObject)
        {
            // Dispatches on the full runtime type name, so only bpac.DocumentClass and
            // bpac.RfidClass get their ErrorCode logged.
            String strObjectType = bpacObject.GetType().ToString();
            if (strObjectType.Equals("bpac.DocumentClass"))
            {
                textBoxLog.Text += "ErrorCode = " + ((bpac.DocumentClass)bpacObject).ErrorCode + System.Environment.NewLine;
            }
            else if (strObjectType.Equals("bpac.RfidClass"))
            {
                textBoxLog.Text += "ErrorCode = " + ((bpac.RfidClass)bpacObject).ErrorCode + System.Environment.NewLine;
            }
            else
            {
                AssertError("MSG_ASSERT_APPEND_ERR_LOG");
            }
        }

        public void AssertError(String strResName)
        {
        }

        /// <summary>
        /// Opens the device and prepares it for the selected tab, returning false if the user
        /// cancels the retry or the antenna cannot be set.
        /// </summary>
        private bool DeviceChange()
        {
            AppendTimeLog();
            AppendLog("MSG_PRC_OPEN_DEVICE");

            // Open is retried while it fails or GetStatus returns 0, so an open device with status
            // 0 still counts as failed. Each pass asks the user to Retry or Cancel.
            while (!rfpt.Open(DEVICE_NAME) || rfpt.GetStatus() == 0)
            {
                AppendLog("MSG_ERR_OPEN_DEVICE");

                if (System.Windows.Forms.MessageBox.Show("Device could not open. Retry to open?",
                    "ERROR", MessageBoxButtons.RetryCancel) == DialogResult.Cancel)
                {
                    rfpt.Close();
                    return false;
                }
            }

            // Reapplies the HEX/TEXT radio so the reopened device uses the same format the R/W tab
            // shows.
            if (rBtnHex.Checked) rfpt.SetUserDataFormat(UserDataFormat.Hex);
            else rfpt.SetUserDataFormat(UserDataFormat.Text);

            // The print tab uses the printer-side antenna and the R/W tab the reader/writer side.
            // For the Other methods tab, no antenna call is made.
            if (tcTest.SelectedTab == tabPagePrint)
            {
                if (rfpt.SetActiveAntenna(ANTENNA_PRINTER) == false)
                {
                    AppendLog("MSG_ERR_SET_ANTENNA");
                    return false;
                }
            }
            else if (tcTest.SelectedTab == tabPageRW)
            {
                if (rfpt.SetActiveAntenna(ANTENNA_READERWRITER) == false)
                {
                    AppendLog("MSG_ERR_SET_ANTENNA");
                    return false;
                }
            }

            // Reached only after the device opened and any required antenna switch succeeded.
            return true;
        }

        private void tcTest_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Every tab change reopens the device and selects the matching antenna. The return
            // value is not used here, so a failure only shows in the log.
            DeviceChange();
        }

        private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closes the RFID connection when the form closes.
            rfpt.Close();
        }

        private void rBtnHex_CheckedChanged(object sender, System.EventArgs e)
        {
            // Keeps rfpt's user-data format in step with the radio, so writes and reads on the R/W
            // tab use it.
            if (rBtnHex.Checked) rfpt.SetUserDataFormat(UserDataFormat.Hex);
            else rfpt.SetUserDataFormat(UserDataFormat.Text);
        }

        private void Form1_Load(object sender, System.EventArgs e)
        {
            // If the device cannot be opened at startup, or the user cancels the retry, the form
            // closes and Application.Run in Main returns.
            if (!DeviceChange()) Close();
        }

        /// <summary>
        /// Read-only access to the temporary bitmap path. It holds the last preview's path even
        /// after that file has been deleted.
        /// </summary>
        public String BmpFileName
        {
            get { return this.bmp_filename; }
        }
	}
}
