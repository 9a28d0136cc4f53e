/*
 * Lists help files in a two-column grid with a language derived from each file name, and launches
 * the one the user picks. The constructor that takes a file list sets the directory and binds the
 * grid through setup, then fills the bound list. Pressing Open or double-clicking a cell starts
 * the selected file from that directory and closes the form. Storno just closes the form.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace Zalrator.ESWConfig.GUI
{
    public partial class HelpBox : Form
    {
        /// <summary>
        /// Folder joined in front of the selected file name when opening; the parameterless
        /// constructor leaves it null.
        /// </summary>
        public string Directory { get; set; }

        private class FileEntry
        {
            public string File
            {
                get;
                set;
            }

            public string Language
            {
                get;
                set;
            }

            public FileEntry(string file)
            {
                File = file;
                // The two characters at positions 12 and 13 choose the language: if the 13th and
                // 14th characters are "en", the result is "English". Unknown codes give an empty
                // string, and a name shorter than 14 characters makes Substring throw.
                switch (file.Substring(12, 2))
                {
                    case "cz":
                        Language = "Czech";
                        break;

                    case "en":
                        Language = "English";
                        break;

                    case "ru":
                        Language = "Russian";
                        break;

                    case "pl":
                        Language = "Polish";
                        break;

                    case "de":
                        Language = "German";
                        break;

                    default:
                        Language = "";
                        break;
                }
            }
        }

        /// <summary>
        /// Data source of the grid, so each entry added here shows up as a row.
        /// </summary>
        private BindingList<FileEntry> vLanItems = new BindingList<FileEntry>();

        public HelpBox()
        {
            InitializeComponent();
        }

        public HelpBox(List<string> helpFiles, string directory)
        {
            InitializeComponent();
            Directory = directory;
            setup();
            foreach (string file in helpFiles)
            {
                vLanItems.Add(new FileEntry(file));
            }
        }

        private void setup()
        {
            dgvHelp.AutoGenerateColumns = false;
            dgvHelp.DataSource = vLanItems;

            DataGridViewTextBoxColumn colFile = new DataGridViewTextBoxColumn();
            colFile.DataPropertyName = "File";
            colFile.Name = "colFile";
            colFile.HeaderText = "File";
            colFile.ValueType = typeof(string);
            colFile.Width = 150;
            dgvHelp.Columns.Add(colFile);

            DataGridViewTextBoxColumn colLanguage = new DataGridViewTextBoxColumn();
            colLanguage.DataPropertyName = "Language";
            colLanguage.Name = "colLanguage";
            colLanguage.HeaderText = "Language";
            colLanguage.ValueType = typeof(string);
            colLanguage.Width = 150;
            dgvHelp.Columns.Add(colLanguage);
        }

        private void btnStorno_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (dgvHelp.SelectedRows.Count > 0)
            {
                // The path is Directory, a backslash and the file name. Process.Start opens it
                // with whatever program is registered for that file type.
                Process.Start(Directory + "\\" + dgvHelp.SelectedRows[0].Cells[0].Value);
                Close();
            }
        }

        /// <summary>
        /// Same action as the Open button.
        /// </summary>
        private void dgvHelp_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvHelp.SelectedRows.Count > 0)
            {
                Process.Start(Directory + "\\" + dgvHelp.SelectedRows[0].Cells[0].Value);
                Close();
            }
        }
    }
}
