/*
 * Lists active rows of tbl_users in lvOperators and lets the user add or edit them through the
 * input fields, writing through DBClass. strMode records View, New or Edit and decides whether
 * Save inserts or updates. ChangeMode keeps the input fields and the list mutually exclusive, so
 * the list can only be clicked while the fields are locked. Clicking a row copies its values,
 * including the hidden record id that an update targets, into the fields; after each save the list
 * is reloaded and the form returns to View.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections;                                   //ArrayList Use this Namespace
using MySql.Data.MySqlClient;

namespace proDispensing
{
    public partial class frmOperators : Form
    {
        #region "VARIABLES"
        /// <summary>
        /// Changed only through ChangeMode. Save reads it: "New" inserts, and any other value
        /// updates.
        /// </summary>
        private string strMode = "View";        //View, New, Edit
        #endregion

        public frmOperators()
        {
            InitializeComponent();
            // View mode comes first so the fields are locked and the list is clickable before any
            // data is loaded.
            ChangeMode("View");
            RefreshEmployeeList();
        }

        private void RefreshEmployeeList()
        {
            string sqlQuery;
            DataTable myTable = new DataTable();
            DBClass myDB = new DBClass();
            int iCount = 0;

            /* ****************************
             * POPULATE EMPLOYEE LISTVIEW *
             * ****************************/
            sqlQuery = "SELECT * FROM tbl_users where active = 1";

            // Columns are read by name below, so the result needs id, operator_no, rfid, name,
            // role and remarks.
            myTable = myDB.GetRecords(sqlQuery);

            // Cleared before filling so a reload after saving does not duplicate rows; an empty
            // result leaves the list empty.
            lvOperators.Items.Clear();

            while (iCount < myTable.Rows.Count)
            {
                // Item text is the record id, and the five subitems follow the column header
                // order, which lvOperators_Click relies on when it reads SubItems[1] to [5].
                ListViewItem listItem = lvOperators.Items.Add(myTable.Rows[iCount]["id"].ToString());
                listItem.SubItems.Add(myTable.Rows[iCount]["operator_no"].ToString());
                listItem.SubItems.Add(myTable.Rows[iCount]["rfid"].ToString());
                listItem.SubItems.Add(myTable.Rows[iCount]["name"].ToString());
                listItem.SubItems.Add(myTable.Rows[iCount]["role"].ToString());
                listItem.SubItems.Add(myTable.Rows[iCount]["remarks"].ToString());
                iCount++;
            }
        }

        /* **************
         * CHANGE MODE *
         * **************/
        private void ChangeMode(string strInputMode)
        {
            if (strInputMode == "View")
            {
                strMode = "View";
                ControlsState(false);
                btnEmployeeAdd.Text = "New";
                btnEmployeeRemove.Enabled = true;   //REMOVE
                btnEmployeeEdit.Enabled = true;     //EDIT
                btnEmployeeSave.Enabled = false;     //SAVE
            }
            else if (strInputMode == "New")
            {
                strMode = "New";
                ControlsState(true);
                btnEmployeeAdd.Text = "Cancel";
                btnEmployeeRemove.Enabled = false;   //REMOVE
                btnEmployeeEdit.Enabled = false;     //EDIT
                btnEmployeeSave.Enabled = true;     //SAVE

                txtEmployeeNo.Focus();
            }
            else if (strInputMode == "Edit")
            {
                strMode = "Edit";
                ControlsState(true);
                btnEmployeeAdd.Text = "Cancel";
                btnEmployeeRemove.Enabled = false;   //REMOVE
                btnEmployeeEdit.Enabled = false;     //EDIT
                btnEmployeeSave.Enabled = true;     //SAVE
            }

            // Runs for every mode, so in New the focus just set on txtEmployeeNo moves to the name
            // field; in View the field is disabled and cannot take focus. An unknown mode string
            // changes nothing except this focus call.
            txtEmployeeName.Focus();
        }

        private void ControlsState(bool boolState)
        {
            txtEmployeeNo.Enabled = boolState;
            txtEmployeeRFID.Enabled = boolState;
            txtEmployeeName.Enabled = boolState;
            cboEmployeeRole.Enabled = boolState;
            txtEmployeeRemarks.Enabled = boolState;
            // The list is disabled while the fields are editable, so a row click cannot overwrite
            // values in the middle of an edit.
            lvOperators.Enabled = !boolState;
        }

        private void btnEmployeeAdd_Click(object sender, EventArgs e)
        {
            // The button text doubles as state: "New" clears the text fields and enters New mode,
            // while "Cancel" returns to View without restoring the fields. The role combo box is
            // not cleared and keeps its previous selection.
            if (btnEmployeeAdd.Text == "New")
            {
                txtEmployeeNo.Clear();
                txtEmployeeRFID.Clear();
                txtEmployeeName.Clear();
                txtEmployeeRemarks.Clear();

                ChangeMode("New");
            }
            else if (btnEmployeeAdd.Text == "Cancel")
            {
                ChangeMode("View");
            }
        }

        private void lvOperators_Click(object sender, EventArgs e)
        {
            // Copies the first selected row into the fields by column position; txtEmployeeRecId
            // is hidden and carries the id used in the update's WHERE clause.
            txtEmployeeRecId.Text = lvOperators.SelectedItems[0].Text;
            txtEmployeeNo.Text = lvOperators.SelectedItems[0].SubItems[1].Text;
            txtEmployeeRFID.Text = lvOperators.SelectedItems[0].SubItems[2].Text;
            txtEmployeeName.Text = lvOperators.SelectedItems[0].SubItems[3].Text;
            cboEmployeeRole.Text = lvOperators.SelectedItems[0].SubItems[4].Text;
            txtEmployeeRemarks.Text = lvOperators.SelectedItems[0].SubItems[5].Text;
        }

        private void btnEmployeeSave_Click(object sender, EventArgs e)
        {
            DBClass myDB = new DBClass();
            string strQry = "";

            if (strMode == "New")
            {
                strQry = "insert into tbl_users (operator_no, rfid, name, role, remarks) ";
                // Each value is passed through MySqlHelper.EscapeString before being wrapped in
                // single quotes, so quotes in typed text do not end the literal.
                strQry = strQry + "values ('" + MySqlHelper.EscapeString(txtEmployeeNo.Text) + "', ";
                strQry = strQry + "'" + MySqlHelper.EscapeString(txtEmployeeRFID.Text) + "', ";
                strQry = strQry + "'" + MySqlHelper.EscapeString(txtEmployeeName.Text) + "', ";
                strQry = strQry + "'" + MySqlHelper.EscapeString(cboEmployeeRole.GetItemText(cboEmployeeRole.SelectedItem)) + "', ";
                strQry = strQry + "'" + MySqlHelper.EscapeString(txtEmployeeRemarks.Text) + "')";

                myDB.RunInsertDeleteUpdateQry(strQry);

                RefreshEmployeeList();
                ChangeMode("View");
                MessageBox.Show("New Operator Has Been Added.", "Add Item...");
            }
            else
            {
                // Any mode other than New lands here; the row updated is the one whose id was last
                // copied into txtEmployeeRecId by a list click.
                strQry = "update tbl_users ";
                strQry = strQry + "set operator_no = '" + MySqlHelper.EscapeString(txtEmployeeNo.Text) + "', ";
                strQry = strQry + "rfid = '" + MySqlHelper.EscapeString(txtEmployeeRFID.Text) + "', ";
                strQry = strQry + "name = '" + MySqlHelper.EscapeString(txtEmployeeName.Text) + "', ";
                strQry = strQry + "role = '" + MySqlHelper.EscapeString(cboEmployeeRole.GetItemText(cboEmployeeRole.SelectedItem)) + "', ";
                strQry = strQry + "remarks = '" + MySqlHelper.EscapeString(txtEmployeeRemarks.Text) + "' ";
                strQry = strQry + "where id = '" + MySqlHelper.EscapeString(txtEmployeeRecId.Text) + "'";

                myDB.RunInsertDeleteUpdateQry(strQry);

                // Reloaded before switching to View so the re-enabled list already shows the
                // change.
                RefreshEmployeeList();
                ChangeMode("View");
                MessageBox.Show("Current Employee Has Been Edited.", "Edit Employee...");
            }
        }

        private void btnEmployeeEdit_Click(object sender, EventArgs e)
        {
            // Only unlocks the fields; it works on whatever values the last list click, or a
            // cancelled New, left in them.
            ChangeMode("Edit");
        }
    }
}
