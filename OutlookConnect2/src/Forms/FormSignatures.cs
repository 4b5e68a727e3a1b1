/*
 * Shows one row per Exchange mailbox in the Outlook profile, each with a choice of signature for
 * new mail and one for replies and forwards. On load, the form walks the Outlook stores and works
 * out each mailbox's SMTP address. The primary mailbox's signatures are read from Outlook, and
 * other mailboxes' signatures come from the saved add-in settings. It then fills both combo
 * columns with the names of the signature files, binds the list and locks the primary row. The
 * shared `handtekeningen` list is both the grid's data and what OK writes to the settings as JSON.
 * Cancel writes nothing.
 */
using Microsoft.Office.Interop.Outlook;
using Newtonsoft.Json;
using OutlookConnect.Common;
using OutlookConnect2.Helpers;
using OutlookConnect2.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace OutlookConnect2.Forms
{
    public class FormSignatures : Form
    {
        #region Fields

        /// <summary>
        /// One entry per listed mailbox, filled in Load and bound to the grid, so choices made in
        /// the combo cells are written back into these objects before OK serializes them.
        /// </summary>
        private List<MailboxHandtekening> handtekeningen;
        private IContainer components;
        private UserControls.FledgeDataGridView dataGridViewSignatures;
        private BindingSource mailboxHandtekeningBindingSource;
        private Button buttonOK;
        private Button buttonAnnuleren;
        private DataGridViewTextBoxColumn DisplayName;
        private DataGridViewTextBoxColumn emailAdresDataGridViewTextBoxColumn;
        private DataGridViewComboBoxColumn signatureNewDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn signatureReplyDataGridViewComboBoxColumn;
        private Label labelHandtekeningen;

        #endregion

        #region Constructor

        public FormSignatures()
        {
            InitializeComponent();
            // The list starts empty here and is only filled in Load, so the grid has no rows until
            // the form is shown.
            handtekeningen = new List<MailboxHandtekening>();
        }

        #endregion

        #region EventHandlers

        #region FormEvents

        /// <summary>
        /// Order matters here: mailbox entries are built first, then the combo items are filled,
        /// then the list is bound, and the rows are locked last.
        /// </summary>
        private void FormSignatures_Load(object sender, EventArgs e)
        {
            if (Globals.ThisAddIn.outlookNameSpace == null)
            {
                // The namespace is stored on the add-in, so later callers reuse it instead of
                // asking Outlook again.
                Globals.ThisAddIn.outlookNameSpace = Globals.ThisAddIn.Application.GetNamespace("MAPI");
            }

            if (Globals.ThisAddIn.outlookNameSpace != null)
            {
                if (Globals.ThisAddIn.outlookNameSpace.Stores != null)
                {
                    var stores = Globals.ThisAddIn.outlookNameSpace.Stores;
                    foreach (Store store in stores)
                    {
                        // Only Exchange mailboxes are listed. Store type 0 is treated below as the
                        // default mailbox; every other store type is skipped.
                        if (!((store.ExchangeStoreType == OlExchangeStoreType.olExchangeMailbox || store.ExchangeStoreType == OlExchangeStoreType.olPrimaryExchangeMailbox)))
                        {
                            continue;
                        }

                        var handtekening = new MailboxHandtekening();
                        // The raw enum value is kept as an int. It decides later whether the row
                        // stays editable and whether it is saved on OK.
                        handtekening.MailboxType = (Int32)store.ExchangeStoreType;
                        handtekening.DisplayName = store.DisplayName;
                        /* Get email address from recipient */
                        Recipient recip = Globals.ThisAddIn.outlookNameSpace.Session.CreateRecipient(store.DisplayName);
                        // The store's display name is resolved as a recipient. If that fails,
                        // TryGetSmtpAddress is tried. If both fail, EmailAdres stays unset and
                        // only a log line is written, but the row is still added.
                        if (recip.Resolve())
                        {
                            string addrType = "";
                            // AddressEntry.Type can throw. The empty addrType then falls through
                            // to the internet branch, which uses recip.Address as is.
                            try
                            {
                                addrType = recip.AddressEntry.Type;
                            }
                            catch
                            {
                                /* ignore */
                            }

                            // For "EX" entries the recipient address is not an SMTP address, so it
                            // is converted first.
                            if (addrType == "EX")
                            {
                                /* Exchange account */
                                handtekening.EmailAdres = OutlookHelper.GetEmailAddressForExchangeServer(recip.Address);
                            }
                            else
                            {
                                /* Internet account */
                                handtekening.EmailAdres = recip.Address;
                            }
                        }
                        else
                        {
                            bool gotSmtpAddress = false;
                            string result = null;
                            try
                            {
                                // If TryGetSmtpAddress throws, gotSmtpAddress stays false. The
                                // failure is then logged twice: once in the catch and once in the
                                // else branch below.
                                gotSmtpAddress = OutlookHelper.TryGetSmtpAddress(store, out result);
                            }
                            catch
                            {
                                Logger.Log(String.Format("Handtekening mailbox {0}: alternatieve methode TryGetSmtpAddress() is mislukt.", store.DisplayName));
                            }
                            if (gotSmtpAddress && !String.IsNullOrWhiteSpace(result))
                            {
                                handtekening.EmailAdres = result;
                            }
                            else
                            {
                                Logger.Log(String.Format("Handtekening mailbox {0}: Resolve() is mislukt.", store.DisplayName));
                            }
                        }

                        // The default mailbox takes its signatures from Outlook itself. Shared
                        // mailboxes take theirs from the saved settings.
                        if (store.ExchangeStoreType == OlExchangeStoreType.olPrimaryExchangeMailbox)
                        {
                            /* We hebben nu de handtekeningen van de default mailbox */
                            OutlookHelper.GetOutlookSignature(handtekening.EmailAdres, out string signatureNew, out string signatureReply);
                            // Both out values are copied as returned, so the primary row shows
                            // whatever Outlook reports for that address, even when the address
                            // could not be found.
                            handtekening.SignatureNew = signatureNew;
                            handtekening.SignatureReply = signatureReply;
                        }
                        else
                        {
                            /* we staan handtekening van shared mailbox overschrijven. eerst de bestaande handtekeningen halen uit de setting */
                            if (Globals.ThisAddIn.MailboxHandtekeningen != null)
                            {
                                // Saved entries are matched by exact, case-sensitive email
                                // address, and the first match wins. A mailbox with no match
                                // starts with empty choices.
                                var bestaand = Globals.ThisAddIn.MailboxHandtekeningen.FirstOrDefault(h => h.EmailAdres == handtekening.EmailAdres);
                                // When both addresses are unset, null equals null, so an
                                // unresolved mailbox can pick up a saved entry that also has no
                                // address.
                                if (bestaand != null)
                                {
                                    handtekening.SignatureNew = bestaand.SignatureNew;
                                    handtekening.SignatureReply = bestaand.SignatureReply;
                                }
                            }
                        }
                        // Every Exchange mailbox gets a row, including one whose address could not
                        // be worked out. Its EmailAdres cell is then blank.
                        handtekeningen.Add(handtekening);
                    }
                }
            }

            /* DateGridView vullen met de interface */
            String signaturesDir = OutlookHelper.GetOutlookSignaturesDirectory();
            // Only .htm files directly in the signatures folder are offered. The file name without
            // its extension is the value shown and stored.
            String[] signaturesFiles = Directory.GetFiles(signaturesDir, "*.htm", SearchOption.TopDirectoryOnly);
            // If the signatures folder does not exist, Directory.GetFiles throws and the rest of
            // Load, including the binding, does not run.
            for (Int32 i = 0; i < signaturesFiles.Length; i++)
            {
                // For example, "Werk.htm" becomes "Werk". That bare name is what SignatureNew and
                // SignatureReply hold and what OK saves.
                signaturesFiles[i] = Path.GetFileNameWithoutExtension(signaturesFiles[i]);
            }

            // The leading empty item lets the user clear a choice.
            signatureNewDataGridViewComboBoxColumn.Items.Add("");
            signatureNewDataGridViewComboBoxColumn.Items.AddRange(signaturesFiles);

            signatureReplyDataGridViewComboBoxColumn.Items.Add("");
            signatureReplyDataGridViewComboBoxColumn.Items.AddRange(signaturesFiles);

            // Binding happens after the combo items are filled, so bound values can be found in
            // the lists. The grid rows only exist after this line, so the read-only loop must come
            // after it.
            mailboxHandtekeningBindingSource.DataSource = handtekeningen;

            /* Alleen de shared mailboxes bewerkbaar laten */
            foreach (DataGridViewRow r in dataGridViewSignatures.Rows)
            {
                // Each row comes from a MailboxHandtekening in the bound list, so DataBoundItem
                // gives back the same object that was built above.
                var handtekening = r.DataBoundItem as MailboxHandtekening;

                // Only shared mailbox rows stay editable. The default mailbox row shows its
                // signatures but cannot change them.
                if (handtekening.MailboxType != (Int32)OlExchangeStoreType.olExchangeMailbox)
                {
                    // For the primary mailbox the stored type is olPrimaryExchangeMailbox, which
                    // differs from olExchangeMailbox, so all four of its cells become read-only.
                    // This also stops CellEnter from opening its lists.
                    for (Int32 i = 0; i < r.Cells.Count; i++)
                    {
                        r.Cells[i].ReadOnly = true;
                    }
                }
            }
        }

        #endregion

        #region DataGridViewEvents

        /// <summary>
        /// Runs whenever focus moves into a cell, whether by mouse or keyboard, so the list of an
        /// editable combo cell opens straight away.
        /// </summary>
        private void dataGridViewSignatures_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report index -1.
            bool isValid = (((e.RowIndex != -1) && (e.ColumnIndex != -1)));
            DataGridView dgv = (sender as DataGridView);
            var dgc = dgv.Columns[e.ColumnIndex];
            if (dgc is DataGridViewComboBoxColumn)
            {
                if (isValid && !dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
                {
                    // BeginEdit creates the EditingControl, so the list can only be dropped open
                    // after it. This opens the list with a single click.
                    dgv.BeginEdit(true);
                    ((ComboBox)dgv.EditingControl).DroppedDown = true;
                }
            }
        }

        private void dataGridViewSignatures_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

        }

        #endregion

        #region ButtonEvents

        /// <summary>
        /// Because the button's DialogResult is OK, a modal form closes after this handler runs.
        /// Only shared mailboxes with at least one chosen signature are kept. For example, a shared
        /// row with "Werk" for new mail and an empty reply is saved, while a shared row with both
        /// empty and the primary row are both left out.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            /* Alleen Handtekeningen voor shared mailboxes opslaan */
            Settings.Default.Signatures = JsonConvert.SerializeObject(handtekeningen.Where(h => h.MailboxType == (int)OlExchangeStoreType.olExchangeMailbox && (!String.IsNullOrWhiteSpace(h.SignatureNew) || !String.IsNullOrWhiteSpace(h.SignatureReply))));
            // Without Save, the new JSON would only live in memory for the current session and
            // would be lost when Outlook closes.
            Settings.Default.Save();
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Disposes the designer container, which owns the binding source, before the base form
        /// releases its controls.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region DataGridView Errors

        private void dataGridViewSignatures_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // A bound value that is not in the combo items raises DataError, for example a saved
            // name whose file is gone. Suppressing the exception keeps the grid from showing an
            // error dialog.
            e.ThrowException = false;
        }

        #endregion

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// The four columns are tied to the MailboxHandtekening properties through
        /// DataPropertyName. AutoGenerateColumns is off, so no other properties appear. The binding
        /// source starts with the type only, which gives the columns their schema before Load
        /// supplies the real list. Annuleren has DialogResult Cancel and no click handler, so it
        /// closes a modal form without saving anything.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSignatures));
            this.buttonOK = new Button();
            this.buttonAnnuleren = new Button();
            this.dataGridViewSignatures = new UserControls.FledgeDataGridView();
            this.DisplayName = new DataGridViewTextBoxColumn();
            this.emailAdresDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.signatureNewDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.signatureReplyDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.mailboxHandtekeningBindingSource = new BindingSource(this.components);
            this.labelHandtekeningen = new Label();
            ((ISupportInitialize)(this.dataGridViewSignatures)).BeginInit();
            ((ISupportInitialize)(this.mailboxHandtekeningBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(7, 370);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonAnnuleren
            // 
            this.buttonAnnuleren.DialogResult = DialogResult.Cancel;
            this.buttonAnnuleren.Location = new Point(604, 370);
            this.buttonAnnuleren.Name = "buttonAnnuleren";
            this.buttonAnnuleren.Size = new Size(75, 23);
            this.buttonAnnuleren.TabIndex = 2;
            this.buttonAnnuleren.Text = "Annuleren";
            this.buttonAnnuleren.UseVisualStyleBackColor = true;
            // 
            // dataGridViewSignatures
            // 
            this.dataGridViewSignatures.AllowUserToAddRows = false;
            this.dataGridViewSignatures.AllowUserToDeleteRows = false;
            this.dataGridViewSignatures.AllowUserToResizeRows = false;
            this.dataGridViewSignatures.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.dataGridViewSignatures.AutoGenerateColumns = false;
            this.dataGridViewSignatures.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewSignatures.BackgroundColor = SystemColors.Window;
            this.dataGridViewSignatures.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = SystemColors.Control;
            dataGridViewCellStyle5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            dataGridViewCellStyle5.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            this.dataGridViewSignatures.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewSignatures.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSignatures.Columns.AddRange(new DataGridViewColumn[] {
            this.DisplayName,
            this.emailAdresDataGridViewTextBoxColumn,
            this.signatureNewDataGridViewComboBoxColumn,
            this.signatureReplyDataGridViewComboBoxColumn});
            this.dataGridViewSignatures.DataSource = this.mailboxHandtekeningBindingSource;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = SystemColors.Window;
            dataGridViewCellStyle6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            dataGridViewCellStyle6.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.False;
            this.dataGridViewSignatures.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewSignatures.Location = new Point(7, 26);
            this.dataGridViewSignatures.MultiSelect = false;
            this.dataGridViewSignatures.Name = "dataGridViewSignatures";
            this.dataGridViewSignatures.RowHeadersVisible = false;
            this.dataGridViewSignatures.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewSignatures.Size = new Size(678, 338);
            this.dataGridViewSignatures.TabIndex = 0;
            this.dataGridViewSignatures.CellEnter += new DataGridViewCellEventHandler(this.dataGridViewSignatures_CellEnter);
            this.dataGridViewSignatures.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridViewSignatures_CellFormatting);
            this.dataGridViewSignatures.DataError += new DataGridViewDataErrorEventHandler(this.dataGridViewSignatures_DataError);
            // 
            // DisplayName
            // 
            this.DisplayName.DataPropertyName = "DisplayName";
            this.DisplayName.HeaderText = "Mailbox";
            this.DisplayName.Name = "DisplayName";
            this.DisplayName.ReadOnly = true;
            // 
            // emailAdresDataGridViewTextBoxColumn
            // 
            this.emailAdresDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.emailAdresDataGridViewTextBoxColumn.DataPropertyName = "EmailAdres";
            this.emailAdresDataGridViewTextBoxColumn.HeaderText = "E-mail adres";
            this.emailAdresDataGridViewTextBoxColumn.Name = "emailAdresDataGridViewTextBoxColumn";
            this.emailAdresDataGridViewTextBoxColumn.ReadOnly = true;
            this.emailAdresDataGridViewTextBoxColumn.Width = 89;
            // 
            // signatureNewDataGridViewComboBoxColumn
            // 
            this.signatureNewDataGridViewComboBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.signatureNewDataGridViewComboBoxColumn.DataPropertyName = "SignatureNew";
            this.signatureNewDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            this.signatureNewDataGridViewComboBoxColumn.HeaderText = "Nieuwe mail";
            this.signatureNewDataGridViewComboBoxColumn.Name = "signatureNewDataGridViewComboBoxColumn";
            this.signatureNewDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.signatureNewDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.signatureNewDataGridViewComboBoxColumn.Width = 89;
            // 
            // signatureReplyDataGridViewComboBoxColumn
            // 
            this.signatureReplyDataGridViewComboBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.signatureReplyDataGridViewComboBoxColumn.DataPropertyName = "SignatureReply";
            this.signatureReplyDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            this.signatureReplyDataGridViewComboBoxColumn.HeaderText = "Antwoorden/doorsturen";
            this.signatureReplyDataGridViewComboBoxColumn.Name = "signatureReplyDataGridViewComboBoxColumn";
            this.signatureReplyDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.signatureReplyDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // mailboxHandtekeningBindingSource
            // 
            this.mailboxHandtekeningBindingSource.DataSource = typeof(MailboxHandtekening);
            // 
            // labelHandtekeningen
            // 
            this.labelHandtekeningen.AutoSize = true;
            this.labelHandtekeningen.Location = new Point(4, 9);
            this.labelHandtekeningen.Name = "labelHandtekeningen";
            this.labelHandtekeningen.Size = new Size(289, 13);
            this.labelHandtekeningen.TabIndex = 3;
            this.labelHandtekeningen.Text = "Kies de e-mail handtekeningen die gebruikt moeten worden:";
            // 
            // FormSignatures
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(691, 397);
            this.Controls.Add(this.labelHandtekeningen);
            this.Controls.Add(this.buttonAnnuleren);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.dataGridViewSignatures);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormSignatures";
            this.SizeGripStyle = SizeGripStyle.Show;
            this.Text = "Additionele mailbox handtekeningen";
            this.Load += new EventHandler(this.FormSignatures_Load);
            ((ISupportInitialize)(this.dataGridViewSignatures)).EndInit();
            ((ISupportInitialize)(this.mailboxHandtekeningBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
