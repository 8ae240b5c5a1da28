// The file button of the dialog that changes database codes from a file, which its designer wires.
// The file holds one change a line, the current code and the new one separated by ';', ',' or a tab.
// Each line is checked (characters, the current code exists, the new one does not unless the data is
// duplicated, no new code twice in the file); the lines in error are listed in the grid with their
// reason and the others are changed in the database, which is the native kernel's work (Module1).
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Ccs
{
    public partial class Dlg_WF_AttentPermanentDataFromFile
    {
        private static readonly char[] s_NotAllowedCharacters = { '\'', '"', '\\', '*', '?', '|', '<', '>' };

        private void LoadMessages()
        {
            using (HN_Translation hT = new HN_Translation("WF_ATTE_PD"))
            {
                notAllowedCharacter = hT.Get(38, "__Not allowed character");
                inputDoesNotExist = hT.Get(39, "__The code does not exist");
                outputDoesNotExist = hT.Get(40, "__The new code is missing");
                outputExistsInFile = hT.Get(41, "__The new code is given twice in the file");
                badIDConditionOutput = hT.Get(42, "__The new code already exists");
                databaseError = hT.Get(43, "__The database refused the change");
                loadFileError = hT.Get(44, "__The file can not be read");
                errorsDetected = hT.Get(45, "__Errors detected");
                invalidCode = hT.Get(46, "__Invalid line");
                error = hT.Get(47, "__Error");
            }
        }

        private void btn_LoadFile_Click(object sender, EventArgs e)
        {
            LoadMessages();
            string fileName;
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "Text (*.txt;*.csv)|*.txt;*.csv|*.*|*.*" })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                fileName = dlg.FileName;
            }
            string[] lines;
            try
            {
                lines = File.ReadAllLines(fileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, loadFileError + "\n" + ex.Message, error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            dataGridView_Errors.Rows.Clear();
            int errors = 0;
            HashSet<string> outputs = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (string line in lines)
            {
                if (line.Trim() == "")
                    continue;
                string[] codes = line.Split(';', ',', '\t');
                string input = codes[0].Trim();
                string output = codes.Length > 1 ? codes[1].Trim() : "";
                string reason = null;
                if (codes.Length != 2 || input == "")
                    reason = invalidCode;
                else if (output == "")
                    reason = outputDoesNotExist;
                else if (output.IndexOfAny(s_NotAllowedCharacters) >= 0)
                    reason = notAllowedCharacter;
                else if (!outputs.Add(output))
                    reason = outputExistsInFile;
                else if (!Module1.PermanentDataCodeExists(m_CurrentObjectType, input))
                    reason = inputDoesNotExist;
                else if (!cb_DuplicateData.Checked && Module1.PermanentDataCodeExists(m_CurrentObjectType, output))
                    reason = badIDConditionOutput;
                else if (!Module1.ChangePermanentDataCode(m_CurrentObjectType, input, output, cb_DuplicateData.Checked))
                    reason = databaseError;
                if (reason != null)
                {
                    dataGridView_Errors.Rows.Add(input, reason);
                    errors++;
                }
            }
            if (errors > 0)
                MessageBox.Show(this, errorsDetected, error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
