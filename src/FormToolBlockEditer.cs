/*
 * Hosts a VisionPro tool block editor over a block handed in by the caller, and writes that block
 * back to the file path it came with. The two-argument constructor binds the block to the editor
 * and titles the window with the path. Both buttons serialize the block to that path, try once
 * more if that fails, then close the form; a second failure is shown and the form stays open.
 * Closing the form also disposes it.
 */
using System;
using Cognex.VisionPro;
using System.Windows.Forms;
using Cognex.VisionPro.ToolBlock;
using System.Runtime.Serialization.Formatters.Binary;
namespace ObbeTec
{
    public partial class FormToolBlockEditer : Form
    {
        public FormToolBlockEditer()
        {
            InitializeComponent();
        }
        private CogToolBlock m_ToolBlock = null;
        private string m_ToolBlockFullName = string.Empty;
        /// <summary>
        /// Reads and writes the block input named InputImage, so the form must be built with the
        /// two-argument constructor and the block must define that input.
        /// </summary>
        public ICogImage InputImage
        {
            get
            {
                return m_ToolBlock.Inputs["InputImage"].Value as ICogImage;
            }
            set
            {
                m_ToolBlock.Inputs["InputImage"].Value = value;
            }
        }
        public FormToolBlockEditer(CogToolBlock mToolBlock, string mToolBlockFullName)
        {
            InitializeComponent();

            m_ToolBlock = mToolBlock;
            m_ToolBlockFullName = mToolBlockFullName;
            cogToolBlockEditV21.Subject = m_ToolBlock;
            this.Text = mToolBlockFullName;
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // A failed save is tried once more. A second failure is shown, and the form stays open.
            try
            {
                CogSerializer.SaveObjectToFile(m_ToolBlock, m_ToolBlockFullName);
            }
            catch
            {
                try
                {
                    CogSerializer.SaveObjectToFile(m_ToolBlock, m_ToolBlockFullName);
                }
                catch (Exception)
                {
                    MessageBox.Show("保存失败！", "提示");
                    return;
                }
            }
            this.Close();
        }

        private void btnSaveAndClose_Click(object sender, EventArgs e)

        {
            // Unlike the other button, this one saves through BinaryFormatter with all
            // serialization options.
            try
            {
                CogSerializer.SaveObjectToFile(m_ToolBlock, m_ToolBlockFullName, typeof(BinaryFormatter), CogSerializationOptionsConstants.All);
            }
            catch
            {
                try
                {
                    CogSerializer.SaveObjectToFile(m_ToolBlock, m_ToolBlockFullName, typeof(BinaryFormatter), CogSerializationOptionsConstants.All);
                }
                catch (Exception)
                {
                    MessageBox.Show("保存失败！", "提示");
                    return;
                }
            }
            this.Close();
        }

        private void FormToolBlockEditer_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Dispose();
        }
    }
}
