/*
 * Dialog that loads one stream's capture and overlay settings into controls and writes them back
 * to the stream only in btnOK_Click, so Cancel changes nothing. The stream is reached through the
 * BaseStreamProp each time it is needed. For a WebCamStream, two extra buttons open the driver's
 * property page and the capture-format dialog.
 */
using System;
using System.Drawing;
using ComponentFactory.Krypton.Toolkit;
using MonitoringCameras.Controleur;
using MonitoringCameras.Modele;

namespace MonitoringCameras.Vue
{
    /// <summary>
    /// Edits the settings of one camera; OK sets them on the stream, and the options' Save
    /// stores them.
    /// </summary>
    public partial class frmWebCamProp : KryptonForm
    {
        /// <summary>
        /// Gives access both to the stream and to the handle that the driver property page is shown
        /// against.
        /// </summary>
        private BaseStreamProp m_StreamProp;

        public frmWebCamProp(BaseStreamProp a_StreamProp)
        {
            InitializeComponent();
            m_StreamProp = a_StreamProp;
            BaseStream l_Stream = a_StreamProp.GetStream();

            // Only non-system known colours are listed; for example, Red is kept and Control is
            // dropped.
            foreach (KnownColor l_Color in Enum.GetValues(typeof(KnownColor)))
            {
                if (!Color.FromKnownColor(l_Color).IsSystemColor)
                {
                    cboColor.Items.Add(l_Color.ToString());
                }
            }

            this.Text = l_Stream.GetName();
            // The format is matched by its text, for example "Png", against the fixed list of five
            // names.
            cboImageFormat.SelectedItem = l_Stream.GetImageFormat().ToString();
            // NumericUpDown throws if Value falls outside its range: 1–9999 for width and height,
            // 1–200 for font size, and -9999–9999 for the offsets.
            numVideoWidth.Value = l_Stream.GetVideoWidth();
            numVideoHeight.Value = l_Stream.GetVideoHeight();
            cboRotation.SelectedItem = l_Stream.GetRotation().ToString();
            chkHighlight.Checked = l_Stream.IsMovingObjectHighlight();
            txtOverlay.Text = l_Stream.GetOverlay();
            numFontSize.Value = l_Stream.GetOverlayFontSize();
            // cboColor is editable rather than a drop-down list, so its Text can hold a colour
            // name that is not among the items.
            cboColor.Text = l_Stream.GetOverlayBrush().Color.Name;
            numHeightOffset.Value = (decimal)l_Stream.GetOverlayHeightOffset();
            numWidthOffset.Value = (decimal)l_Stream.GetOverlayWidthOffset();

            // The driver's pages exist for a local webcam only.
            btnPropertyPage.Enabled = l_Stream is WebCamStream;
            btnCaptureFormat.Enabled = l_Stream is WebCamStream;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            BaseStream l_Stream = m_StreamProp.GetStream();
            l_Stream.SetImageFormat(GestionnaireOptions.ConvertStringToImageFormat((string)cboImageFormat.SelectedItem));
            l_Stream.SetVideoWidth((int)numVideoWidth.Value);
            l_Stream.SetVideoHeight((int)numVideoHeight.Value);
            // With no rotation selected, the "0" fallback keeps Int32.Parse from receiving null.
            l_Stream.SetRotation(Int32.Parse((string)cboRotation.SelectedItem ?? "0"));
            l_Stream.SetMovingObjectHighlight(chkHighlight.Checked);
            l_Stream.SetOverlay(txtOverlay.Text);
            l_Stream.SetOverlayFontSize((int)numFontSize.Value);
            // A new brush is built from whatever name is in the box, whether typed or picked.
            l_Stream.SetOverlayBrush(new SolidBrush(Color.FromName(cboColor.Text)));
            l_Stream.SetOverlayHeightOffset((float)numHeightOffset.Value);
            l_Stream.SetOverlayWidthOffset((float)numWidthOffset.Value);
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// The cast relies on the constructor enabling this button only when the stream is a
        /// WebCamStream.
        /// </summary>
        private void btnPropertyPage_Click(object sender, EventArgs e)
        {
            ((WebCamStream)m_StreamProp.GetStream()).DisplayPropertyPage(m_StreamProp.GetHandle());
        }

        private void btnCaptureFormat_Click(object sender, EventArgs e)
        {
            ((WebCamStream)m_StreamProp.GetStream()).ShowTunerPinDialog();
        }
    }
}
