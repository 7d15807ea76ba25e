/*
 * Shows a fixed staging image that zooms with the window and can be printed. One PrintDocument is
 * shared by the print, setup and preview dialogs. BeginPrint reads the screen DPI, and PrintPage
 * works out a printable rectangle, scales the image to its width and draws it, keeping the aspect
 * ratio.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace AgeDB {
  public partial class frmMolarView : Form {
    PrintDocument m_printDoc = new PrintDocument();
    PageSetupDialog m_setupDlg = new PageSetupDialog();
    PrintPreviewDialog m_previewDlg = new PrintPreviewDialog();
    PrintDialog m_printDlg = new PrintDialog();

    /// <summary>
    /// Used only when the printer gives no printable-area information, to convert the margin
    /// bounds.
    /// </summary>
    float m_fDpi = 96;  // dpi of this screen
    string m_strTitle = "Molar Staging";

    public frmMolarView() {
      InitializeComponent();
      this.Resize += new EventHandler(frmMolarView_Resize);

      m_printDoc.BeginPrint += new PrintEventHandler(OnBeginPrint);
      m_printDoc.PrintPage += new PrintPageEventHandler(OnPrintPage);

      m_setupDlg.Document = m_printDoc;
      m_previewDlg.Document = m_printDoc;
      m_printDlg.Document = m_printDoc;
      m_printDlg.AllowSomePages = false;
    }

    private void frmMolarView_Resize(object sender, EventArgs e) {
      // The picture box fills the client area, and Zoom keeps the image's aspect ratio.
      pMolar.Size = ClientRectangle.Size;
    }

    public void print() {
      m_printDlg.AllowSelection = false;
      if (m_printDlg.ShowDialog(this) == DialogResult.OK) {
        // The title is set before printing so the print job carries this name.
        m_printDoc.DocumentName = m_strTitle;
        m_printDoc.Print();
      }
    }

    private void OnBeginPrint(Object sender, PrintEventArgs e) {
      PreparePrint();
    }

    private void OnPrintPage(Object sender, PrintPageEventArgs e) {
      Graphics graph = e.Graphics;
      RectangleF rcClient;
      if (graph.VisibleClipBounds.X < 0) { // printer doesn't support printable area information	
        RectangleF rcfMargin = e.MarginBounds;
        // Margin bounds are divided by the screen DPI and multiplied by 100. At 96 dpi a margin of
        // 96 becomes 100.
        rcClient = new RectangleF(rcfMargin.X / m_fDpi * 100,
                                   rcfMargin.Y / m_fDpi * 100,
                                   rcfMargin.Width / m_fDpi * 100,
                                   rcfMargin.Height / m_fDpi * 100);
      } else {
        Rectangle rcMargin = e.MarginBounds;
        // Shifts the margins by half the unprintable border. For a page 850 wide with a visible
        // clip of 800, a left margin of 100 becomes 100 - 25 = 75.
        rcClient = new RectangleF(
                     rcMargin.Left - (e.PageBounds.Width - graph.VisibleClipBounds.Width) / 2,
                     rcMargin.Top - (e.PageBounds.Height - graph.VisibleClipBounds.Height) / 2,
                     rcMargin.Width,
                     rcMargin.Height);
      }
      // A negative inflate takes two line heights of the form's font off both the top and the
      // bottom.
      RectangleF rcfDrawRect =
          RectangleF.Inflate(rcClient, 0, -2 * this.Font.GetHeight(graph));

      //draw the image
      Image img = pMolar.Image;
      int dx = (int)rcfDrawRect.Left;
      int dy = (int)rcfDrawRect.Top;
      int dw = (int)rcfDrawRect.Width;

      float scale = dw / (float)img.Width; // make an image the width of the printer
      // The height follows the width scale but is limited to the height of the drawing rectangle.
      int dh = Math.Min((int)(img.Height * scale), (int)rcfDrawRect.Height);  // then scale the height, within the page

      Rectangle destRect = getDestRect(img.Width, img.Height, dx, dy, dw, dh);

      graph.DrawImage(img, destRect);
    }

    private void PreparePrint() {
      // Make m_fDpi the resolution of this screen
      Graphics graph = this.CreateGraphics();
      // Read again on every print, so the value follows the current screen.
      m_fDpi = graph.DpiX;
      graph.Dispose();
    }

    public void PageSetup() {
      m_setupDlg.ShowDialog();
    }

    public void PrintPreview() {
      m_printDoc.DocumentName = m_strTitle;
      m_previewDlg.ShowDialog(this);
    }

    private Rectangle getDestRect(int srcw, int srch, int dx, int dy, int dw, int dh) {
      // Fits the source into dw by dh. For an 800x282 source with dw 700, r = 0.875 and tdh = 246.
      // If dh is 600 the image is centred 177 down. If dh is 200 the height decides instead: bw =
      // 567 and the image is centred 66 across.
      float r = dw / (float)srcw;   //ratio of width of dest to width of source

      int tdh = (int)(r * srch);   //scaled height with same width ratio

      if (tdh <= dh) {       //target height is smaller, center it vertically
        int spare = (dh - tdh) / 2;
        int by = dy + spare;
        return new Rectangle(dx, by, dw, tdh);

      } else {              //target height is bigger, use scaling factor
        float sc = dh / (float)srch;
        int bw = (int)(sc * srcw);
        int spare = (dw - bw) / 2;
        int bx = dx + spare;
        return new Rectangle(bx, dy, bw, dh);
      }
    }
  }
}
