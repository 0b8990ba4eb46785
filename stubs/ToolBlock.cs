/*
 * Stand-in for the Cognex VisionPro SDK, which can't be had here: a serializable tool block with
 * named inputs, and a plain editor control that lists the inputs of the block it is bound to.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

namespace Cognex.VisionPro.ToolBlock
{
    [Serializable]
    public class CogToolBlockTerminal
    {
        public CogToolBlockTerminal(string name, object value)
        {
            Name = name;
            Value = value;
        }
        public string Name { get; private set; }
        public object Value { get; set; }
    }

    [Serializable]
    public class CogToolBlockTerminalCollection : List<CogToolBlockTerminal>
    {
        public CogToolBlockTerminal this[string name]
        {
            get { return Find(t => t.Name == name); }
        }
    }

    [Serializable]
    public class CogToolBlock
    {
        public CogToolBlockTerminalCollection Inputs { get; } = new CogToolBlockTerminalCollection();
    }

    public class CogToolBlockEditV2 : UserControl, ISupportInitialize
    {
        private ListBox mInputs = new ListBox { Dock = DockStyle.Fill };
        private CogToolBlock mSubject;

        public CogToolBlockEditV2()
        {
            Controls.Add(mInputs);
        }
        public object ContextMenuCustomizer { get; set; }
        public bool ShowNodeToolTips { get; set; }
        public bool SuspendElectricRuns { get; set; }

        public CogToolBlock Subject
        {
            get { return mSubject; }
            set
            {
                mSubject = value;
                mInputs.Items.Clear();
                // The stub lists only input names, unlike the VisionPro editor, which shows the
                // block's tools, inputs and outputs.
                foreach (CogToolBlockTerminal input in value.Inputs)
                {
                    mInputs.Items.Add(input.Name);
                }
            }
        }
        public void BeginInit()
        {
        }
        public void EndInit()
        {
        }
    }
}
