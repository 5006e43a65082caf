using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DataTypes;
using Common;
using Navigator.Common;
using System.IO;
using ControlLibrary;
using LogMessageType = Navigator.Common.STPConstants.LogMessageType;

namespace Navigator.UI
{
    public partial class frmReplaceReceiver : NavigatorBaseForm
    {
        #region Declaration
        /// <summary>
        /// Delegate type used with Control.Invoke so SetProgress can be called as progressBar's
        /// UI-thread work item; it carries a finished count and a total.
        /// </summary>
        public delegate void SetProgressValue(int CurrentFileNo, int TotalFiles);
        /// <summary>
        /// Delegate type used with Control.Invoke for SetProgressLabel; besides the counts it
        /// carries the name shown in the read-only file name box.
        /// </summary>
        public delegate void SetLabelValue(int CurrentFileNo, int TotalFiles, string sFilename);
        /// <summary>
        /// Running count of files that ProcessISOTXTFiles finished successfully. ProcessFile adds
        /// to it, and it is set back to zero only by the Remove and Remove All buttons, so it keeps
        /// growing across Convert runs.
        /// </summary>
        private int CFiles = 0;
        /// <summary>
        /// Running total of files seen by ProcessFile: one per plain file, or the number of
        /// extracted entries per archive (signature entries included). Like CFiles, only the remove
        /// buttons reset it.
        /// </summary>
        private int TFiles = 0;
        /// <summary>
        /// Number of messages handed so far to ReplaceReceiverSEBIRegNo in the current file. It
        /// appears as "Message No." in error texts, is zeroed before each file, and is incremented
        /// by ProcessISOTXTFiles at every "-}" line.
        /// </summary>
        private int MFiles = 0;
        /// <summary>
        /// Table bound to the grid. "File Name" is its primary key, which lets AddToDatatable
        /// reject duplicates and lets buttonRemove_Click find rows. "Action Status" stays DBNull
        /// until a run writes Success or Failure.
        /// </summary>
        DataTable m_FilesTable;
        /// <summary>
        /// Archive helper, replaced on every call to CheckZipValidContents; it holds the archive
        /// name and the extraction folder for that one unzip.
        /// </summary>
        private XCeedCompressor m_XceedZipClass = null;
        /// <summary>
        /// Timestamped output folder for the current run. DoOperation sets it before any file is
        /// processed, and ProcessISOTXTFiles builds its InvalidFiles folder and output file paths
        /// from it.
        /// </summary>
        string strFolderPath = string.Empty;
        /// <summary>
        /// Set to true by any failed message, file or row. Only buttonProcess_Click clears it, so
        /// once it is set, every later row in the same run reports "Operation completed with
        /// errors."
        /// </summary>
        bool isErrors = false;
        #endregion

        #region Custom Delegate methods to change Progress Bar value

        /// <summary>
        /// Used to change the propress bar status on UI thread
        /// </summary>
        /// <param name="CurrentFileNo"></param>
        /// <param name="TotalFiles"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetProgress(int CurrentFileNo, int TotalFiles)
        {
            
            // Calls where the finished count is above the total are skipped, leaving the bar where
            // it was. For example, SetProgress(5, 4) changes nothing.
            if (CurrentFileNo <= TotalFiles)
            {
                // When both counts are zero, 0 divided by 0f gives NaN instead of throwing, which
                // is what the Remove buttons produce after they reset the counters; the bar is
                // then cleared.
                if (float.IsNaN((CurrentFileNo / (float)TotalFiles)) == true)
                {
                    // A zero total with a zero count means nothing has been processed, so the bar
                    // is emptied.
                    progressBar.Value = 0;
                }
                else
                {
                    // Converts the ratio to a percentage within the bar's default 0 to 100 range.
                    // For example, 3 of 4 files gives 0.75 × 100 = 75. Any count not above the
                    // total stays within that range.
                    progressBar.Value = Convert.ToInt32((CurrentFileNo / (float)TotalFiles) * 100);
                }
                // Lets the form repaint while the run is still executing on the UI thread.
                Application.DoEvents();
            }
           
        }

        /// <summary>
        /// Used to change the propress bar Label status on UI thread
        /// </summary>
        /// <param name="CurrentFileNo"></param>
        /// <param name="TotalFiles"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetProgressLabel(int CurrentFileNo, int TotalFiles, string sFilename)
        {
            
                ///* Setting Progress Label*/

                labelProgressStatus.Text = CurrentFileNo.ToString() + " of " + TotalFiles.ToString() + " Files Processed.";
                // Shows the file being reported. The Remove buttons pass the text "File Name" here
                // to restore the designer's placeholder.
                this.labelFileName.Text = sFilename;
                // Pumps pending messages so the label text appears before processing continues on
                // the UI thread.
                Application.DoEvents();
            
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public frmReplaceReceiver()
        {
            // Entry and exit of the constructor are logged at Debug level, with the display text
            // naming this form.
            WriteLog ( LogMessageType.Debug, "Method Entry", "frmReplaceReceiver" );
            // Clears the output folder path so that a new form has no timestamped folder until
            // DoOperation creates one.
            strFolderPath = string.Empty;
            // The designer-created controls must exist before the handlers below are attached and
            // before Load touches the grid.
            InitializeComponent();
            // Set events
            this.Load += new EventHandler ( frmReplaceReceiver_Load );
            // Closing triggers a save of the shared Configuration, which persists an output folder
            // picked through buttonOutputFolderPath_Click.
            this.FormClosing +=new FormClosingEventHandler ( frmReplaceReceiver_FormClosing );
            // Pairs with the entry log above, so a missing exit entry means construction threw.
            WriteLog ( LogMessageType.Debug, "Method Exit", "frmReplaceReceiver" );
        }
        #endregion

        #region WriteLog
        /// <summary>
        /// Used to write the log messages
        /// </summary>
        /// <param name="logMessageType"></param>
        /// <param name="methodName"></param>
        /// <param name="displayMessage"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void WriteLog(LogMessageType logMessageType, string methodName, string displayMessage)
        {
            // Each call builds a fresh log record. Module and class names are fixed, while the
            // type, the method name and the text come from the caller.
            LogsMessage logsMessage = new LogsMessage();
            // Every entry from this form is tagged with the same module name, so its log lines can
            // be filtered together.
            logsMessage.ModuleName = "ReplaceReceiver";
            // The class name is fixed text, not taken from the runtime type.
            logsMessage.ClassName = "frmReplaceReceiver.cs";
            // Callers mostly use Debug for progress and Error for failures. CheckZipValidContents
            // and ProcessISOTXTFiles also log Error for rejected content.
            logsMessage.LogMessageType = logMessageType;
            // Some callers pass a method name other than their own. ReplaceReceiverSEBIRegNo, for
            // example, logs several errors as "ProcessISOTXTFiles".
            logsMessage.MethodName = methodName;
            // Free text that ends up in the shared log, often including the file path and the
            // message number.
            logsMessage.DisplayMessage = displayMessage;
            // The constructor logs before frmMain sets Manager, so the program's Manager is used.
            Navigator.Manager.GetInstance().LogsAddedMethod(null, new UsableEventArgs(logsMessage));
        }
        #endregion WriteLog

        #region frmReplaceReceiver_FormClosing
        /// <summary>
        /// Used to Close the Replace Receiver Form and save the configuration file
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void frmReplaceReceiver_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A failed save must not stop the form from closing, so any exception is caught here
            // and e.Cancel is left untouched.
            try
            {
                // Writes out the shared settings, including OutputFolderPath if
                // buttonOutputFolderPath_Click changed it during this session.
                Configuration.Instance.Save ();
                // Reached only when Save returns without throwing.
                WriteLog ( LogMessageType.Debug, "frmReplaceReceiver_FormClosing", "Configuration Saved" );
            }
            catch ( Exception exp )
            {
                // A save failure is only logged, at Debug level with the exception text, and the
                // form still closes.
                WriteLog ( LogMessageType.Debug, "frmReplaceReceiver_FormClosing", exp.Message );
            }
        }
        #endregion frmReplaceReceiver_FormClosing

        #region frmReplaceReceiver Load
        /// <summary>
        /// Used to Load the Replace Receiver Form and loads the grid
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void frmReplaceReceiver_Load(object sender, EventArgs e)
        {
            // initialise File Name from Server Data Table
            InitialiseFilesTable ();
            // The table must exist before binding, so InitialiseFilesTable runs first. It also
            // registers the grid colour expressions on the same grid.
            gridControl1.DataSource = m_FilesTable;
            // sets the gridcontrol properties
            gridControl1.flexDataGrid.Grid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            // ListBox selection lets the user pick several rows for buttonRemove_Click, which
            // reads the selection range r1 to r2.
            gridControl1.flexDataGrid.Grid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.Solid;
            // Selected rows are drawn as white text on black.
            gridControl1.flexDataGrid.Grid.Styles.Highlight.BackColor = Color.Black;
            // Foreground half of the black/white selection pair.
            gridControl1.flexDataGrid.Grid.Styles.Highlight.ForeColor = Color.White;
            // A flat text effect keeps the selected text plain.
            gridControl1.flexDataGrid.Grid.Styles.Highlight.TextEffect = C1.Win.C1FlexGrid.TextEffectEnum.Flat;
            // The focused cell uses the same black/white scheme, so it looks like the rest of the
            // selection.
            gridControl1.flexDataGrid.Grid.Styles.Focus.BackColor = Color.Black;
            // Foreground of the focused cell, matching the highlight style.
            gridControl1.flexDataGrid.Grid.Styles.Focus.ForeColor = Color.White;
            // Flat effect on the focused cell, matching the highlight.
            gridControl1.flexDataGrid.Grid.Styles.Focus.TextEffect = C1.Win.C1FlexGrid.TextEffectEnum.Flat;
            // Long file paths and status messages wrap inside their cells instead of being cut
            // off.
            gridControl1.flexDataGrid.Grid.Styles.Normal.WordWrap = true;
            // Grouping is turned off, so rows are shown as a flat list.
            gridControl1.flexDataGrid.ShowGroups = false;
            // Sizes the grid to its content once at load. buttonAdd_Click and SetFocusAfterUpdate
            // repeat this after the row count changes.
            gridControl1.flexDataGrid.Fit2Size ();
            // Focus starts on Add because an empty grid leaves nothing else to act on.
            buttonAdd.Focus ();
            // Setting ActiveControl as well makes Add the active control for the form itself, not
            // only for the keyboard.
            this.ActiveControl = buttonAdd;
            // The text box is filled from the persisted setting. ValidateOnSubmit later checks
            // that it is non-empty and names an existing folder.
            renbemexTextBoxOutputFolderPath.Text = Configuration.Instance.OutputFolderPath;
        }
        #endregion frmReplaceReceiver_Load

        #region ViewName
        /// <summary>
        /// Used to store the viewname.
        /// </summary>
        public override string ViewName
        {
            // The getter returns a constant and has no side effects.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // This text is used as the caption of every message box the form shows through
                // GenericMethods.GetMessageBox.
                return "Replace Receiver";
            }
        }
        #endregion ViewName

        #region InitialiseFilesTable
        /// <summary>
        /// Used to Initialize the Grid
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitialiseFilesTable()
        {
            // A new empty table replaces any earlier one. Load binds it to the grid right after
            // this call.
            m_FilesTable = new DataTable ();
            // Holds the full path as chosen in the file dialog; it is the key used for duplicate
            // checks and removal.
            m_FilesTable.Columns.Add ( new DataColumn ( "File Name", typeof ( string ) ) );
            // Free text: a success note, the failure reason from processing, or an exception
            // message.
            m_FilesTable.Columns.Add ( new DataColumn ( "Message Status", typeof ( string ) ) );
            // Typed as StatusFlag so that the colour expressions and the eligibility checks can
            // compare it directly. DBNull means the row has not been processed yet.
            m_FilesTable.Columns.Add ( new DataColumn ( "Action Status", typeof ( DataTypes.StatusFlag ) ) );
            // The primary key makes Rows.Find work on "File Name". Adding the same path twice
            // would throw, which AddToDatatable avoids by calling Find first.
            m_FilesTable.PrimaryKey = new DataColumn[] { m_FilesTable.Columns[ "File Name" ] };

            // initialize C1 Grid Parameters Apply Expression
            RENBEMEX.Controls.Expression oSuccessExpression = new RENBEMEX.Controls.Expression( "Success",
                                                                                          RENBEMEX.Controls.ComparisionType.Equals,
                                                                                          RENBEMEX.Controls.ExpressionType.Equality,
                                                                                          new string[] { "Action Status" },
                                                                                          new object[] { StatusFlag.Success },
                                                                                          new RENBEMEX.Controls.Condition[ 1 ] );

            // Rows whose Action Status equals Success get the White and Green colour pair.
            oSuccessExpression.AddAction ( new RENBEMEX.Controls.Action ( "Success",
                                                                                 RENBEMEX.Controls.ActionType.Color,
                                                                                 Color.White,
                                                                                 Color.Green,
                                                                                 null,
                                                                                 null,
                                                                                 false ) );
            // The expression is registered on the grid here, before Load sets the DataSource, so
            // it is in place when the first rows appear.
            gridControl1.flexDataGrid.AddExpression ( oSuccessExpression );

            // Mirror of the success rule for rows marked Failure.
            RENBEMEX.Controls.Expression oFailureExpression = new RENBEMEX.Controls.Expression( "Failure",
                                                                                          RENBEMEX.Controls.ComparisionType.Equals,
                                                                                          RENBEMEX.Controls.ExpressionType.Equality,
                                                                                          new string[] { "Action Status" },
                                                                                          new object[] { StatusFlag.Failure },
                                                                                          new RENBEMEX.Controls.Condition[ 1 ] );

            // Rows whose Action Status equals Failure get the White and Red colour pair.
            oFailureExpression.AddAction ( new RENBEMEX.Controls.Action ( "Failure",
                                                                                 RENBEMEX.Controls.ActionType.Color,
                                                                                 Color.White,
                                                                                 Color.Red,
                                                                                 null,
                                                                                 null,
                                                                                 false ) );
            // Rows with no status (DBNull) match neither expression and keep the normal style.
            gridControl1.flexDataGrid.AddExpression ( oFailureExpression );
        }
        #endregion

        #region CheckZipValidContents
        /// <summary>
        /// Used To Check Zip File Contents
        /// </summary>
        /// <param name="strZipFileName"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private IOperationResult CheckZipValidContents(string strZipFileName)
        {
            // Working strings for the archive check. Only strVerifyZip and the result take part in
            // the outcome.
            string strFilename = string.Empty;
            string strInvalidFile = string.Empty;
            string strVerifyZip = string.Empty;
            // Result code returned by the archive helper's UnZip. Only SUCCESS leads on to the
            // content check.
            xcdError zipError;
            // Starts as a success and is switched to failure by any rejected entry, a failed unzip
            // or an exception.
            IOperationResult ioperationResult = new OperationResult ( true );
            try
            {
                // Reports to the shared activity display of the main form before any disk work
                // begins.
                frmMain.objErrorDialoge.DisplayActivityInfo ( "Reading Process Started for Zip File [" + strZipFileName + "] ", STPConstants.LogMessageType.Information );
                // Extraction goes to a fixed folder under the startup path, so only one archive
                // can be unpacked at a time. ProcessFile reads from the same path afterwards.
                strVerifyZip = Application.StartupPath + Path.DirectorySeparatorChar + "VerifyZip";

                // Leftovers from an earlier archive are cleared first, so the folder ends up
                // holding only this archive's entries.
                if ( Directory.Exists ( strVerifyZip ) )
                {
                    // Only files directly inside the folder are deleted; the folder itself is
                    // removed next.
                    foreach ( string strX in Directory.GetFiles ( strVerifyZip ) )
                    {
                        File.Delete ( strX );
                    }
                    // Directory.Delete without the recursive flag removes only an empty folder,
                    // which the loop above has just produced when the folder has no subfolders.
                    Directory.Delete ( strVerifyZip );
                }

                // The empty folder is recreated to receive this archive's entries.
                Directory.CreateDirectory ( strVerifyZip );

                // A new helper is used for each archive so that no name or folder carries over
                // between archives.
                m_XceedZipClass = new XCeedCompressor ();
                // Archive to extract, as chosen in the grid.
                m_XceedZipClass.ZipFileName = strZipFileName;
                // Extraction target, the folder that was just emptied.
                m_XceedZipClass.UnZipFolderName = strVerifyZip;
                // PreservePath is set to false before extracting. ProcessFile then reads the
                // entries with Directory.GetFiles on the top level of this folder.
                m_XceedZipClass.PreservePath = false;
                // Runs the extraction and keeps the helper's result code for the branch below.
                zipError = m_XceedZipClass.UnZip ();

                // Entry types are checked only after a successful extraction. Any other code goes
                // to the error branch.
                if ( zipError == xcdError.SUCCESS )
                {
                    // Lists the extracted files in the top level of the folder. If the archive
                    // produced no files, indexing the first entry below throws, and the catch
                    // turns that into a failed result.
                    string[] FilesList = Directory.GetFiles ( strVerifyZip );
                    // Reads the extension of the first entry; the loop that follows checks every
                    // entry.
                    string strNe2 = Path.GetExtension ( FilesList[ 0 ] );
                    // Checks every extracted entry, stopping at the first one that is rejected.
                    for ( int k = 0 ; k < FilesList.Length ; k++ )
                    {
                        // An entry is rejected only when its extension is neither .TXT nor .ISO
                        // and is not empty, compared without regard to case. For example, "a.iso"
                        // and "a" pass, while "a.csv" fails.
                        if ( ( !Path.GetExtension ( FilesList[ k ] ).ToUpper ().Equals ( ".TXT" ) ) &&
                                    ( Path.GetExtension ( FilesList[ k ] ) != "" ) 
                                    && ( !Path.GetExtension ( FilesList[ k ] ).ToUpper ().Equals ( ".ISO" ) ) &&
                                    ( Path.GetExtension ( FilesList[ k ] ) != "" ) )
                        {
                            // Reports the rejection on the activity display. ProcessFile shows its
                            // own follow-up message.
                            frmMain.objErrorDialoge.DisplayActivityInfo ( "ZIP File should contain only files of type (.TXT or .ISO) in File Name : " + strZipFileName, STPConstants.LogMessageType.Error );
                            // A single unsupported entry fails the whole archive, so none of its
                            // entries are processed.
                            ioperationResult.Success = false;
                            // ProcessFile logs this text, and DoOperation copies it into the row's
                            // Message Status.
                            ioperationResult.Message = "ZIP File should contain only files of type (.TXT or .ISO) in File Name : " + strZipFileName;
                            // The extracted files stay on disk; ProcessFile deletes the folder
                            // when it sees the failure.
                            return ioperationResult;
                        }
                    }
                    // Success is reported only after all entries have passed.
                    frmMain.objErrorDialoge.DisplayActivityInfo ( "Zip File-" + strZipFileName + " opened Successfully.", STPConstants.LogMessageType.Information );
                }
                else
                {
                    // The helper's error code is not shown; the user sees a fixed message.
                    frmMain.objErrorDialoge.DisplayActivityInfo ( "ERROR While UnZipping File.", STPConstants.LogMessageType.Error );
                    // The log entry adds the archive name, which the on-screen message leaves out.
                    WriteLog ( LogMessageType.Error, "CheckZipValidContents", "ERROR While UnZipping File." + strZipFileName );
                    // The failure leads ProcessFile to delete the extraction folder and return
                    // this result.
                    ioperationResult.Success = false;
                    // This text becomes the row's Message Status in DoOperation.
                    ioperationResult.Message = "ERROR While UnZipping File.";
                }
            }
            catch ( Exception exp )
            {
                // The exception text is shown on the activity display at Information level, while
                // the log entry below records it as an Error.
                frmMain.objErrorDialoge.DisplayActivityInfo ( "ERROR:" + exp.Message, STPConstants.LogMessageType.Information );
                // Records the exception text for this archive check.
                WriteLog ( LogMessageType.Error, "CheckZipValidContents", exp.Message );
                // No Message is set here, so ProcessFile and the grid receive an empty message for
                // this kind of failure.
                ioperationResult.Success = false;
                // Returns at once; the extraction folder is cleaned up by ProcessFile on the
                // failed result.
                return ioperationResult;
            }
            // Reached after a successful check or an unzip error code; Success tells them apart.
            return ioperationResult;
        }
        #endregion

        #region AddToDatatable
        /// <summary>
        /// Used to add the Files information to the grid
        /// </summary>
        /// <param name="files"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddToDatatable(string[] files)
        {
            // Collects already-listed paths as "a, b, " for a single message after the loop.
            string sError = string.Empty;
            // Collects paths with a rejected extension, in the same comma-separated form.
            string sInvalidFiles = string.Empty;
            // Declared and set to an empty string but not read in this method.
            string strZipfilename = string.Empty;
            // Each selected path is examined on its own, so valid files are added even when others
            // in the same selection are rejected.
            for ( int ctr = 0 ; ctr < files.Length ; ctr++ )
            {
                // Accepts .TXT, .ZIP, .ISO (in any case) and names without an extension. For
                // example, "x.Zip" is accepted and "x.doc" goes to the invalid list.
                if ( ( Path.GetExtension ( files[ ctr ] ).ToUpper () != ".TXT" ) && ( Path.GetExtension ( files[ ctr ] ).ToUpper () != ".ZIP" ) && ( Path.GetExtension ( files[ ctr ] ).ToUpper () != ".ISO" ) && ( Path.GetExtension ( files[ ctr ] ) != "" ) )
                {
                    // Bad paths are gathered instead of shown one at a time, so the user gets one
                    // dialog.
                    sInvalidFiles = sInvalidFiles + files[ ctr ] + ", ";
                }
                else
                {
                    // NewRow only creates a detached row; it becomes part of the table once
                    // Rows.Add runs.
                    DataRow oDataRow = m_FilesTable.NewRow ();
                    // Only the key column is filled; both status columns stay DBNull, which marks
                    // the row as eligible for ValidateOnSubmit and buttonAdd_Click.
                    oDataRow[ "File Name" ] = files[ ctr ];

                    // Find on the primary key compares the full path, so the same file name in
                    // another folder counts as a new row.
                    if ( m_FilesTable.Rows.Find ( oDataRow[ "File Name" ] ) == null )
                    {
                        // Adding through the table updates the bound grid.
                        m_FilesTable.Rows.Add ( oDataRow );
                    }
                    else
                    {
                        // A duplicate is not added; its path is listed in the warning instead.
                        sError = sError + files[ ctr ] + ", ";
                    }
                }
            }
            // The invalid-file warning is shown only if at least one path was rejected.
            if ( sInvalidFiles != string.Empty )
            {
                // Strips the trailing ", ". For example, "a.doc, b.pdf, " becomes "a.doc, b.pdf".
                sInvalidFiles = sInvalidFiles.Remove ( sInvalidFiles.Length - 2, 2 );
                // Text naming the accepted types for the warning message.
                string extenstion = "'.TXT' or '.ISO' or '.ZIP'";
                // Shown once after all paths are handled, with the form's ViewName as the caption.
                GenericMethods.GetMessageBox ( "File - " + sInvalidFiles + " is not valid " + extenstion + " file", this.ViewName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
            }
            // The duplicate warning is separate from the invalid-type warning, so both dialogs can
            // appear for one selection.
            if ( sError != string.Empty )
            {
                // Same trailing-separator trim as for the invalid list.
                sError = sError.Remove ( sError.Length - 2, 2 );
                // The duplicates were skipped, so the grid still holds the row added earlier, with
                // whatever status it had.
                GenericMethods.GetMessageBox ( "File(s) - " + sError + " already exists in the grid", this.ViewName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
            }
        }
        #endregion

        #region LockControls
        /// <summary>
        /// Used to lock all the controls
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void LockControls()
        {
            // Disable control
            buttonAdd.Enabled = false;
            // Close is disabled so the form cannot be dismissed through its own button while a run
            // uses the grid and the output folder.
            buttonClose.Enabled = false;
            // Disabling Convert blocks a second run from being queued while one is active.
            buttonProcess.Enabled = false;
            // The table must not shrink while DoOperation walks it by index.
            buttonRemove.Enabled = false;
            // Remove All would clear the rows and counters in the middle of a run, so it is
            // disabled as well.
            buttonRemoveAll.Enabled = false;
            // The output path is read at the start of DoOperation, and this keeps it from being
            // changed mid-run.
            buttonOutputFolderPath.Enabled = false;
            // Hiding the control box removes the title-bar close button for the duration of the
            // lock.
            this.ControlBox = false;
            // The base class then locks whatever it manages itself.
            base.LockControls();
        }
        #endregion

        #region UnLockControls
        /// <summary>
        /// Used to UnLock all the controls
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void UnLockControls()
        {
            // Enable control
            buttonAdd.Enabled = true;
            // Mirrors LockControls, enabling Close again.
            buttonClose.Enabled = true;
            // Convert can be used again once the lock is lifted.
            buttonProcess.Enabled = true;
            // Rows can be removed again.
            buttonRemove.Enabled = true;
            // Remove All can be used again.
            buttonRemoveAll.Enabled = true;
            // The output folder can be changed again.
            buttonOutputFolderPath.Enabled = true;
            // Restores the title-bar buttons that LockControls hid.
            this.ControlBox = true;
            // The base class unlocks its own controls last, mirroring LockControls.
            base.UnLockControls();
        }
        #endregion

        #region DoOperation
        /// <summary>
        /// Used to process the files in the grid
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoOperation(object state)
        {
            // The grid rows and the output path control belong to the UI thread.
            if ( this.InvokeRequired )
            {
                // Invoke blocks the pool thread until the call finishes on the UI thread, so all
                // the processing below runs on the UI thread. SetProgress and SetProgressLabel
                // call DoEvents to keep the form painted.
                this.Invoke ( new System.Threading.WaitCallback ( DoOperation ), new object[] { state } );
                // The pool thread's own call returns here, so the work is not done twice.
                return;
            }
            try
            {
                // Declared here but not read in this method.
                string sLogFileError = string.Empty;
                // Shared result for the rows. Each processed row replaces it with ProcessFile's
                // result, and it is what UpdatedEventHandler receives.
                OperationResult oResult = new OperationResult ( true ); ;
                string strFileName = string.Empty;
                // An empty grid makes the run do nothing: no folder is created and no event is
                // raised.
                if ( m_FilesTable.Rows.Count > 0 )
                {
                    //Creates new folder with current date and time in the output folder
                    string datetime = DateTime.Now.ToString ( "ddMMMyyyy_HHmmss" );
                    // The folder name uses "ddMMMyyyy_HHmmss": day, abbreviated month, four-digit
                    // year, then time to the second, so runs started in different seconds get
                    // separate folders. ProcessISOTXTFiles writes all output under this path.
                    strFolderPath = renbemexTextBoxOutputFolderPath.Text.Trim () + "\\" + datetime;
                    // A run started within the same second as an earlier one reuses that folder.
                    if ( !Directory.Exists ( strFolderPath ) )
                    {
                        // CreateDirectory also creates any missing parent folders, although
                        // ValidateOnSubmit has already checked that the chosen folder exists.
                        Directory.CreateDirectory ( strFolderPath );
                    }
                    // Row count taken before the loop; the loop itself reads Rows.Count on every
                    // pass.
                    int iUpdatedRows = m_FilesTable.Rows.Count;
                    int cntFile = 0;
                    // Walks every row, including rows already marked in an earlier run. Their
                    // status is rewritten only on failure, as shown below.
                    for ( cntFile = 0 ; cntFile < m_FilesTable.Rows.Count ; cntFile++ )
                    {
                        try
                        {
                            // Any name containing "_Signature" anywhere in its path is left out of
                            // processing and marked as failed.
                            if ( ! m_FilesTable.Rows[ cntFile ][ "File Name" ].ToString ().Contains ( "_Signature" ) )
                            {
                                // The message numbering used in error texts restarts for each grid
                                // file.
                                MFiles = 0;
                                // ProcessFile handles archives and plain files alike and also
                                // updates CFiles, TFiles and isErrors.
                                oResult = (OperationResult)ProcessFile ( m_FilesTable.Rows[ cntFile ][ "File Name" ].ToString () );

                                // Success here can still cover a file in which some messages were
                                // rejected: ProcessISOTXTFiles sets isErrors for those but reports
                                // success if the remaining batch could be rewritten.
                                if ( oResult.Success )
                                {
                                    // Update File Table
                                    if ( m_FilesTable.Rows[ cntFile ][ "Action Status" ] == DBNull.Value )
                                    {
                                        
                                        // Status is written only while the row has no status yet,
                                        // so a row already marked Success keeps its earlier text
                                        // when it is run again.
                                        m_FilesTable.Rows[ cntFile ][ "Message Status" ] = "Transformation completed";
                                        // Success turns the row green through the expression set
                                        // up in InitialiseFilesTable.
                                        m_FilesTable.Rows[ cntFile ][ "Action Status" ] = StatusFlag.Success;
                                        // Logs the completed file at Debug level.
                                        WriteLog ( LogMessageType.Debug, "DoOperation", m_FilesTable.Rows[ cntFile ][ "File Name" ].ToString () + "  Transformation completed" );
                                        // This text is overwritten a few lines below by the run
                                        // summary.
                                        oResult.Message = "Transformation completed";
                                    }
                                }
                                else
                                {
                                    // The reason from ProcessFile is shown on the row. For
                                    // archives it can be "Operation completed with errors." rather
                                    // than the cause for a single entry.
                                    m_FilesTable.Rows[ cntFile ][ "Message Status" ] = oResult.Message;
                                    // Failure turns the row red through its grid expression.
                                    m_FilesTable.Rows[ cntFile ][ "Action Status" ] = StatusFlag.Failure;
                                    // ProcessFile already returned a failure here; this keeps the
                                    // shared result marked as failed.
                                    oResult.Success = false;
                                    // Marks the run, so this row and every later row report the
                                    // errors summary.
                                    isErrors = true;
                                    // Logs the failed file at Debug level.
                                    WriteLog ( LogMessageType.Debug, "DoOperation", m_FilesTable.Rows[ cntFile ][ "File Name" ].ToString () + " Transformation Failed" );
                                    // Assigns the message to itself; the summary below replaces
                                    // it.
                                    oResult.Message = oResult.Message;
                                }

                                // isErrors covers the whole run so far, including rejected
                                // messages inside files that still counted as successful.
                                if ( isErrors )
                                {
                                    // Summary text for the run that is passed to
                                    // UpdatedEventHandler.
                                    oResult.Message = "Operation completed with errors.";
                                    // Logs the errors summary at Debug level.
                                    WriteLog ( LogMessageType.Debug, "DoOperation", "Operation completed with errors." );
                                    // Sets the same text again, so the summary is the final
                                    // Message for this row.
                                    oResult.Message = "Operation completed with errors.";

                                }
                                else
                                {
                                    // Reached only while no file, row or message in this run has
                                    // failed.
                                    oResult.Message = "Operation completed successfully.";

                                    // Logs the success summary at Debug level.
                                    WriteLog ( LogMessageType.Debug, "DoOperation", "Operation completed successfully." );
                                    // Sets the same text again, so the summary is the final
                                    // Message.
                                    oResult.Message = "Operation completed successfully.";
                                }
                                
                                // The bar shows cumulative totals: CFiles successful files out of
                                // TFiles seen, both kept across runs. For example, one archive of
                                // 3 entries with 2 successes gives 2 of 3, about 67 percent.
                                progressBar.Invoke ( new SetProgressValue ( SetProgress ), new object[] { CFiles, TFiles } );
                                // The label shows the grid row's path as the file just handled.
                                this.labelFileName.Invoke ( new SetLabelValue ( SetProgressLabel ), new object[] { CFiles, TFiles, m_FilesTable.Rows[ cntFile ][ "File Name" ].ToString () } );
                                // Hands the row's result to the base-class update handler once per
                                // row.
                                UpdatedEventHandler ( this, new UsableEventArgs ( oResult ) );
                            }
                            else
                            {
                                // Signature files are marked failed with an explanation so the
                                // user can see why they were skipped.
                                m_FilesTable.Rows[ cntFile ][ "Message Status" ] = "Not Processing Signature files";
                                // Uses the red Failure style without calling ProcessFile and
                                // without setting isErrors.
                                m_FilesTable.Rows[ cntFile ][ "Action Status" ] = StatusFlag.Failure;
                                // Logs the skipped signature file at Debug level.
                                WriteLog ( LogMessageType.Debug, "DoOperation", "Not Processing Signature files" + m_FilesTable.Rows[ cntFile ][ "File Name" ].ToString () );
                                // This text is passed to UpdatedEventHandler for the skipped row.
                                oResult.Message = "Not Processing Signature files";
                                // The progress is refreshed with unchanged counters, since nothing
                                // was processed.
                                progressBar.Invoke ( new SetProgressValue ( SetProgress ), new object[] { CFiles, TFiles } );
                                // Shows the skipped path in the file name box.
                                this.labelFileName.Invoke ( new SetLabelValue ( SetProgressLabel ), new object[] { CFiles, TFiles, m_FilesTable.Rows[ cntFile ][ "File Name" ].ToString () } );
                                // Skipped rows also raise the update event, so each row raises it
                                // once.
                                UpdatedEventHandler ( this, new UsableEventArgs ( oResult ) );
                            }
                        }
                        catch ( Exception exp )
                        {
                            // An exception from one row is written to that row, and the loop moves
                            // on to the next row.
                            m_FilesTable.Rows[ cntFile ][ "Message Status" ] = exp.Message;
                            // The row is shown red like any other failure.
                            m_FilesTable.Rows[ cntFile ][ "Action Status" ] = StatusFlag.Failure;
                            // The shared result is marked as failed.
                            oResult.Success = false;
                            // The run summary for later rows becomes the errors text.
                            isErrors = true;
                            // The exception text is placed in both Message and ErrorMsg.
                            oResult.Message = exp.Message;
                            // ErrorMsg holds the same exception text.
                            oResult.ErrorMsg = exp.Message;
                            // Logged at Error level, unlike the per-file Debug entries above.
                            WriteLog ( LogMessageType.Error, "DoOperation", exp.Message );
                            // Same assignment as two lines above.
                            oResult.Message = exp.Message;
                            // No update event is raised for a row that threw.
                            continue;
                        }
                    }
                }
            }

            catch ( Exception )
            {
            }
        }

        #region ReplaceReceiverSEBIRegNo
        /// <summary>
        /// Used to Replace the ReceiverSEBIRegNo with Given input
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected IOperationResult ReplaceReceiverSEBIRegNo(string filepath)
        {
            // Current line from the file. Headers and body lines pass through it in order.
            string strLine = string.Empty;
            // Set once a 13A::LINK// line containing "515" is seen; then :95Q:: lines provide the
            // receiver number.
            bool e95Q = false;
            // Set once a 13A::LINK// line containing 540 to 543 is seen; then the :97A::SAFE//
            // scheme code is looked up in FHList.csv.
            bool e97A = false;
            // Accumulates the file's text as it is read. Each "SPEEDE" replacement applies only to
            // what has been appended so far.
            StringBuilder sbForFileContents = new StringBuilder ();
            // Registration number found for the current line. It is reset before each line in the
            // loop.
            string sReceiverSEBIRegNo = string.Empty;
            string sSchemeCode = string.Empty;
            string[] sSchemeCodes = null;
            // Starts as a success; any rule break returns at once with Success false and a
            // Message.
            IOperationResult oResult = new OperationResult ( true );
            string sSenderSEBIRegNo = string.Empty;
            string sReceiverSEBIRegNoInHeader = string.Empty;
            string sSenderSEBIRegNoModified = string.Empty;

            // Message type from the current header, compared with "IFN548".
            string sMessageType = string.Empty;
            try
            {
                // The input stream is declared outside the try so the finally block below can
                // close it.
                FileStream fsTemp = null;
                StreamReader srTemp = null;
                try
                {
                    // Open the input file
                    fsTemp = new FileStream ( filepath, FileMode.Open, FileAccess.Read, FileShare.Read );
                    // The reader is closed in the finally block below, which also closes the
                    // stream.
                    srTemp = new StreamReader ( fsTemp );
                    string firstLine = string.Empty;
                    // An empty file returns null here, so the Contains call below throws and the
                    // catch reports the exception message.
                    firstLine = srTemp.ReadLine ();
                    // The header is accepted on the first line or, failing that, on the second;
                    // the first line is then left out of the rebuilt text.
                    if ( firstLine.Contains ( "{IFN" ) )
                    {
                        strLine = firstLine;
                    }
                    else
                    {
                        strLine = srTemp.ReadLine ();
                    }

                    // With no "{IFN" in either of the first two lines, the file is rejected as not
                    // IFN548.
                    if ( strLine.Contains ( "{IFN" ) )
                    {
                        sSenderSEBIRegNo = string.Empty;
                        sReceiverSEBIRegNoInHeader = string.Empty;
                        // Splits the header on "}" and strips "{" from each piece. For example,
                        // "{IFN548}{AB 1}{SPEEDE}" gives type "IFN548", sender "AB 1" and receiver
                        // "SPEEDE". Fewer than three pieces make the indexing below throw.
                        sMessageType = strLine.Split ( new string[] { "}" }, StringSplitOptions.RemoveEmptyEntries )[ 0 ].Replace ( "{", "" );
                        // Only IFN548 headers are accepted; any other type fails the file.
                        if ( sMessageType != "IFN548" )
                        {
                            // The failure is reported with the file path and the current message
                            // number.
                            oResult.Success = false;
                            // Message shown on the grid row, naming the file and the message
                            // number.
                            oResult.Message = "File should contain only IFN548 message type in Processing File  [" + filepath + "] in Message No. [" + MFiles + "]";
                            // Logged under the name "ProcessISOTXTFiles".
                            WriteLog ( LogMessageType.Error, "ProcessISOTXTFiles", "Invalid File Format File should contain only IFN548 message type in Processing File  [" + filepath + "] in Message No. [" + MFiles + "]" );
                            // Marks the run as having errors.
                            isErrors = true;
                            // Returns at once; the finally block still closes the input.
                            return oResult;
                        }
                        // Second brace group: the sender.
                        sSenderSEBIRegNo = strLine.Split ( new string[] { "}" }, StringSplitOptions.RemoveEmptyEntries )[ 1 ].Replace ( "{", "" );
                        // Third brace group: the receiver.
                        sReceiverSEBIRegNoInHeader = strLine.Split ( new string[] { "}" }, StringSplitOptions.RemoveEmptyEntries )[ 2 ].Replace ( "{", "" );
                        // A header is accepted when the sender contains a space, the receiver
                        // contains "/", or the receiver is exactly "SPEEDE". For example, sender
                        // "AB1" with receiver "XY45" is rejected.
                        if ( sSenderSEBIRegNo.Contains ( " " ) || sReceiverSEBIRegNoInHeader.Contains ( "/" ) || sReceiverSEBIRegNoInHeader.Equals ( "SPEEDE" ) )
                        {
                            // The accepted header is kept as the first line of the rebuilt text.
                            sbForFileContents.AppendLine ( strLine );
                            // Reads the rest of the file line by line; every line that does not
                            // trigger a return is appended at the bottom of the loop.
                            while ( ! srTemp.EndOfStream )
                            {
                                // The per-line values are cleared so a number from an earlier line
                                // is not reused.
                                sReceiverSEBIRegNo = string.Empty;
                                sSchemeCode = string.Empty;
                                strLine = srTemp.ReadLine ();
                                // A later header starts another message in the same file and goes
                                // through the same checks as the first one.
                                if ( strLine.Contains ( "{IFN" ) )
                                {
                                    // Header values are cleared before the new header is parsed.
                                    sSenderSEBIRegNo = string.Empty;
                                    sReceiverSEBIRegNoInHeader = string.Empty;
                                    sMessageType = string.Empty;
                                    // Type of the later header, parsed the same way as the first.
                                    sMessageType = strLine.Split ( new string[] { "}" }, StringSplitOptions.RemoveEmptyEntries )[ 0 ].Replace ( "{", "" );
                                    // Only IFN548 is accepted for later headers too.
                                    if ( sMessageType != "IFN548" )
                                    {
                                        // Failure is reported with the current message number.
                                        oResult.Success = false;
                                        // Same message text as for the first header.
                                        oResult.Message = "File should contain only IFN548 message type in Processing File  [" + filepath + "] in Message No. [" + MFiles + "]";
                                        // Logged under the name "ProcessISOTXTFiles".
                                        WriteLog ( LogMessageType.Error, "ProcessISOTXTFiles", "Invalid File Format File should contain only IFN548 message type in Processing File  [" + filepath + "] in Message No. [" + MFiles + "]" );
                                        // Marks the run as having errors.
                                        isErrors = true;
                                        // Returns at once; the finally block closes the input.
                                        return oResult;
                                    }
                                    // Sender of the later header.
                                    sSenderSEBIRegNo = strLine.Split ( new string[] { "}" }, StringSplitOptions.RemoveEmptyEntries )[ 1 ].Replace ( "{", "" );
                                    // Receiver of the later header.
                                    sReceiverSEBIRegNoInHeader = strLine.Split ( new string[] { "}" }, StringSplitOptions.RemoveEmptyEntries )[ 2 ].Replace ( "{", "" );
                                    // Same acceptance rule as for the first header.
                                    if ( sSenderSEBIRegNo.Contains ( " " ) || sReceiverSEBIRegNoInHeader.Contains ( "/" ) || sReceiverSEBIRegNoInHeader.Equals ( "SPEEDE" ) )
                                    {
                                        // Accepted headers are appended here and skip the field
                                        // checks below, since a header line carries no link or
                                        // party data.
                                        sbForFileContents.AppendLine ( strLine );
                                        // Goes straight to the next line, so this header is not
                                        // appended a second time at the bottom of the loop.
                                        continue;
                                    }
                                    // A later header that breaks the rule fails the whole file.
                                    oResult.Success = false;
                                    // Message naming the file and the message number.
                                    oResult.Message = "File should contain either / or SPEEDE in Receiver Sebi Reg No. or space in Sender Sebi Reg No. : [" + filepath + "] in Message No. [" + MFiles + "]";
                                    // Logged under the name "ProcessISOTXTFiles".
                                    WriteLog ( LogMessageType.Error, "ProcessISOTXTFiles", "Invalid File Format File should contain either / or SPEEDE in Receiver Sebi Reg No. or space in Sender Sebi Reg No. : [" + filepath + "] in Message No. [" + MFiles + "]" );
                                    // Marks the run as having errors.
                                    isErrors = true;
                                    // Returns at once; the finally block closes the input.
                                    return oResult;
                                }
                                // The link line decides how the receiver number will be found. The
                                // flags set here stay set for the rest of the file.
                                if ( strLine.Contains ( "13A::LINK//" ) )
                                {
                                    // Any link line containing "54" must name 540, 541, 542 or
                                    // 543. For example, "13A::LINK//544" fails the file.
                                    if ( strLine.Contains ( "54" ) )
                                    {
                                        if ( strLine.Contains ( "540" ) || strLine.Contains ( "541" ) || strLine.Contains ( "542" ) || strLine.Contains ( "543" ) )
                                        {
                                            // The 97A scheme-code lookup is used for the following
                                            // lines.
                                            e97A = true;
                                        }
                                        else
                                        {
                                            // Reports a link outside the 540 to 543 range and
                                            // stops.
                                            oResult.Success = false;
                                            // Message naming the file and the message number.
                                            oResult.Message = "File should contain 540 to 543 in 13A::LINK// in File [" + filepath + "] in Message No. [" + MFiles + "]";
                                            // Logged under the name "ProcessISOTXTFiles".
                                            WriteLog ( LogMessageType.Error, "ProcessISOTXTFiles", "File should contain 540 to 543 in 13A::LINK// in File [" + filepath + "] in Message No. [" + MFiles + "]" );
                                            // Marks the run as having errors.
                                            isErrors = true;
                                            // Returns at once; the finally block closes the input.
                                            return oResult;
                                        }
                                    }
                                    else if ( strLine.Contains ( "515" ) )
                                    {
                                        // The 95Q party line provides the receiver number for the
                                        // following lines.
                                        e95Q = true;
                                    }
                                }
                                // If both flags have been set during the file, the 95Q branch is
                                // the one used.
                                if ( e95Q )
                                {
                                    //receiver sebi reg no
                                    if ( strLine.Contains ( ":95Q::SELL//" ) )
                                    {

                                        // The value is taken by dropping as many leading
                                        // characters as the prefix has, so the prefix is expected
                                        // at the start of the line.
                                        string sTemp = strLine;
                                        // Length of the text after the prefix.
                                        int len = sTemp.Length - ":95Q::SELL//".Length;
                                        // For example, ":95Q::SELL//IN300" gives "IN300".
                                        sReceiverSEBIRegNo = sTemp.Substring ( ":95Q::SELL//".Length, len );
                                        // A prefix with nothing but spaces after it fails the
                                        // file.
                                        if ( sReceiverSEBIRegNo.Trim ().Equals ( string.Empty ) )
                                        {
                                            // Reports a missing receiver number.
                                            oResult.Success = false;
                                            // Message naming the file and the message number.
                                            oResult.Message = "ReceiverSEBIRegNo not found in File [" + filepath + "] in Message No. [" + MFiles + "]";
                                            // Logged under this method's own name.
                                            WriteLog ( LogMessageType.Error, "ReplaceReceiverSEBIRegNo", oResult.Message );
                                            // Marks the run as having errors.
                                            isErrors = true;
                                            // Returns at once; the finally block closes the input.
                                            return oResult;
                                        }
                                        // Replaces every "SPEEDE" already appended, which covers
                                        // the message header read earlier. Lines read after this
                                        // point are not affected.
                                        sbForFileContents = sbForFileContents.Replace ( "SPEEDE", sReceiverSEBIRegNo );
                                    }
                                    else if ( strLine.Contains ( ":95Q::BUYR//" ) )
                                    {
                                        // The buyer line is handled the same way as the seller
                                        // line.
                                        string sTemp = strLine;
                                        // Length of the text after the prefix.
                                        int len = sTemp.Length - ":95Q::BUYR//".Length;
                                        // Receiver number taken from after ":95Q::BUYR//".
                                        sReceiverSEBIRegNo = sTemp.Substring ( ":95Q::BUYR//".Length, len );
                                        // An empty value fails the file.
                                        if ( sReceiverSEBIRegNo.Trim ().Equals ( string.Empty ) )
                                        {
                                            // Reports a missing receiver number.
                                            oResult.Success = false;
                                            // Message naming the file and the message number.
                                            oResult.Message = "ReceiverSEBIRegNo not found in File [" + filepath + "] in Message No. [" + MFiles + "]";
                                            // Logged under this method's own name.
                                            WriteLog ( LogMessageType.Error, "ReplaceReceiverSEBIRegNo", oResult.Message );
                                            // Marks the run as having errors.
                                            isErrors = true;
                                            // Returns at once.
                                            return oResult;
                                        }
                                        // Puts the buyer's number in place of the placeholder in
                                        // the text gathered so far.
                                        sbForFileContents = sbForFileContents.Replace ( "SPEEDE", sReceiverSEBIRegNo );
                                    }
                                }
                                else if ( e97A )
                                {
                                    // The lookup file's stream is declared outside the inner try
                                    // so its finally block can close it.
                                    FileStream fsTemp1 = null;
                                    StreamReader srTemp1 = null;
                                    try
                                    {
                                        // Only the safekeeping line provides the scheme code;
                                        // other lines skip the lookup.
                                        if ( strLine.Contains ( ":97A::SAFE//" ) )
                                        {
                                            //scheme code
                                            {
                                                // The scheme code is taken the same way as the 95Q
                                                // values, assuming the prefix starts the line.
                                                string sTemp = strLine;
                                                // Length of the text after the prefix.
                                                int len = sTemp.Length - ":97A::SAFE//".Length;
                                                // For example, ":97A::SAFE//ABC" gives scheme code
                                                // "ABC".
                                                sSchemeCode = sTemp.Substring ( ":97A::SAFE//".Length, len );
                                                // An empty scheme code fails the file.
                                                if ( sSchemeCode.Trim ().Equals ( string.Empty ) )
                                                {
                                                    // Reports a missing scheme code.
                                                    oResult.Success = false;
                                                    // Message naming the file and the message number.
                                                    oResult.Message = "Scheme Code not found in File [" + filepath + "] in Message No. [" + MFiles + "]";
                                                    // Logged under this method's own name.
                                                    WriteLog ( LogMessageType.Error, "ReplaceReceiverSEBIRegNo", oResult.Message );
                                                    // Marks the run as having errors.
                                                    isErrors = true;
                                                    // Returns at once.
                                                    return oResult;
                                                }

                                                // FHList.csv is read from the application folder for
                                                // every safekeeping line. If it is missing,
                                                // FileNotFoundException is rethrown, and the outer
                                                // catch puts its message on the result.
                                                fsTemp1 = new FileStream ( Application.StartupPath + "\\FHList.csv", FileMode.Open, FileAccess.Read, FileShare.Read );
                                                // Reader over the lookup file.
                                                srTemp1 = new StreamReader ( fsTemp1 );
                                                // Searches line by line and stops at the first
                                                // match.
                                                while ( ! srTemp1.EndOfStream )
                                                {
                                                    // Splits on commas and drops empty fields. A line
                                                    // such as "abc,Some Name,REG1" gives three fields.
                                                    string[] sTemp3 = srTemp1.ReadLine ().Trim ().ToString ().Split ( new string[] { "," }, StringSplitOptions.RemoveEmptyEntries );
                                                    // Matching ignores case: scheme "ABC" matches a
                                                    // first field "abc".
                                                    if ( sTemp3[ 0 ].ToUpper ().Equals ( sSchemeCode.ToUpper () ) )
                                                    {
                                                        // The third field is taken as the receiver number,
                                                        // so a matching line needs at least three non-empty
                                                        // fields.
                                                        sReceiverSEBIRegNo = sTemp3[ 2 ];
                                                        // Stops at the first matching line.
                                                        break;
                                                    }
                                                }
                                                // If no line matched, the number is still empty (it
                                                // was cleared at the top of the loop), so the file
                                                // fails.
                                                if ( sReceiverSEBIRegNo.Trim ().Equals ( string.Empty ) )
                                                {
                                                    // Reports a scheme code that is not in the lookup
                                                    // file.
                                                    oResult.Success = false;
                                                    // Message naming the file and the message number.
                                                    oResult.Message = "Given Scheme Code not found in FHList.csv for File [" + filepath + "] in Message No. [" + MFiles + "]";
                                                    // Logged under this method's own name.
                                                    WriteLog ( LogMessageType.Error, "ReplaceReceiverSEBIRegNo", "Given Scheme Code not found in FHList.csv for File [" + filepath + "] in Message No. [" + MFiles + "]" );
                                                    // Marks the run as having errors.
                                                    isErrors = true;
                                                    // Returns at once.
                                                    return oResult;
                                                }
                                                // Clears the local references to the lookup stream
                                                // and reader.
                                                fsTemp1 = null;
                                                srTemp1 = null;
                                                // Puts the looked-up number in place of "SPEEDE" in
                                                // the text gathered so far.
                                                sbForFileContents = sbForFileContents.Replace ( "SPEEDE", sReceiverSEBIRegNo );
                                            }
                                        }  //code to find Scheme Code closed
                                    }
                                    catch ( FileNotFoundException exp )
                                    {
                                        // Rethrown so the catch blocks around the whole read put
                                        // its message on the result.
                                        throw exp;
                                    }
                                    catch ( Exception exp )
                                    {
                                        // Any other lookup error is also rethrown to the
                                        // surrounding catch.
                                        throw exp;
                                    }
                                    finally
                                    {
                                        // Close file after done with process
                                        if ( srTemp1 != null )
                                        {
                                            srTemp.Close ();
                                            srTemp1 = null;
                                        }
                                        // Closes the lookup file stream if it is still set.
                                        if ( fsTemp1 != null )
                                        {
                                            fsTemp1.Close ();
                                            fsTemp1 = null;
                                        }
                                    }
                                }
                                // Every body line is kept unchanged; only text appended earlier is
                                // changed by the replacements.
                                sbForFileContents.AppendLine ( strLine );
                            } // while
                        }
                        else
                        {
                            // The first header broke the sender/receiver rule.
                            oResult.Success = false;
                            // Message naming the file and the message number.
                            oResult.Message = "File should contain either / or SPEEDE in Receiver Sebi Reg No. or space in Sender Sebi Reg No. : [" + filepath + "] in Message No. [" + MFiles + "]";
                            // Logged under the name "ProcessISOTXTFiles".
                            WriteLog ( LogMessageType.Error, "ProcessISOTXTFiles", "Invalid File Format File should contain either / or SPEEDE in Receiver Sebi Reg No. or space in Sender Sebi Reg No. : [" + filepath + "] in Message No. [" + MFiles + "]" );
                            // Marks the run as having errors.
                            isErrors = true;
                            // Returns at once.
                            return oResult;
                        }
                    }
                    else
                    {
                        // Neither of the first two lines held a header.
                        oResult.Success = false;
                        // Message shown on the grid row.
                        oResult.Message = "File should contain only INF548 message type in File : [" + filepath + "] in Message No. [" + MFiles + "]";
                        // The log text adds that the header was looked for on the second line.
                        WriteLog ( LogMessageType.Error, "ProcessISOTXTFiles", "Invalid File Format File should contain only INF548 message type on Second Line in File : [" + filepath + "] in Message No. [" + MFiles + "]" );
                        // Marks the run as having errors.
                        isErrors = true;
                        // Returns at once.
                        return oResult;
                    }
                }
                catch ( System.IO.FileNotFoundException ex )
                {
                    // A missing input or lookup file becomes a failed result carrying the
                    // framework's message. isErrors is not set on this path.
                    oResult.Success = false;
                    // The framework's text names the missing file.
                    oResult.Message = ex.Message;
                    // The finally block still runs after this return.
                    return oResult;
                }
                catch ( Exception exp )
                {
                    // Any other error, including an index past the header's brace groups, becomes
                    // a failed result with its message.
                    oResult.Success = false;
                    // The exception text goes onto the result.
                    oResult.Message = exp.Message;
                    // The finally block still runs after this return.
                    return oResult;
                }
                finally
                {
                    // Close file after done with process
                    if ( srTemp != null )
                    {
                        // Closing the reader releases the input, which ProcessISOTXTFiles opens
                        // again right after a successful check.
                        srTemp.Close ();
                        // The reference is cleared after closing.
                        srTemp = null;
                    }
                    // Closes the stream if it is still set.
                    if ( fsTemp != null )
                    {
                        // Closes the input stream.
                        fsTemp.Close ();
                        // The reference is cleared after closing.
                        fsTemp = null;
                    }
                }
            }
            catch ( Exception exp )
            {
                // Last-resort catch for anything thrown outside the inner try.
                oResult.Success = false;
                // The exception text goes onto the result.
                oResult.Message = exp.Message;
                // Returns the failure.
                return oResult;
            }
            // The rewritten text is attached only when the whole file passed; ProcessISOTXTFiles
            // reads it from Obj.
            oResult.Obj = sbForFileContents.ToString ();
            // Copies Success into a local that is not read afterwards.
            bool bResult = oResult.Success;
            // Success with Obj holding the rewritten text.
            return oResult;
        }
        #endregion

        #region ProcessFile
        /// <summary>
        /// Used to Process  Files
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private IOperationResult ProcessFile(string strORGFileName)
        {
            // Starts as a success; the archive branch replaces it with each entry's result.
            IOperationResult ioperationResult = new OperationResult ( true );
            // Same extraction folder that CheckZipValidContents fills.
            string strVerifyZip = Application.StartupPath + Path.DirectorySeparatorChar + "VerifyZip";
            // Remembers whether any extracted entry failed, since the result variable keeps only
            // the last entry's outcome.
            bool isInvalid = false;
            // Declared here but not read in this method.
            string strFilename = string.Empty;
            try
            {
                // The extension test ignores case, so ".Zip" is handled as an archive.
                if ( Path.GetExtension ( strORGFileName ).ToUpper () == ".ZIP" )
                {
                    // Extracts and checks the archive; on success the entries are waiting in the
                    // extraction folder.
                    ioperationResult = CheckZipValidContents ( strORGFileName );
                    // A rejected archive processes none of its entries.
                    if ( ! ioperationResult.Success )
                    {
                        // Logs the reason at Debug level.
                        WriteLog ( LogMessageType.Debug, "ProcessFile", ioperationResult.Message );
                        // Removes the extracted files before returning.
                        foreach ( string strX in Directory.GetFiles ( strVerifyZip ) )
                        {
                            // Deletes each extracted file.
                            File.Delete ( strX );
                        }
                        // Removes the emptied extraction folder.
                        Directory.Delete ( strVerifyZip );
                        // Reports the failed archive on the activity display.
                        frmMain.objErrorDialoge.DisplayActivityInfo ( "Error occurred while reading Zip File-" + strORGFileName, STPConstants.LogMessageType.Error );
                        // Returns the check's result, so the row shows its message.
                        return ioperationResult;
                    }
                    else
                    {
                        // Lists the extracted files that ProcessISOTXTFiles will read.
                        string[] FilesList = Directory.GetFiles ( strVerifyZip );
                        // Entries are processed one after another, each counted against the
                        // archive's own total on the progress bar.
                        for ( int Count = 0 ; Count < FilesList.Length ; Count++ )
                        {
                            // Message numbering restarts for each extracted entry.
                            MFiles = 0;
                            // Extracted signature entries are skipped and add no progress step,
                            // but TFiles still counts them below.
                            if ( ! Path.GetFileName ( FilesList[ Count ] ).Contains ( "_Signature" ) )
                            {
                                // process .txt file stored in temp folder
                                if ( ( Path.GetExtension ( FilesList[ Count ] ).ToUpper () == ".TXT" ) || ( Path.GetExtension ( FilesList[ Count ].ToString () ).ToUpper () == ".ISO" ) || ( Path.GetExtension ( FilesList[ Count ] ) == "" ) )
                                {
                                    // The extracted path is trimmed and passed along with the
                                    // archive name, which appears in error messages.
                                    ioperationResult = ProcessISOTXTFiles ( FilesList[ Count ].Trim (), strORGFileName );
                                    // One failed entry does not stop the others.
                                    if ( !ioperationResult.Success )
                                    {
                                        // Recorded so that a later successful entry cannot hide
                                        // the failure.
                                        isInvalid = true;
                                        // Shows the entry's file name, not its full path, on the
                                        // activity display.
                                        frmMain.objErrorDialoge.DisplayActivityInfo ( ioperationResult.Message + " in Reading .TXT File or .ISO File: [" + Path.GetFileName ( FilesList[ Count ] ) + "] ", STPConstants.LogMessageType.Error );
                                    }
                                    else
                                    {
                                        // Logs the successful entry.
                                        WriteLog ( LogMessageType.Debug, "ProcessFile", ".TXT File or .ISO File [" + Path.GetFileName ( FilesList[ Count ] ) + "] Reading Completed Successfully." );
                                        // Each successful entry counts as one finished file.
                                        CFiles = CFiles + 1;
                                        
                                    }

                                }
                                // The bar shows progress inside the archive: entry 2 of 4 gives 50
                                // percent, regardless of the cumulative counters.
                                progressBar.Invoke ( new SetProgressValue ( SetProgress ), new object[] { Count + 1, FilesList.Length } );
                                // The label shows the entry's file name against the archive's
                                // entry count.
                                this.labelFileName.Invoke ( new SetLabelValue ( SetProgressLabel ), new object[] { Count + 1, FilesList.Length, Path.GetFileName ( FilesList[ Count ] ) } );

                            }
                        }
                        // TFiles grows by the number of extracted files, signature entries
                        // included.
                        TFiles = TFiles + FilesList.Length;
                    }
                }
                else if ( ( Path.GetExtension ( strORGFileName ).ToUpper () == ".TXT" ) || ( Path.GetExtension ( strORGFileName ).ToUpper () == ".ISO" ) || ( Path.GetExtension ( strORGFileName ) == "" ) )
                {
                    // A plain file is processed in place; the same path serves as the file name
                    // used in error messages.
                    ioperationResult = ProcessISOTXTFiles ( strORGFileName, strORGFileName );
                    // A failure here is shown on the activity display, and the returned result
                    // carries it to DoOperation.
                    if ( !ioperationResult.Success )
                    {
                        // Shows the reason together with the file path.
                        frmMain.objErrorDialoge.DisplayActivityInfo ( ioperationResult.Message + " in Reading .TXT File or .ISO File : [" + strORGFileName + "]", STPConstants.LogMessageType.Error );

                    }
                    else
                    {
                        // A successful plain file counts as one finished file.
                        CFiles = CFiles + 1;
                        // Logs the successful file.
                        WriteLog ( LogMessageType.Debug, "ProcessFile", ".TXT File or .ISO File [" + strORGFileName + "] Reading Completed Successfully." );
                    }
                    // Every plain file adds one to the total, whether it passed or not.
                    TFiles = TFiles + 1;
                }

                // For example, an archive whose first entry fails and second passes ends with a
                // successful last result, which is turned into a failure here.
                if ( isInvalid == true )
                {
                    // The archive as a whole is reported as failed.
                    ioperationResult.Success = false;
                    // The entry's own reason was shown on the activity display; the row gets this
                    // general text.
                    ioperationResult.Message = "Operation completed with errors.";
                }

                // Delete Temporary Files and folders
                if ( Directory.Exists ( strVerifyZip ) )
                {
                    // Cleanup runs after archives and plain files alike, so nothing extracted is
                    // left over to the next archive.
                    foreach ( string strX in Directory.GetFiles ( strVerifyZip ) )
                    {
                        // Deletes each extracted file.
                        File.Delete ( strX );
                    }
                    // Removes the emptied extraction folder.
                    Directory.Delete ( strVerifyZip );
                }
            } // Try Closed
            catch ( Exception exp )
            {
                // Any exception from this method becomes a failed result with the exception text.
                WriteLog ( LogMessageType.Error, "ProcessFile", exp.Message );
                // The row is marked failed by DoOperation.
                ioperationResult.Success = false;
                // The exception text becomes the row's Message Status.
                ioperationResult.Message = exp.Message;
            }

            // DoOperation reads Success and Message from this result.
            return ioperationResult;
        }
        #endregion
        #region ProcessISOTXTFiles
        /// <summary>
        /// Used to Process Sample.TXT Files
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private IOperationResult ProcessISOTXTFiles(string ProcessingFileName, string OrginalFileName)
        {
            // Holds header lines while the output file is read back for the final rewrite.
            string strLine = string.Empty;
            // Starts as a success; after each message it holds ReplaceReceiverSEBIRegNo's verdict.
            IOperationResult oResult = new OperationResult ( true );
            string csvFileContents = string.Empty;
            string csvfileheader = string.Empty;
            string strBatchHeader = string.Empty;
            string SEmsgDetessagefooter = string.Empty;
            string sTransactionRecord = string.Empty;
            string sTrailerForBatch = string.Empty;
            string sErrorMsg = string.Empty;
            // Input stream, closed in the finally block below.
            FileStream fsTemp = null;
            StreamReader srTemp = null;
            try
            {
                // Buffers the current message, from the line after the previous "-}" up to and
                // including the next one.
                StringBuilder sbTempTxt = new StringBuilder ();
                // Concatenated text of every message that passed the check; written to the output
                // folder.
                string sbCurrentBatch = string.Empty;
                // Concatenated text of every message that failed the check; written under
                // InvalidFiles.
                string sbErrorBatch = string.Empty;
                string sMessageType = string.Empty;
                // Output location, first under InvalidFiles and later in the run folder.
                string path = string.Empty;
                string sSenderSEBIRegNo = string.Empty;
                string sReceiverSEBIRegNo = string.Empty;
                string sReceiverSEBIRegNoModified = string.Empty;
                string sSenderSEBIRegNoModified = string.Empty;
                // The input is opened for reading while other readers are allowed.
                fsTemp = new FileStream ( ProcessingFileName, FileMode.Open, FileAccess.Read, FileShare.Read );
                // Reader over the input file.
                srTemp = new StreamReader ( fsTemp );
                // The file's first line becomes the start of the first message.
                string firstLine = srTemp.ReadLine ();
                // start record writting
                sbTempTxt.AppendLine ( firstLine );

                // Reads every remaining line. A file with only one line never enters the loop,
                // which leaves path empty for the step after it.
                while ( ! srTemp.EndOfStream )
                {
                    // Next line of the file.
                    sTransactionRecord = srTemp.ReadLine ();
                    // Every line is buffered before the end-of-message test.
                    sbTempTxt.AppendLine ( sTransactionRecord );

                    // Only the file name is kept, so every output lands directly in the run
                    // folder.
                    ProcessingFileName = Path.GetFileName ( ProcessingFileName );
                    // The extension is switched to ".txt". For example, "data.ISO" becomes
                    // "data.txt", and "data" becomes "data.txt". After the first pass the name
                    // already ends in ".txt".
                    if ( ProcessingFileName.Contains ( "." ) )
                    {
                        // Extension to be swapped for ".txt".
                        string extension = Path.GetExtension ( ProcessingFileName );
                        // Replaces the extension text with ".txt".
                        ProcessingFileName = ProcessingFileName.Replace ( extension, ".txt" );
                    }
                    else
                    {
                        // Names without a dot get ".txt" appended.
                        ProcessingFileName = ProcessingFileName + ".txt";
                    }
                    // Folder for the invalid messages
                    path = strFolderPath + "\\" + "InvalidFiles\\";
                    // The invalid folder is created the first time a file in this run needs it.
                    if ( !Directory.Exists ( path ) )
                    {
                        // Creates the InvalidFiles folder.
                        Directory.CreateDirectory ( path );
                    }
                    // Each message is written to this same file before being checked, so the file
                    // is overwritten for each message.
                    path = path + ProcessingFileName;
                    // A line containing "-}" ends a message. Lines after the last such line are
                    // not added to either batch.
                    if ( sTransactionRecord.Contains ( "-}" ) )
                    {
                        //write to File
                        FileStream fs = new FileStream ( path, FileMode.Create );
                        // Writer for the single message.
                        StreamWriter sr = new StreamWriter ( fs );
                        // The single message is written out because ReplaceReceiverSEBIRegNo works
                        // on a file path.
                        sr.Write ( sbTempTxt );
                        // Closing the writer saves the message before it is read back.
                        sr.Close ();
                        // Closes the stream.
                        fs.Close ();
                        // Numbering starts at 1 for the first message in the file, which is the
                        // number shown in error texts.
                        MFiles = MFiles + 1;
                        // Checks this one message on its own. A failure sets isErrors but does not
                        // stop the other messages.
                        oResult = ReplaceReceiverSEBIRegNo ( path );
                        // Passing messages go to the batch for the output folder.
                        if ( oResult.Success )
                        {
                            // Takes the current message's text.
                            string csvFileCont = sbTempTxt.ToString ();
                            // Appended to the passing batch.
                            sbCurrentBatch = sbCurrentBatch + csvFileCont;
                            // Replacing the whole buffer text with an empty string empties the
                            // buffer for the next message.
                            sbTempTxt.Replace ( csvFileCont, "" );
                        }
                        else
                        {
                            // Takes the text of the failed message.
                            string ErrorFileContents = sbTempTxt.ToString ();
                            // Appended to the error batch.
                            sbErrorBatch = sbErrorBatch + ErrorFileContents;
                            // Empties the buffer for the next message.
                            sbTempTxt.Replace ( ErrorFileContents, "" );
                            // Marks the run as having errors.
                            isErrors = true;
                        }
                        // Goes on to the next line of the file.
                        continue;
                    } // end if to create each record
                }

                // All failed messages are written together to the InvalidFiles file, replacing the
                // single message written there last.
                if ( ! sbErrorBatch.Trim ().Equals ( "" ) )
                {
                    //write to file
                    FileStream fs = new FileStream ( path, FileMode.Create );
                    // Writer for the error batch.
                    StreamWriter sr = new StreamWriter ( fs );
                    // Writes the failed messages.
                    sr.Write ( sbErrorBatch );
                    // Closes the writer.
                    sr.Close ();
                    // Closes the stream.
                    fs.Close ();
                    // Marks the run as having errors.
                    isErrors = true;
                }
                else
                {
                    // With no failures, the temporary single-message file is removed, and an
                    // InvalidFiles file exists only for files that had rejects.
                    File.Delete ( path );
                }

                // Kept messages go to the run folder under the ".txt" name.
                if ( ! sbCurrentBatch.Trim ().Equals ( "" ) )
                {
                    // The path is reset to the run folder.
                    path = string.Empty;
                    // Starts from the run folder set by DoOperation.
                    path = strFolderPath;
                    // Creates the run folder if it is missing.
                    if ( !Directory.Exists ( path ) )
                    {
                        // Creates the folder.
                        Directory.CreateDirectory ( path );
                    }
                    // Output file path in the run folder.
                    path = path + "\\" + ProcessingFileName;
                    // write to file
                    FileStream fs = new FileStream ( path, FileMode.Create );
                    // Writer for the kept batch.
                    StreamWriter sr = new StreamWriter ( fs );
                    // Writes the messages that passed.
                    sr.Write ( sbCurrentBatch );
                    // Closes the writer.
                    sr.Close ();
                    // Closes the stream.
                    fs.Close ();
                    // Forces success, so the rewrite below runs even when the last message of the
                    // file was rejected.
                    oResult.Success = true;
                }

                // With no kept messages, the result is the last message's failure, and the rewrite
                // is skipped.
                if ( oResult.Success )
                {
                    // Runs the check again over the combined kept batch; this time its Obj holds
                    // the text with every "SPEEDE" replaced.
                    oResult = ReplaceReceiverSEBIRegNo ( path );
                }

                // A failure here fails the whole file, and the output file keeps the unmodified
                // batch.
                if ( ! oResult.Success )
                {
                    // Returns the failure.
                    return oResult;
                }
                else
                {
                    // Starting point for the header rewrite: the batch with receiver numbers
                    // filled in.
                    string oldFileContents = oResult.Obj.ToString ();

                    // Reads the written batch again to find every header, since the rewritten text
                    // is held only in memory.
                    FileStream fsTemp1 = new FileStream ( path, FileMode.Open );
                    // Reader over the written batch.
                    StreamReader srTemp1 = new StreamReader ( fsTemp1 );
                    // Scans every line of the batch.
                    while ( ! srTemp1.EndOfStream )
                    {
                        // Next line of the batch.
                        strLine = srTemp1.ReadLine ();
                        // Only header lines matter here; body lines are passed over.
                        if ( strLine.Contains ( "{IFN" ) )
                        {
                            // Header values are cleared before each header is parsed.
                            sSenderSEBIRegNo = string.Empty;
                            sReceiverSEBIRegNo = string.Empty;
                            sReceiverSEBIRegNoModified = string.Empty;
                            sSenderSEBIRegNoModified = string.Empty;
                            // Type of the header, parsed as in ReplaceReceiverSEBIRegNo.
                            string sMessageTypeToBeCreated = strLine.Split ( new string[] { "}" }, StringSplitOptions.RemoveEmptyEntries )[ 0 ].Replace ( "{", "" );
                            // Batches with any non-IFN548 header are failed here as well.
                            if ( !sMessageTypeToBeCreated.Equals ( "IFN548" ) )
                            {
                                // Failure names both the output file and the grid file.
                                oResult.Success = false;
                                // Message naming both files.
                                oResult.Message = "File should contain only 548 message type in File : [" + ProcessingFileName + "] Processing File : [" + OrginalFileName + "]";
                                // Logged under this method's name.
                                WriteLog ( LogMessageType.Error, "ProcessISOTXTFiles", oResult.Message );
                                // Returns the failure.
                                return oResult;
                            }
                            // Sender as written in the file.
                            sSenderSEBIRegNo = strLine.Split ( new string[] { "}" }, StringSplitOptions.RemoveEmptyEntries )[ 1 ].Replace ( "{", "" );
                            // Spaces are removed from the sender. For example, "AB 123" becomes
                            // "AB123".
                            sSenderSEBIRegNoModified = sSenderSEBIRegNo.Replace ( " ", "" ).Trim ();
                            // Receiver as written in the file.
                            sReceiverSEBIRegNo = strLine.Split ( new string[] { "}" }, StringSplitOptions.RemoveEmptyEntries )[ 2 ].Replace ( "{", "" );
                            // Slashes are removed from the receiver. For example, "XY/45" becomes
                            // "XY45".
                            sReceiverSEBIRegNoModified = sReceiverSEBIRegNo.Replace ( "/", "" ).Trim ();

                            // Replaces every occurrence of the original sender in the text, not
                            // only the occurrence in this header.
                            oldFileContents = oldFileContents.Replace ( sSenderSEBIRegNo, sSenderSEBIRegNoModified );
                            // Does the same for the receiver. A receiver of "SPEEDE" maps to
                            // itself, and those placeholders were already filled in by the check
                            // above.
                            oldFileContents = oldFileContents.Replace ( sReceiverSEBIRegNo, sReceiverSEBIRegNoModified );
                            // Goes on to the next line of the batch.
                            continue;

                        }
                    }
                    // Closes the reader before the same file is rewritten below.
                    srTemp1.Close ();
                    // Closes the stream.
                    fsTemp1.Close ();

                    // Same name rule as above, so the final text replaces the batch just read.
                    ProcessingFileName = Path.GetFileName ( ProcessingFileName );
                    // Names that contain a dot get their extension swapped.
                    if ( ProcessingFileName.Contains ( "." ) )
                    {
                        // Current extension of the name.
                        string extension = Path.GetExtension ( ProcessingFileName );
                        // Replaces the extension with ".txt".
                        ProcessingFileName = ProcessingFileName.Replace ( extension, ".txt" );
                    }
                    else
                    {
                        // Names without a dot get ".txt" appended.
                        ProcessingFileName = ProcessingFileName + ".txt";
                    }
                    // Final output path in the run folder.
                    string strFileNam = strFolderPath + "\\" + ProcessingFileName;
                    // FileMode.Create truncates the batch file, so only the rewritten text
                    // remains.
                    FileStream fs1 = new FileStream ( strFileNam, FileMode.Create );
                    // Writer for the final text.
                    StreamWriter sr1 = new StreamWriter ( fs1 );
                    // Writes the rewritten text.
                    sr1.Write ( oldFileContents );
                    // Closes the writer.
                    sr1.Close ();
                    // Closes the stream.
                    fs1.Close ();
            }
            }
            catch ( Exception exp )
            {
                // Any exception, such as a missing InvalidFiles file or a header with too few
                // brace groups, is reported with one generic message.
                oResult.Success = false;
                // The row shows this fixed text instead of the exception's own message.
                oResult.Message = "Format of Input File is Invalid";
                // The full exception, including its stack, is logged so the cause can still be
                // traced.
                WriteLog ( LogMessageType.Error, "ProcessISOTXTFiles", exp.ToString () );
            }
            finally
            {
                // Closes the input reader if it was opened.
                if ( srTemp != null )
                {
                    // Closes the reader.
                    srTemp.Close ();
                    // The reference is cleared after closing.
                    srTemp = null;
                }
                // Closes the input stream if it is still set.
                if ( fsTemp != null )
                {
                    // Closes the stream.
                    fsTemp.Close ();
                    // The reference is cleared after closing.
                    fsTemp = null;
                }
            }
            // On success the result is the one from the final check of the batch, even if some
            // messages were moved to InvalidFiles.
            return oResult;
        }

        #endregion

        #region SetFocusAfterUpdate
        /// <summary>
        /// Used to Set Focus On gridcontrol after the operation is Completed 
        /// and expands the grid
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void SetFocusAfterUpdate()
        {
            // Setting the focus on the grid after update 
            gridControl1.Focus ();
            // ActiveControl is set as well, so the grid is the form's active control after a run.
            this.ActiveControl = gridControl1;
            //Expanding the grid after update
            if (gridControl1.flexDataGrid.Grid.Rows.Count >1)
            gridControl1.flexDataGrid.Fit2Size ();
        }
        #endregion

        #region UpdateInfo
        /// <summary>
        /// Used to Update orInsert the records
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void UpdateInfo(object sender, EventArgs e)
        {
            // Run operation on a different thread.
            System.Threading.ThreadPool.QueueUserWorkItem ( new System.Threading.WaitCallback ( DoOperation ) );
            // UpdateInfo returns as soon as the work is queued, so the base method runs while
            // DoOperation is still waiting for or running on the UI thread.
            base.UpdateInfo ( sender, e );
        }
        #endregion 

        #region ValidateOnSubmit
        /// <summary>
        /// Used to Validate Controls
        /// </summary>
        /// <param name="errorCtrl"></param>
        /// <param name="errrorString"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool ValidateOnSubmit(out Control errorCtrl, out string errrorString)
        {
            //Used to Check Wether atleast one row has valid action status in the grid
            bool b = false;
            // Looks for at least one row still waiting to be processed.
            for ( int iCtr = 0 ; iCtr < m_FilesTable.Rows.Count ; iCtr++ )
            {
                // A row counts as waiting when its status is DBNull or None. A grid in which every
                // row is Success or Failure is refused.
                if ( ( m_FilesTable.Rows[ iCtr ][ "Action Status" ] == DBNull.Value ) || ( (StatusFlag)m_FilesTable.Rows[ iCtr ][ "Action Status" ] == StatusFlag.None ) )
                {
                    // One waiting row is enough.
                    b = true;
                    // Stops searching.
                    break;
                }
            }
            // No waiting row, so the submit is refused.
            if ( ! b )
            {
                // The grid is the control linked to this error.
                errorCtrl = gridControl1;
                // Message shown for this refusal.
                errrorString = "None of the selected files are eligible for the operation!";
                // Submit is refused.
                return false;
            }

            // The comparison uses the untrimmed text. A path made only of spaces passes this check
            // and fails the existence check below.
            if ( renbemexTextBoxOutputFolderPath.Text == string.Empty )
            {
                // The text box is reported as the control in error, while focus is moved to the
                // browse button.
                errorCtrl = renbemexTextBoxOutputFolderPath;
                // Moves focus to the browse button.
                buttonOutputFolderPath.Focus ();
                // Message asking for an output path.
                errrorString = "Please select an output path first";
                // Submit is refused.
                return false;
            }          
            // The trimmed path must already exist; only the timestamped subfolder is created
            // during the run.
            if ( ! Directory.Exists ( renbemexTextBoxOutputFolderPath.Text.Trim () ) )
            {
                // The text box is the control in error.
                errorCtrl = renbemexTextBoxOutputFolderPath;
                // Moves focus to the text box.
                renbemexTextBoxOutputFolderPath.Focus ();
                // Message asking for a valid output path.
                errrorString = "Please select a valid output path";
                // Submit is refused.
                return false;
            }
            // All checks passed, so no control is in error.
            errorCtrl = null;
            // No error text.
            errrorString = "";
            // Submit is allowed.
            return true;
        }
        #endregion
        #endregion 

        #region  Button Events
        /// <summary>
        /// Used to remove the selected rows from grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            //Used to remove the selected rows from grid
            if ( this.gridControl1.flexDataGrid.Grid.Selection.r1 > 0 )
            {
                // Asks for confirmation before removing.
                if ( DialogResult.No == GenericMethods.GetMessageBox ( "Do you want to Remove?", this.ViewName, MessageBoxButtons.YesNo, MessageBoxIcon.Question ) )
                {
                    // The user declined, so nothing is removed.
                    return;
                }
                // The selected range runs from row r1 to row r2; row 0 is the column header.
                C1.Win.C1FlexGrid.CellRange gcr = this.gridControl1.flexDataGrid.Grid.Selection;
                // Runs r2 − r1 + 1 times. Each pass removes the row found at position r1, so the
                // next selected row moves up into r1. For example, a selection of rows 2 to 4
                // makes three passes, each removing row 2.
                for ( int index = gcr.r2 ; index >= gcr.r1 ; index-- )
                {
                    // The row is matched by file name through the primary key.
                    m_FilesTable.Rows.Remove ( m_FilesTable.Rows.Find ( this.gridControl1.flexDataGrid.Grid.Rows[ gcr.r1 ][ "File Name" ] ) );
                    // Progress counters are reset because the finished and total counts no longer
                    // match the grid.
                    CFiles = 0;
                    // Resets the total count.
                    TFiles = 0;
                    // Resets the message counter.
                    MFiles = 0;
                    // Zero of zero gives NaN in SetProgress, which empties the bar.
                    progressBar.Invoke ( new SetProgressValue ( SetProgress ), new object[] { CFiles, TFiles } );
                    // Restores "0 of 0" and the designer's placeholder text.
                    this.labelFileName.Invoke ( new SetLabelValue ( SetProgressLabel ), new object[] { CFiles, TFiles, "File Name" } );
                    // Clears the status text from the previous run.
                    tlStripMessageLabel.Text = "";
                }
            }
            else
            {
                //Displays the message box as None is selected
                if ( this.gridControl1.flexDataGrid.Grid.Rows.Count > 1 )
                {
                    // Rows exist, but none below the header is selected.
                    GenericMethods.GetMessageBox ( "No rows selected for the specified operation.", this.ViewName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                }
                else
                {
                    // The grid holds only its header row.
                    GenericMethods.GetMessageBox ( "No rows available for the specified operation.", this.ViewName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                }
                // Returns without removing anything.
                return;
            }
        }

        /// <summary>
        /// Used to remove all the rows from grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            // Only a grid with rows needs confirmation and a reset.
            if ( m_FilesTable.Rows.Count > 0 )
            {
                // Asks before clearing.
                if ( DialogResult.No == GenericMethods.GetMessageBox ( "Do you want to Remove All?", this.ViewName, MessageBoxButtons.YesNo, MessageBoxIcon.Question ) )
                {
                    // The user declined, so nothing is removed.
                    return;
                }
                // Resets every counter so the next run starts counting from zero.
                CFiles = 0;
                // Resets the total count.
                TFiles = 0;
                // Resets the message counter.
                MFiles = 0;
                // Clearing the bound table empties the grid.
                m_FilesTable.Rows.Clear ();
                // The bar is emptied through the 0/0 NaN case.
                progressBar.Invoke ( new SetProgressValue ( SetProgress ), new object[] { CFiles, TFiles } );
                // Label back to "0 of 0 Files Processed." with the placeholder name.
                this.labelFileName.Invoke ( new SetLabelValue ( SetProgressLabel ), new object[] { CFiles, TFiles, "File Name" } );
                // Clears the status text from the previous run.
                tlStripMessageLabel.Text = "";
            }
            else
            {
                //Displays the message saying atleast one row should be present to delete all
                GenericMethods.GetMessageBox ( "No rows available for the specified operation.", this.ViewName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                // Returns after the message.
                return;
            }
        }

        /// <summary>
        /// Used to Close the Form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Closing through the base method still raises FormClosing, which saves the
            // configuration.
            this.ClosForm ();
        }

        /// <summary>
        /// Used to add the files to the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Used to open the file dialog to open the files to add files to the grid   
            openFileDialog1.Multiselect = true;         
			// The name from the previous selection is cleared so the dialog opens without one.
			openFileDialog1.FileName = string.Empty;
            // RestoreDirectory puts the process's current directory back after the dialog closes.
            openFileDialog1.RestoreDirectory = true;

            // "All files" lets any file be picked; AddToDatatable then rejects unsupported
            // extensions.
            openFileDialog1.Filter = "Text files (*.txt)|*.txt|ISO files (*.iso)|*.iso|ZIP files (*.zip)|*.zip|All files (*.*)|*.*";

            // Shows the dialog.
            DialogResult dr = openFileDialog1.ShowDialog ();

            // Only a confirmed selection is added.
            if ( dr == DialogResult.OK )
            {
                //Check if all the files selectes are of same file type
                IOperationResult ioperationResult = new OperationResult ( true );
                // The selection is checked first; a failed result stops the add with its message.
                ioperationResult = IsValidFileType(openFileDialog1.FileNames);
                // A failed check stops the add.
                if (!ioperationResult.Success)
                {
                    // Shows the check's message.
                    GenericMethods.GetMessageBox(ioperationResult.Message, this.ViewName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Returns without adding.
                    return;
                }
                // Despite its name, this ends up true when at least one existing row is still
                // waiting, which is what allows the add.
                bool bProcessingCompleted = false;

                // An empty grid takes new files directly.
                if ( m_FilesTable.Rows.Count > 0 )
                {
                    // Searches the existing rows.
                    for ( int iCtr = 0; iCtr<m_FilesTable.Rows.Count; iCtr++)
                    {
                        // Check for the files eligibility to add to the grid
                        bProcessingCompleted = ( m_FilesTable.Rows[ iCtr ][ "Action Status" ] == DBNull.Value ) || ( (StatusFlag)m_FilesTable.Rows[ iCtr ][ "Action Status" ] == StatusFlag.None );
                        // One waiting row is enough.
                        if ( bProcessingCompleted )
                        {
                            // Stops searching.
                            break;
                        }
                    }
                    // When every existing row is already Success or Failure, the new files are
                    // refused until those rows are removed.
                    if ( ! bProcessingCompleted )
                    {
                        // Explains that finished rows must be removed first.
                        GenericMethods.GetMessageBox ( "Processing for some of the files has already been completed, please remove these from the grid before adding new files", this.ViewName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                    }
                    else
                    {
                        // Adds the new files to a grid that still has waiting rows.
                        AddToDatatable(openFileDialog1.FileNames);
                    }
                }
                else
                {
                    // Adds the new files to an empty grid.
                    AddToDatatable(openFileDialog1.FileNames);
                }
            }
            // Resizes the grid only when it has data rows beyond the header.
            if ( gridControl1.flexDataGrid.Grid.Rows.Count > 1 )
            {
                // Fits the grid to its content.
                gridControl1.flexDataGrid.Fit2Size ();
            }
        }
        #endregion

        #region IsValidFileType
        /// <summary>
        /// Reads the extension of the first grid row or, if the grid is empty, of the first
        /// selected file, and returns success. It returns failure, with the exception message, only
        /// if reading the name throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected IOperationResult IsValidFileType(string[] fileNames)
        {
            // Result starts as a success.
            IOperationResult ioperationResult = new OperationResult ( true );
            string FileExtension = string.Empty;
            try
            {
                // The existing grid is consulted first.
                if ( m_FilesTable.Rows.Count > 0 )
                {
                    // Extension of the first grid row's file.
                    FileExtension = Path.GetExtension ( m_FilesTable.Rows[ 0 ][ "File Name" ].ToString () );
                }
                else
                {
                    // Extension of the first selected file.
                    FileExtension = Path.GetExtension ( fileNames[ 0 ] );
                }
                // Returns success.
                return ioperationResult;
            }

            catch ( Exception exp )
            {
                // Marks the result as failed.
                ioperationResult.Success = false;
                // The exception text is returned for buttonAdd_Click to show.
                ioperationResult.Message = exp.Message;
                // Returns the failure.
                return ioperationResult;
            }
        }
        #endregion

        #region buttonProcess_Click
        /// <summary>
        /// Used to Process the files
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void buttonProcess_Click(object sender, EventArgs e)
        {
            // Clearing the flag limits the errors summary to this run, since DoOperation and the
            // processing methods only ever set it.
            isErrors = false;
            // InitiateUpdate is the base-class entry point that continues the Convert request.
            InitiateUpdate ();
        }
        #endregion

        #region buttonOutputFolderPath_Click
        /// <summary>
        /// For output folder path
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void buttonOutputFolderPath_Click(object sender, EventArgs e)
        {
            // The current text box value takes priority as the starting folder.
            if ( renbemexTextBoxOutputFolderPath.Text.Trim () != string.Empty )
            {
                // Starts the dialog at the current path.
                folderBrowserDialog1.SelectedPath = renbemexTextBoxOutputFolderPath.Text.Trim ();
            }
            else if ( Configuration.Instance.SignPath != string.Empty )
            {
                // The configured output path is used as the starting folder in this case.
                folderBrowserDialog1.SelectedPath = Configuration.Instance.OutputFolderPath;
            }
            else
            {
                // With nothing to start from, the dialog opens at its default location.
                folderBrowserDialog1.SelectedPath = string.Empty;
            }
            // Shows the folder dialog.
            DialogResult dr = folderBrowserDialog1.ShowDialog ();
            // Only a confirmed choice is considered.
            if ( dr == DialogResult.OK )
            {
                // A second confirmation guards against changing the path by accident.
                if ( DialogResult.No == GenericMethods.GetMessageBox ( "Do You want to change output Path?", this.ViewName, MessageBoxButtons.YesNo, MessageBoxIcon.Question ) )
                {
                    // The user declined, so the path is unchanged.
                    return;
                }
                // The text box is what ValidateOnSubmit and DoOperation read.
                renbemexTextBoxOutputFolderPath.Text = folderBrowserDialog1.SelectedPath.ToString ().Trim ();
                // The new path is stored in the shared configuration, which FormClosing saves and
                // Load reads back on the next open.
                Configuration.Instance.OutputFolderPath = folderBrowserDialog1.SelectedPath.ToString ().Trim ();
            }
        }
        #endregion
    }
}
