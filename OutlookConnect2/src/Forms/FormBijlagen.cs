/*
 * Shows a dialog where the user ticks attachments of an Outlook mail and chooses to link them to
 * the relation, the related item or both. The constructor fills the checklist with one
 * EditableDocu per attachment and sets up the radio buttons. Pressing OK finds an upload folder
 * from the chosen target and gives each ticked attachment a file path that clashes with neither an
 * existing file nor another ticked attachment. Callers read RadioState and TeKoppelenBijlagen
 * after the dialog returns OK.
 */
using FledgeApiModels.Documents;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookConnect2.Forms
{
    public partial class FormBijlagen : Form
    {
        private DisplayableKdoc relatieKdoc;
        private DisplayableKdoc gerelateerdTargetKdoc;

        /// <summary>
        /// Set only by OK; stays null after Cancel.
        /// </summary>
        public List<EditableDocu> TeKoppelenBijlagen { get; private set; }

        /// <summary>
        /// Beide wins over Gerelateerd, and any other state, including none checked, falls back to
        /// KiesRelatie.
        /// </summary>
        public FormKiesKoppelTarget.KiesKoppelState RadioState
        {
            get
            {
                if (radioButtonBeide.Checked)
                    return FormKiesKoppelTarget.KiesKoppelState.KiesBeide;
                if (radioButtonGerelateerd.Checked)
                    return FormKiesKoppelTarget.KiesKoppelState.KiesGerelateerd;
                return FormKiesKoppelTarget.KiesKoppelState.KiesRelatie;
            }
        }

        /// <summary>
        /// relatieKdoc is dereferenced for its Omschrijving, so it must not be null;
        /// gerelateerdTargetKdoc may be null.
        /// </summary>
        public FormBijlagen(Outlook.MailItem mailItem, DisplayableKdoc relatieKdoc, DisplayableKdoc gerelateerdTargetKdoc)
        {
            InitializeComponent();
            this.relatieKdoc = relatieKdoc;
            this.gerelateerdTargetKdoc = gerelateerdTargetKdoc;

            radioButtonRelatie.Text = relatieKdoc.Omschrijving;
            // Zonder gerelateerd item kan alleen aan de relatie gekoppeld worden.
            if (gerelateerdTargetKdoc != null)
            {
                radioButtonGerelateerd.Text = gerelateerdTargetKdoc.Omschrijving;
            }
            radioButtonGerelateerd.Enabled = gerelateerdTargetKdoc != null;
            radioButtonBeide.Enabled = gerelateerdTargetKdoc != null;

            // docu_num holds the Outlook attachment index, by which the attachment is saved later.
            foreach (Outlook.Attachment attachment in mailItem.Attachments)
            {
                checkedListBoxBijlagen.Items.Add(new EditableDocu
                {
                    docu_num = attachment.Index,
                    UseMimeKit = false,
                    docu_bestandsnaam = attachment.FileName
                });
            }
        }

        /// <summary>
        /// A fresh list is built on each successful press, so a second OK replaces the earlier
        /// result.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (checkedListBoxBijlagen.CheckedItems.Count == 0)
            {
                MessageBox.Show("Selecteer een bijlage", "Geen bijlage geselecteerd", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // Returning without setting DialogResult keeps the dialog open, so the user can
                // tick an attachment and try again.
                return;
            }

            // For "beide" the files go to the related item's folder; both links then point at them.
            string uploadDir = Globals.ThisAddIn.BepaalUploadDirUniverseel(RadioState == FormKiesKoppelTarget.KiesKoppelState.KiesRelatie ? relatieKdoc : gerelateerdTargetKdoc);

            TeKoppelenBijlagen = new List<EditableDocu>();
            foreach (EditableDocu bijlage in checkedListBoxBijlagen.CheckedItems)
            {
                // The path is set on the same EditableDocu object that the checklist holds.
                bijlage.docu_rapport = uploadDir + bijlage.docu_bestandsnaam;
                int conflictTeller = 1;
                // A taken name gets _1, _2 and so on before the extension, also when another
                // chosen attachment already has that path.
                while (File.Exists(bijlage.docu_rapport) || TeKoppelenBijlagen.Exists(b => b.docu_rapport == bijlage.docu_rapport))
                {
                    // For example, if "rapport.pdf" is taken, this tries "rapport_1.pdf", then
                    // "rapport_2.pdf", until one is free both on disk and in the list.
                    bijlage.docu_rapport = Path.Combine(uploadDir,
                        Path.GetFileNameWithoutExtension(bijlage.docu_bestandsnaam) + "_" + conflictTeller
                        + Path.GetExtension(bijlage.docu_bestandsnaam));
                    conflictTeller++;
                }
                TeKoppelenBijlagen.Add(bijlage);
            }

            // Setting DialogResult closes a modally shown form and tells the caller that
            // TeKoppelenBijlagen is filled.
            DialogResult = DialogResult.OK;
        }
    }
}
