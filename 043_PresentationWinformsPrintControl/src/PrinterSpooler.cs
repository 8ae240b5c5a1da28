/*
 * Entry point that loads the localization XML, then opens the main form for an SVG file as a modal
 * dialog, so the constructor returns only after the dialog closes. The form is kept in a static
 * field, through which PageManager and SvgManager reach it.
 */
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Presentation.Winforms.PrintControl
{
  public class PrinterSpooler
  {
    #region Attributes

    private static MainForm mMainform;
    private string mErrorMessage = string.Empty;

    #endregion

    #region Properties
    internal static MainForm Mainform
    {
      get
      {
        return mMainform;
      }
    }

    public bool Next
    {
      get
      {
        return mMainform != null && mMainform.Next;
      }
    }

    public bool Back
    {
      get
      {
        return mMainform != null && mMainform.Back;
      }
    }
    #endregion

    public PrinterSpooler(string pLocalizationXmlPath, string pSvgPath)
    {
      //Load the localization XML
      var doc = new XmlDocument();
      // A missing or broken XML file only records an error; the form still opens with the document
      // as it stands.
      try
      {
        doc.Load(pLocalizationXmlPath);
      }
      catch
      {
        mErrorMessage = "Localization Error";
      }

      if (File.Exists(pSvgPath))
      {
        try
        {
          mMainform = new MainForm(doc, pSvgPath);
          mMainform.ShowDialog();
        }
        catch (InvalidPrinterException e)
        {
          MessageBox.Show(e.Message);
          Application.Exit();
        }
      }
      else
      {
        mErrorMessage = "Svg file path is not a valid path";
      }
    }

  }
}
