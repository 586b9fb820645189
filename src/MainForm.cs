using System;
using System.IO;
using System.Windows.Forms;

namespace BlitzkriegTechnology
{
    public partial class MainForm : Form
    {
        private GameParameters parameters;

        public MainForm()
        {
            InitializeComponent();

            // The ten tank records first, then the missions: entry i is tanks[i] below 10 and
            // missions[i - 10] from there on.
            recordListBox.Items.Add("Player");
            for (int i = 1; i < TankSettings.TANK_TYPE_COUNT; i++)
            {
                recordListBox.Items.Add(((TankEnum)i).ToString());
            }

            for (int i = 1; i <= MissionSettings.MISSION_COUNT; i++)
            {
                recordListBox.Items.Add("Mission " + i);
            }

            ShowParameters(new GameParameters());
        }

        /// <summary>
        /// Loads the file into the window. A failing load shows its message and keeps the data the
        /// window had.
        /// </summary>
        public void OpenFile(string path)
        {
            try
            {
                ShowParameters(new GameParameters(File.ReadAllBytes(path)));
                saveFileDialog.FileName = path;
            }
            catch (Exception e)
            {
                MessageBox.Show(this, e.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void SaveFile(string path)
        {
            try
            {
                File.WriteAllBytes(path, parameters.ToBytes());
            }
            catch (Exception e)
            {
                MessageBox.Show(this, e.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ShowParameters(GameParameters newParameters)
        {
            parameters = newParameters;
            livesNumericUpDown.Value = parameters.lives;

            // The selected entry stays, and the grid shows that record of the new data.
            recordListBox_SelectedIndexChanged(this, EventArgs.Empty);
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowParameters(new GameParameters());
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                OpenFile(openFileDialog.FileName);
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                SaveFile(saveFileDialog.FileName);
            }
        }

        private void livesNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            parameters.lives = (int)livesNumericUpDown.Value;
        }

        private void recordListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var index = recordListBox.SelectedIndex;
            if (index < 0)
            {
                propertyGrid.SelectedObject = null;
            }
            else if (index < TankSettings.TANK_TYPE_COUNT)
            {
                propertyGrid.SelectedObject = parameters.tanks[index];
            }
            else
            {
                propertyGrid.SelectedObject = parameters.missions[index - TankSettings.TANK_TYPE_COUNT];
            }
        }
    }
}
