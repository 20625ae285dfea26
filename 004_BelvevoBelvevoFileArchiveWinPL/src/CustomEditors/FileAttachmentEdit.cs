/*
 * Lets a grid or form cell show and edit a FileAttachment. The repository item gives the display
 * text and builds the editor. The editor takes no typed text and changes the attachment only
 * through its tagged buttons. Each change of properties or edit value re-checks the Delete and
 * Save buttons, and Attach or Delete push the new value to the bound object at once.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Belvevo.BelvevoFileArchive.DAL;

namespace DevExpress.CustomEditors
{
    /// <summary>Shows a FileAttachment by its file name.</summary>
    public class RepositoryItemFileAttachmentEdit : RepositoryItemButtonEdit
    {
        public override string GetDisplayText(object value)
        {
            FileAttachment attachment = value as FileAttachment;
            // Any value that is not a FileAttachment, null included, shows as empty text.
            return attachment != null ? attachment.FileName : string.Empty;
        }

        public override BaseEdit CreateEditor()
        {
            return new FileAttachmentEdit();
        }
    }

    /// <summary>
    /// Edits a FileAttachment through its buttons (known by their tags): Attach reads a chosen
    /// file into it, Delete clears it, Save writes its bytes to a chosen file. Delete and Save are
    /// enabled only while there is an attachment; a read-only editor can only Save.
    /// </summary>
    public class FileAttachmentEdit : ButtonEdit
    {
        public new RepositoryItemFileAttachmentEdit Properties
        {
            // The cast relies on the item being the one CreateRepositoryItem builds.
            get { return (RepositoryItemFileAttachmentEdit)base.Properties; }
        }

        protected override bool AllowTextInput
        {
            get { return false; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemFileAttachmentEdit();
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            UpdateButtons();
        }

        protected override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            RepositoryItemButtonEdit item = base.Properties;
            // With no item yet there are no buttons to update.
            if (item == null)
            {
                return;
            }
            bool attached = EditValue is FileAttachment;
            foreach (EditorButton button in item.Buttons)
            {
                // Buttons with other tags, such as Attach, keep their own state; a button already
                // in the right state is not set again.
                if (("Delete".Equals(button.Tag) || "Save".Equals(button.Tag)) && button.Enabled != attached)
                {
                    button.Enabled = attached;
                }
            }
        }

        protected override void OnButtonClick(ButtonPressedEventArgs e)
        {
            base.OnButtonClick(e);
            FileAttachment attachment = EditValue as FileAttachment;
            // Equals on the literal means a null or non-string tag simply fails the test.
            if ("Attach".Equals(e.Button.Tag) && !IsReadOnly)
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // The whole file is read into memory and only its name is kept, so
                        // C:\docs\a.pdf is stored as a.pdf.
                        SetAttachment(new FileAttachment(Path.GetFileName(dialog.FileName), File.ReadAllBytes(dialog.FileName)));
                    }
                }
            }
            else if ("Delete".Equals(e.Button.Tag) && !IsReadOnly)
            {
                SetAttachment(null);
            }
            else if ("Save".Equals(e.Button.Tag) && attachment != null)
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.FileName = attachment.FileName;
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // Reading Data may first run the attachment's loader to fetch the bytes
                        // from the repository.
                        File.WriteAllBytes(dialog.FileName, attachment.Data);
                    }
                }
            }
        }

        /// <summary>Written to the bound object at once: a button click does not leave the editor.</summary>
        private void SetAttachment(FileAttachment attachment)
        {
            SetEditValueByUser(attachment);
            // The value is set as a user edit first, and then written through the bindings to the
            // bound object.
            WriteEditValueBindings();
        }
    }
}
