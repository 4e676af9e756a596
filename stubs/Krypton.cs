// Stand-in for the ComponentFactory Krypton Toolkit (not served by any registry here): thin
// subclasses of the WinForms controls with the members the program's forms use, so that they
// show and behave as plain WinForms does.
using System.ComponentModel;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteMode
    {
        Global,
        Office2010Silver
    }

    /// <summary>Text holder of a Krypton control: Values.Text is the control's Text.</summary>
    public class KryptonValues
    {
        private readonly Control m_Owner;

        public KryptonValues(Control a_Owner)
        {
            m_Owner = a_Owner;
        }

        public string Text
        {
            get { return m_Owner.Text; }
            set { m_Owner.Text = value; }
        }
    }

    public class KryptonForm : Form
    {
        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonButton : Button
    {
        public KryptonButton() { Values = new KryptonValues(this); }
        public KryptonValues Values { get; private set; }
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel() { Values = new KryptonValues(this); AutoSize = true; }
        public KryptonValues Values { get; private set; }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox() { Values = new KryptonValues(this); AutoSize = true; }
        public KryptonValues Values { get; private set; }
    }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
