/*
 * Card login window. The scanned number is looked up among active users, and a match is logged and
 * made the only logged-in user. The model form opens when the selected recipe's model number is 1
 * or 2. Load closes every open form except the main, login and communication log windows.
 */
namespace proDispensing {
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using MySql.Data.MySqlClient;

	public class frmLogin : System.Windows.Forms.Form {
		private TextBox txtPassword;
        private Button btnLogin;
        private Label label1;
        private System.ComponentModel.IContainer components = null;

        public frmLogin() {
			InitializeComponent ();
		}

        /// <summary>
        /// Searches only this form's own MDI children and activates each one of the same type as
        /// newForm.
        /// </summary>
        private bool CheckForDuplicateForm (Form newForm) {
            bool hasForms = false;
            foreach (Form frm in this.MdiChildren) {
                if (frm.GetType() == newForm.GetType()) {
                    frm.Activate();
                    hasForms = true;
                }
            }
            return hasForms;
        }

        private void btnLogin_Click(object sender, EventArgs e) {
            string sql;
            DataTable tbl = new DataTable();
            DBClass obj = new DBClass();

            // The card text is escaped with MySqlHelper.EscapeString before it goes into the
            // quoted literal, and only rows with active = '1' match.
            sql = "select * from tbl_users where rfid = '" + MySqlHelper.EscapeString(txtPassword.Text) + "' and active = '1'";
            tbl = obj.GetRecords(sql);
            if (tbl.Rows.Count > 0) {
                Variables objV = new Variables();
                objV.SaveActivityLog(tbl.Rows[0]["id"].ToString(), "Login");

                // Clearing every user's flag before setting this one leaves only this user's id
                // flagged.
                sql = "update tbl_users set logged_in = 0";
                obj.RunInsertDeleteUpdateQry(sql);

                sql = "update tbl_users set logged_in = 1 where id = '" + MySqlHelper.EscapeString(tbl.Rows[0]["id"].ToString()) + "'";
                obj.RunInsertDeleteUpdateQry(sql);

                sql = "select * from tbl_recipe where selected = 1";
                tbl = obj.GetRecords(sql);
                if (tbl.Rows.Count > 0 && tbl.Rows[0]["model_number"].ToString() == "1") {

                    frmModelAB newForm = new frmModelAB();
                    bool hasForms = CheckForDuplicateForm(newForm);

                    // Returning here skips Close, so the login window stays open when a model form
                    // already exists.
                    if (hasForms) {
                        return;
                    }
                    if (!hasForms) {
                        newForm.MdiParent = this.MdiParent;
                        newForm.Show();
                    } 

                } else if (tbl.Rows.Count > 0 && tbl.Rows[0]["model_number"].ToString() == "2") {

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
            } else {
                // The form stays open for another scan.
                MessageBox.Show("Invalid Access! Please Try Again..");
                return;
            }
            this.Close();


        }

        private void frmLogin_Load(object sender, EventArgs e) {
            // Walks OpenForms from the end, because Close removes entries and would shift the
            // later indexes in a forward loop.
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--) {
                if ((Application.OpenForms[i].Name == "frmMain") || (Application.OpenForms[i].Name == "frmLogin") || (Application.OpenForms[i].Name == "frmCommLogs")) {

                } else {
                    Application.OpenForms[i].Close();
                }
            }
        }

        private void SetMenu() {
            frmMain obj = new frmMain();
            obj.SetMenu(false);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton makes Enter in the card box click Login.
        /// </summary>
        private void InitializeComponent() {
            this.txtPassword = new TextBox();
            this.btnLogin = new Button();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtPassword.Location = new Point(58, 62);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(301, 31);
            this.txtPassword.TabIndex = 0;
            this.txtPassword.Text = "0000000000";
            this.txtPassword.TextAlign = HorizontalAlignment.Center;
            // 
            // btnLogin
            // 
            this.btnLogin.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnLogin.Location = new Point(147, 109);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(106, 36);
            this.btnLogin.TabIndex = 1;
            this.btnLogin.Text = "Login";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(83, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(240, 24);
            this.label1.TabIndex = 2;
            this.label1.Text = "Please Scan Card To Login";
            // 
            // frmLogin
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(410, 171);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.txtPassword);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.Load += new EventHandler(this.frmLogin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
