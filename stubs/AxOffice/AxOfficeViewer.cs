// Stand-in for the ActiveX Office document viewer AxOfficeViewer.AxOfficeViewer: a plain control that
// remembers which document it was given; it renders nothing (there is no Office here to render it).
using System.Windows.Forms;

namespace AxOfficeViewer
{
    public class AxOfficeViewer : Control
    {
        public bool IsOpened { get; private set; }
        public string DocumentFullName { get; private set; } = "";
        public string DocumentName => System.IO.Path.GetFileName(DocumentFullName);

        public void Open(string fileName)
        {
            DocumentFullName = fileName;
            IsOpened = true;
        }

        public void Close()
        {
            DocumentFullName = "";
            IsOpened = false;
        }

        public void OfficeViewZoomTo(int percent)
        {
        }

        public void PrintOut()
        {
        }
    }
}
