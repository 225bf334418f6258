/*
 * Wraps a single Revit transaction that is held statically and shared by every command instance.
 * StartTransaction captures the application, document and command data and starts a named
 * transaction stored in ActiveTransaction. A command then ends it either with
 * FinishTransactionWithoutDialog, which commits and disposes it, or with
 * FinishTransactionWithDialog, which records the command and shows a modal form. Both finish
 * methods set CallingCommand first, and StartTransaction must run before either of them.
 */
#region Namespaces
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.Exceptions;
using System.Windows.Forms;
using TALNELIA;
using TALNELIA.WindowsForms;

using WinForms = System.Windows.Forms;

#endregion

namespace TALNELIA.Classes.BaseClasses
{
    public abstract class TransactionMgr
    {
        #region Fields


        /// <summary>
        /// Static, so the values captured by the most recent StartTransaction call are seen by
        /// every instance.
        /// </summary>
        private static global::Autodesk.Revit.ApplicationServices.Application m_app;
        private static Document m_doc;

        private static ExternalCommandData m_commandData;

        /// <summary>
        /// TransactionCount is set to 1 by StartTransaction and is read only when building its
        /// error message.
        /// </summary>
        private int m_transactionGroupCount;
        private int m_transactionCount;
        private TransactionGroup m_transactionGroup;

        /// <summary>
        /// Public and static, so any code can read or replace the transaction that the finish
        /// methods later commit.
        /// </summary>
        public static Transaction m_activeTransaction;

        private static CurrentCommand _callingCommand;

        #endregion

        #region Enumerations
        /// <summary>
        /// Names the command that is finishing; both finish methods set it and RetrieveTransaction
        /// switches on it.
        /// </summary>
        public enum CurrentCommand
        {
            Rooms,
            Doors,
            General,
            AssignToRooms,
            AssignAllToRooms,
            ChangeCase,
            DoorParameter
        };

        #endregion


        #region Properties

        private int TransactionGroupCount
        {
            get { return m_transactionGroupCount; }
            set { m_transactionGroupCount = value; }
        }
        private int TransactionCount
        {
            get { return m_transactionCount; }
            set { m_transactionCount = value; }
        }
        private TransactionGroup TransactionGroup_
        {
            get { return m_transactionGroup; }
            set { m_transactionGroup = value; }
        }
        public static Transaction ActiveTransaction
        {
            get { return m_activeTransaction; }
            set { m_activeTransaction = value; }
        }

        public static CurrentCommand CallingCommand
        {
            get { return _callingCommand; }
            set { _callingCommand = value; }
        }

        #endregion
        #region Functions

        /// <summary>
        /// Returns the static ActiveTransaction, and each case keeps it as it is. An exception is
        /// shown in a message box and the same transaction is still returned, so callers must check
        /// for null themselves.
        /// </summary>
        public static Transaction RetrieveTransaction()
        {
            try
            {
                switch (CallingCommand)
                {
                    case CurrentCommand.Rooms:
                        ActiveTransaction = ActiveTransaction;
                        break;
                    case CurrentCommand.Doors:
                        ActiveTransaction = ActiveTransaction;
                        break;
                    case CurrentCommand.General:
                        ActiveTransaction = ActiveTransaction;
                        break;
                    case CurrentCommand.AssignToRooms:
                        ActiveTransaction = ActiveTransaction;
                        break;
                    case CurrentCommand.AssignAllToRooms:
                        ActiveTransaction = ActiveTransaction;
                        break;
                    case CurrentCommand.ChangeCase:
                        ActiveTransaction = ActiveTransaction;
                        break;
                    case CurrentCommand.DoorParameter:
                        ActiveTransaction = ActiveTransaction;
                        break;


                }
                return ActiveTransaction;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return ActiveTransaction;
            }
        }


        /// <summary>
        /// The active document is read before the try block, so a missing active document throws to
        /// the caller. A failure to create or start the transaction is shown in a message box with
        /// the count and is not rethrown, so the caller keeps running even when ActiveTransaction
        /// was not started.
        /// </summary>
        public virtual void StartTransaction(ExternalCommandData commandData, string name)
        {
            UIApplication uiapp = commandData.Application;
            UIDocument uidoc = uiapp.ActiveUIDocument;

            m_app = uiapp.Application;
            m_doc = uidoc.Document;

            m_commandData = commandData;

            try
            {
                TransactionCount = 1;
                ActiveTransaction = new Transaction(m_doc);

                ActiveTransaction.Start(name);

            }
            catch (Exception ex)
            {
                string exceptionMessage = ex.ToString();
                string transactionValue = "Transaction Count is: " + TransactionCount.ToString();

                MessageBox.Show("Error during transaction #: " + transactionValue + Environment.NewLine + exceptionMessage);
            }

        }



        public virtual void FinishTransactionWithDialog(CurrentCommand enumName)
        {
            try
            {
                // Stored in the static CallingCommand before the modal form opens; this method
                // commits nothing itself.
                CallingCommand = enumName;

                // ShowDialog blocks until the form closes, and the using block then disposes the
                // form. A Revit cancellation is ignored, and other exceptions are caught without
                // being rethrown.
                using (frmFinishDialog frmFinishDialog = new frmFinishDialog())
                {
                    frmFinishDialog.ShowDialog();
                }
            }
            catch (global::Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                //do nothing
            }
            catch (Exception ex)
            {
                string exceptionMessage = ex.InnerException?.Message;
            }
        }

        public virtual void FinishTransactionWithoutDialog(CurrentCommand enumName)
        {
            try
            {
                // A Revit OperationCanceledException is swallowed here, while every other
                // exception propagates to the caller.
                CallingCommand = enumName;

                Transaction transaction = RetrieveTransaction();
                // Commits and then disposes; a null transaction is skipped silently.
                if (transaction != null)//if there is an open transaction
                {
                    transaction.Commit();
                    transaction.Dispose();
                }
            }
            catch (global::Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                //do nothing
            }
            catch (Exception ex)
            {
                string exceptionMessage = ex.InnerException?.Message;
                throw; // the caller rolls the transaction back and reports the failure
            }
        }

        #endregion
    }
}
