/*
 * Shows a two-button dialog that finishes a Revit transaction. Construction stores
 * TransactionMgr.ActiveTransaction in a static field. Assign commits that transaction and Cancel
 * rolls it back, and each then closes the form.
 */
namespace TALNELIA.WindowsForms
{
    using TALNELIA.Classes.BaseClasses;
    using Autodesk.Revit.DB;
    using EmbeddedAssemblies;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class frmFinishDialog : Form
    {
        /// <summary>
        /// Static, so the value is shared by every instance and can be set before any dialog
        /// exists.
        /// </summary>
        private static CurrentCommand callingCommand;
        /// <summary>
        /// Static, so constructing a newer dialog replaces the transaction that an older open one
        /// will commit or roll back.
        /// </summary>
        private static Transaction transaction;
        private IContainer components;
        private Button btnAssign;
        private Button btnCancel;
        private ToolTip toolTip;

        /// <summary>
        /// The transaction is captured before the controls are built, so one must already be active
        /// when the form is created.
        /// </summary>
        public frmFinishDialog()
        {
            this.InitTransaction();
            this.InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            transaction.RollBack();
            base.Close();
        }

        private void btnAssign_Click(object sender, EventArgs e)
        {
            transaction.Commit();
            base.Close();
        }

        /// <summary>
        /// Both buttons also set DialogResult, so ShowDialog returns OK after Assign and Cancel
        /// after Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.btnAssign = new Button();
            this.btnCancel = new Button();
            this.toolTip = new ToolTip(this.components);
            base.SuspendLayout();
            this.btnAssign.DialogResult = DialogResult.OK;
            this.btnAssign.Location = new System.Drawing.Point(104, 12);
            this.btnAssign.Name = StringPool.GetString(11260);
            this.btnAssign.Size = new System.Drawing.Size(82, 23);
            this.btnAssign.TabIndex = 0;
            this.btnAssign.Text = StringPool.GetString(11279);
            this.toolTip.SetToolTip(this.btnAssign, StringPool.GetString(11292));
            this.btnAssign.UseVisualStyleBackColor = true;
            this.btnAssign.Click += new EventHandler(this.btnAssign_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 12);
            this.btnCancel.Name = StringPool.GetString(11436);
            this.btnCancel.Size = new System.Drawing.Size(84, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = StringPool.GetString(11451);
            this.toolTip.SetToolTip(this.btnCancel, StringPool.GetString(11460));
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.toolTip.IsBalloon = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(198, 48);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnAssign);
            base.Name = StringPool.GetString(11798);
            base.SizeGripStyle = SizeGripStyle.Hide;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = StringPool.GetString(11823);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Each listed command assigns the same active transaction as the line before the switch,
        /// so the result does not depend on CallingCommand. An exception is shown in a message box
        /// instead of being thrown.
        /// </summary>
        private void InitTransaction()
        {
            transaction = TransactionMgr.ActiveTransaction;
            try
            {
                switch (CallingCommand)
                {
                    case CurrentCommand.Rooms:
                        transaction = TransactionMgr.ActiveTransaction;
                        return;

                    case CurrentCommand.Doors:
                        transaction = TransactionMgr.ActiveTransaction;
                        return;

                    case CurrentCommand.AssignDoors:
                        transaction = TransactionMgr.ActiveTransaction;
                        return;

                    case CurrentCommand.ChangeCase:
                        transaction = TransactionMgr.ActiveTransaction;
                        break;

                    default:
                        return;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Set this before constructing the dialog, because InitTransaction reads it.
        /// </summary>
        public static CurrentCommand CallingCommand
        {
            get => callingCommand;
            set
            {
                callingCommand = value;
            }
        }

        private static Transaction CurrentTransaction
        {
            get => transaction;
            set
            {
                transaction = value;
            }
        }

        public enum CurrentCommand
        {
            Rooms,
            Doors,
            AssignDoors,
            ChangeCase
        }
    }
}
