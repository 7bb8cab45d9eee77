/*
 * Operator panel that starts and stops a robot cell. The constructor loads the I/O module and
 * robot addresses and the selected recipe, and the buttons then write registers at those
 * addresses. Start locks both door pairs on the I/O module, then writes the value box to the robot
 * and opens the model form for recipe rows with id 1 or 2. Stop clears two robot registers,
 * unlocks the doors and switches the tower outputs. A one-second timer, started on Load, mirrors
 * three robot registers into text boxes.
 */
namespace proDispensing {
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;

	public class frmCtrl : System.Windows.Forms.Form {
		private string sql;
		private Button btnValue;
        private TextBox txtValue;
        private Label label1;
        private TextBox txtPosition;
        private Button btnStart;
        private Label label2;
        private ListView lvRecipe;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader3;
        private Button btnStop;
        private Timer timerRegisters;
        private Button btnLocation;
        private TextBox txtLocation;
        private TextBox txt131;
        private Label label3;
        private Label label4;
        private TextBox txt132;
        private Label label5;
        private TextBox txt133;

        private DataTable tbl = new DataTable ();
		private DBClass obj = new DBClass ();

		/// <summary>
		/// Both are set from the first settings row in the constructor, and every door, light and
		/// robot call reads them.
		/// </summary>
		private string strMoxaIP = "";
		private string strRobotIP = "";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// RefreshRecipeList needs lvRecipe, so it must run after InitializeComponent. The settings
        /// query must return at least one row, since only row 0 is read. If a recipe has selected =
        /// 1, its model number replaces the designer default of 0 in the value box.
        /// </summary>
        public frmCtrl() {
			InitializeComponent ();
            RefreshRecipeList();

            sql = "select * from tbl_setting";
            tbl = obj.GetRecords(sql);
            
            strMoxaIP = tbl.Rows[0]["io_module_ip"].ToString();
            strRobotIP = tbl.Rows[0]["robot_ip"].ToString();

            sql = "select * from tbl_recipe where selected = 1";
            tbl = obj.GetRecords(sql);
            if (tbl.Rows.Count > 0) txtValue.Text = tbl.Rows[0]["model_number"].ToString();

		}

		/// <summary>
		/// Writes the value box to the register named in the position box, which defaults to 128.
		/// Both go through Int16.Parse, so text that is not a number, or lies outside
		/// -32768..32767, throws before anything is sent.
		/// </summary>
		private void btnValue_Click(object sender, System.EventArgs e) {
            CtrlClass objCtrl = new CtrlClass();
            objCtrl.WriteOutput(strRobotIP, objCtrl.intRobotPort, Int16.Parse(txtPosition.Text), Int16.Parse(txtValue.Text));

            

		}

        private void btnStart_Click (object sender, EventArgs e) {
            CtrlClass objCtrl = new CtrlClass();
            // The single & calls both lock methods even when the first returns 0. The pair counts
            // as failed when the bitwise AND of the two results is zero, for example when either
            // side returns 0.
            if ((LockUpperDoor() & LockLowerDoor()) == 0) { //--the robot starts only behind locked doors
                MessageBox.Show("Doors Could Not Be Locked.");
                return;
            }
            objCtrl.WriteOutput(strRobotIP, objCtrl.intRobotPort, Int16.Parse(txtPosition.Text), Int16.Parse(txtValue.Text));
            // An item's Text is the hidden first column, which holds the recipe id, not the model
            // number shown under Recipe #. Ids 1 and 2 both open frmModelAB.
            if (lvRecipe.SelectedItems.Count > 0 && lvRecipe.SelectedItems[0].Text == "1") {

                frmModelAB newForm = new frmModelAB();
                bool hasForms = CheckForDuplicateForm(newForm);

                if (hasForms) {
                    return;
                }
                if (!hasForms) {
                    newForm.MdiParent = this.MdiParent;
                    newForm.Show();
                } 

            } else if (lvRecipe.SelectedItems.Count > 0 && lvRecipe.SelectedItems[0].Text == "2") {
                frmModelAB newForm = new frmModelAB();
                bool hasForms = CheckForDuplicateForm(newForm);

                if (hasForms) {
                    return;
                }
                if (!hasForms) {
                    newForm.MdiParent = this.MdiParent;
                    newForm.Show();
                }

            }
        }

        /// <summary>
        /// Column 0 gets the id (width 0, so it is hidden), followed by model_number and name, in
        /// query order. The list is cleared first, so rows never duplicate.
        /// </summary>
        private void RefreshRecipeList() {

            string sql;
            DataTable tbl = new DataTable();
            DBClass obj = new DBClass();
            int i = 0;

            sql = "SELECT * FROM tbl_recipe where active = 1";


            tbl = obj.GetRecords(sql);
            lvRecipe.Items.Clear();
            while (i < tbl.Rows.Count) {
                ListViewItem lvi = lvRecipe.Items.Add(tbl.Rows[i]["id"].ToString());
                lvi.SubItems.Add(tbl.Rows[i]["model_number"].ToString());
                lvi.SubItems.Add(tbl.Rows[i]["name"].ToString());

                i += 1;
            }
        }

        /// <summary>
        /// Sets outputs 4 and 5 and returns the bitwise AND of the two results, so a 0 from either
        /// write gives 0. The lower-door method does the same with outputs 6 and 7, and the UnLock
        /// pair writes false to the same channels.
        /// </summary>
        private int LockUpperDoor() {
            int intResult = 0;
            Moxa objMoxa = new Moxa();
            intResult = objMoxa.WriteOutput(strMoxaIP, objMoxa.intIOModulePort, 4, true);
            intResult &= objMoxa.WriteOutput(strMoxaIP, objMoxa.intIOModulePort, 5, true);

            return intResult;
        }

        private int LockLowerDoor() {
            int intResult = 0;
            Moxa objMoxa = new Moxa();
            intResult = objMoxa.WriteOutput(strMoxaIP, objMoxa.intIOModulePort, 6, true);
            intResult &= objMoxa.WriteOutput(strMoxaIP, objMoxa.intIOModulePort, 7, true);

            return intResult;
        }

        private int UnLockUpperDoor() {
            int intResult = 0;
            Moxa objMoxa = new Moxa();
            intResult = objMoxa.WriteOutput(strMoxaIP, objMoxa.intIOModulePort, 4, false);
            intResult &= objMoxa.WriteOutput(strMoxaIP, objMoxa.intIOModulePort, 5, false);

            return intResult;
        }

        private int UnLockLowerDoor() {
            int intResult = 0;

            Moxa objMoxa = new Moxa();
            intResult = objMoxa.WriteOutput(strMoxaIP, objMoxa.intIOModulePort, 6, false);
            intResult &= objMoxa.WriteOutput(strMoxaIP, objMoxa.intIOModulePort, 7, false);
            return intResult;
        }

        private void lvRecipe_Click(object sender, EventArgs e) {
            txtValue.Text = lvRecipe.SelectedItems[0].SubItems[1].Text;
            
        }

        /// <summary>
        /// Reads from register 131 and shows the first three values, so txt131..txt133 line up with
        /// labels 131..133. Any exception, such as a failed read or a short array, is swallowed,
        /// and the boxes keep their last values.
        /// </summary>
        private void timerRegisters_Tick(object sender, EventArgs e) {
            try {
                CtrlClass objCtrl = new CtrlClass();
                int[] intValue = objCtrl.intReadInput(strRobotIP, objCtrl.intRobotPort, 131);
                txt131.Text = intValue[0].ToString();
                txt132.Text = intValue[1].ToString();
                txt133.Text = intValue[2].ToString();
            } catch {
            }
        }

        /// <summary>
        /// Each write is followed by a 500 ms pause, so the doors unlock about one second after
        /// register 128 is cleared. The UI thread sleeps during the pauses. The unlock and light
        /// results are not checked.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e) {
            CtrlClass objCtrl = new CtrlClass();

            objCtrl.WriteOutput(strRobotIP, objCtrl.intRobotPort, 128, 0);
            System.Threading.Thread.Sleep(500);
            objCtrl.WriteOutput(strRobotIP, objCtrl.intRobotPort, 129, 0);

            System.Threading.Thread.Sleep(500);

            Incoming objIncoming = new Incoming();
            objIncoming.strGlobalMachineStatus = "Stopped";
            UnLockUpperDoor();
            UnLockLowerDoor();
            turn_on_yellow_light();
        }

        /// <summary>
        /// Activates every sibling MDI child of the same type as newForm and returns true if there
        /// was any. MdiParent must be set, because its MdiChildren list is read.
        /// </summary>
        private bool CheckForDuplicateForm(Form newForm) {
            bool hasForms = false;
            foreach (Form frm in this.MdiParent.MdiChildren) {
                if (frm.GetType() == newForm.GetType()) {
                    frm.Activate();
                    hasForms = true;
                }
            }
            return hasForms;
        }

        /// <summary>
        /// Writes false to outputs 16, 19, 17 and 18, ignoring each result. It then calls SetOn
        /// with 1 and sets 17 true, so 17 ends as the only one of the four left set.
        /// </summary>
        private void turn_on_yellow_light() {
            Moxa objMoxa = new Moxa();
            if (objMoxa.WriteOutput(strMoxaIP, objMoxa.intIOModulePort, 16, false) == 0) {

            }
            if (objMoxa.WriteOutput(strMoxaIP, objMoxa.intIOModulePort, 19, false) == 0) {

            }
            if (objMoxa.WriteOutput(strMoxaIP, objMoxa.intIOModulePort, 17, false) == 0) {

            }
            if (objMoxa.WriteOutput(strMoxaIP, objMoxa.intIOModulePort, 18, false) == 0) {

            }
            objMoxa.SetOn(strMoxaIP, objMoxa.intIOModulePort, 1);
            if (objMoxa.WriteOutput(strMoxaIP, objMoxa.intIOModulePort, 17, true) == 0) {

            }
        }
        /// <summary>
        /// InitializeComponent leaves the timer disabled, so register polling begins only here.
        /// </summary>
        private void frmCtrl_Load(object sender, EventArgs e) {
            this.Left = 5;
            this.Top = 411;
            timerRegisters.Enabled = true; //--only a shown panel reads the robot
        }

        private void btnLocation_Click(object sender, EventArgs e) {

            txtLocation.Text = this.Left.ToString () + " " + this.Top.ToString ();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer defaults: position 128, value 0, a zero-width Recipe Id column, and a timer
        /// interval of 1000 ms.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.btnValue = new Button();
            this.txtValue = new TextBox();
            this.label1 = new Label();
            this.txtPosition = new TextBox();
            this.btnStart = new Button();
            this.label2 = new Label();
            this.lvRecipe = new ListView();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.btnStop = new Button();
            this.timerRegisters = new Timer(this.components);
            this.btnLocation = new Button();
            this.txtLocation = new TextBox();
            this.txt131 = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.txt132 = new TextBox();
            this.label5 = new Label();
            this.txt133 = new TextBox();
            this.SuspendLayout();
            // 
            // btnValue
            // 
            this.btnValue.Location = new Point(313, 315);
            this.btnValue.Name = "btnValue";
            this.btnValue.Size = new Size(98, 28);
            this.btnValue.TabIndex = 0;
            this.btnValue.Text = "Send";
            this.btnValue.UseVisualStyleBackColor = true;
            this.btnValue.Click += new EventHandler(this.btnValue_Click);
            // 
            // txtValue
            // 
            this.txtValue.Location = new Point(180, 318);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new Size(118, 20);
            this.txtValue.TabIndex = 1;
            this.txtValue.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(38, 318);
            this.label1.Name = "label1";
            this.label1.Size = new Size(34, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Value";
            // 
            // txtPosition
            // 
            this.txtPosition.Location = new Point(78, 318);
            this.txtPosition.Name = "txtPosition";
            this.txtPosition.Size = new Size(71, 20);
            this.txtPosition.TabIndex = 3;
            this.txtPosition.Text = "128";
            // 
            // btnStart
            // 
            this.btnStart.BackColor = Color.FromArgb(0, 192, 0);
            this.btnStart.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnStart.Location = new Point(41, 118);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new Size(191, 57);
            this.btnStart.TabIndex = 4;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(37, 280);
            this.label2.Name = "label2";
            this.label2.Size = new Size(119, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "Select Recipies";
            // 
            // lvRecipe
            // 
            this.lvRecipe.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader5,
            this.columnHeader1,
            this.columnHeader2});
            this.lvRecipe.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lvRecipe.FullRowSelect = true;
            this.lvRecipe.GridLines = true;
            this.lvRecipe.Location = new Point(1, 1);
            this.lvRecipe.Name = "lvRecipe";
            this.lvRecipe.Size = new Size(515, 111);
            this.lvRecipe.TabIndex = 6;
            this.lvRecipe.UseCompatibleStateImageBehavior = false;
            this.lvRecipe.View = View.Details;
            this.lvRecipe.Click += new EventHandler(this.lvRecipe_Click);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Recipe Id";
            this.columnHeader3.Width = 0;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Recipe #";
            this.columnHeader5.Width = 100;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Model Name";
            this.columnHeader1.Width = 160;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Description";
            this.columnHeader2.Width = 240;
            // 
            // btnStop
            // 
            this.btnStop.BackColor = Color.FromArgb(255, 128, 128);
            this.btnStop.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnStop.Location = new Point(274, 118);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new Size(189, 57);
            this.btnStop.TabIndex = 7;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new EventHandler(this.btnStop_Click);
            // 
            // timerRegisters
            // 
            this.timerRegisters.Interval = 1000;
            this.timerRegisters.Tick += new EventHandler(this.timerRegisters_Tick);
            // 
            // btnLocation
            // 
            this.btnLocation.Location = new Point(406, 218);
            this.btnLocation.Name = "btnLocation";
            this.btnLocation.Size = new Size(75, 23);
            this.btnLocation.TabIndex = 8;
            this.btnLocation.Text = "button1";
            this.btnLocation.UseVisualStyleBackColor = true;
            this.btnLocation.Click += new EventHandler(this.btnLocation_Click);
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new Point(406, 246);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new Size(100, 20);
            this.txtLocation.TabIndex = 9;
            // 
            // txt131
            // 
            this.txt131.Location = new Point(562, 12);
            this.txt131.Name = "txt131";
            this.txt131.Size = new Size(73, 20);
            this.txt131.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(531, 16);
            this.label3.Name = "label3";
            this.label3.Size = new Size(25, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "131";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(531, 42);
            this.label4.Name = "label4";
            this.label4.Size = new Size(25, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "132";
            // 
            // txt132
            // 
            this.txt132.Location = new Point(562, 38);
            this.txt132.Name = "txt132";
            this.txt132.Size = new Size(73, 20);
            this.txt132.TabIndex = 13;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(531, 68);
            this.label5.Name = "label5";
            this.label5.Size = new Size(25, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "133";
            // 
            // txt133
            // 
            this.txt133.Location = new Point(562, 64);
            this.txt133.Name = "txt133";
            this.txt133.Size = new Size(73, 20);
            this.txt133.TabIndex = 15;
            // 
            // frmCtrl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(647, 186);
            this.Controls.Add(this.txt133);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt132);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt131);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.btnLocation);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.lvRecipe);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.txtPosition);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.btnValue);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCtrl";
            this.Text = "Control";
            this.Load += new EventHandler(this.frmCtrl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
