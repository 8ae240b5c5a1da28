/*
 * Builds a modal picker that lists the choices loaded through H_Choice8Ptr for a database id. Each
 * choice carries the articles that exist and are available in the current country, each shown with
 * a scaled image and its technical text. The constructor fills the Choices collection, which XAML
 * reaches through DataContext. Callers may then add customer entries with SetCustomerList, mark
 * states with SetCompatibilities and preselect a choice with SelectChoiceID. Mouse handlers map a
 * clicked element back to its Article or Choice and select the owning choice by ChoiceID, and
 * SelectedArticle reads the selection after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using Kernel.dotnet;
using Kernel.dotnet.wrapper;

namespace Presentation.WPF
{
  public partial class Dlg_WPF_ChoiceViewer : Window
  {
    #region API
    /// <summary>
    /// These are the Win32 index of the window style word and the style bit that shows the minimize
    /// box in the caption bar.
    /// </summary>
    const int GWL_STYLE = -16;
    const int WS_MINIMIZEBOX = 0x00020000; //Minimize button

    [DllImport("user32.dll", SetLastError = true)]
    private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

    [DllImport("user32.dll")]
    private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

    #endregion API

    /// <summary>
    /// Native handle, which stays zero until SourceInitialized fires; DisableMinimizeButton depends
    /// on it.
    /// </summary>
    IntPtr _windowHandle;
    /// <summary>
    /// Runs once the HWND exists, the earliest point where WindowInteropHelper returns a non-zero
    /// handle, so the style changes before the window is shown.
    /// </summary>
    private void MainWindow_SourceInitialized(object sender, EventArgs e)
    {
      _windowHandle = new WindowInteropHelper(this).Handle;
      DisableMinimizeButton();
    }

    /// <summary>
    /// Reads the current style, clears only the WS_MINIMIZEBOX bit and writes the value back, so
    /// every other style bit is kept. Throws if called before the handle is captured.
    /// </summary>
    protected void DisableMinimizeButton()
    {
      if (_windowHandle == IntPtr.Zero)
      {
        throw new InvalidOperationException("The window has not yet been completely initialized");
      }

      SetWindowLong(_windowHandle, GWL_STYLE, GetWindowLong(_windowHandle, GWL_STYLE) & ~WS_MINIMIZEBOX);
    }

    /// <summary>
    /// Casts the list view's selected item to Choice; the result is null when nothing is selected.
    /// </summary>
    public Choice SelectedArticle => (Choice)lvChoices.SelectedItem;
    public ObservableCollection<Choice> Choices { get; set; } = new ObservableCollection<Choice>();

    /// <summary>
    /// Choices are read before InitializeComponent, but translate must come after it because it
    /// sets the buttons that call creates. Each dictionary entry becomes a Choice whose Code and
    /// ChoiceID both hold the key. Its article codes are read in UK English; empty or "???" codes
    /// are skipped, and codes without a usable article are dropped without notice.
    /// </summary>
    public Dlg_WPF_ChoiceViewer(H_DbIdPtr dbId)
    {
      H_Choice8Ptr choices = H_Choice8Ptr.Create(dbId);

      InitializeComponent();
      translate();

      Title = dbId.AsText();
      Icon = HN_Utils.GetBrandIconAsImageSource(); // Set BrandIcon for original window

      Dictionary<int, string> choicesList = choices.GetFullList();
      foreach (var item in choicesList)
      {
        Choice choice = new Choice() { Code = item.Key, Description = item.Value, ChoiceID = item.Key };
        Choices.Add(choice);

        List<string> articles = choices.GetArticleList(eLanguageCode.ENGLISH_UK, item.Key);
        foreach (string rgb2CodeArticle in articles)
        {
          if (string.IsNullOrEmpty(rgb2CodeArticle) || rgb2CodeArticle == "???")
            continue;

          Article addedArticle = createArticleIfExist(rgb2CodeArticle, item.Key);
          if (addedArticle != null)
            choice.Articles.Add(addedArticle);
        }
      }

      // Using the window as data context lets the XAML bind to Choices. The SourceInitialized
      // handler fires later, when the window is shown.
      DataContext = this;
      SourceInitialized += new EventHandler(MainWindow_SourceInitialized);
    }

    /// <summary>
    /// Returns null when the code has no article or the article is not available for the current
    /// country, so callers need only a null check. Otherwise the article image goes through
    /// ImageBase.CastTo with a 500 by 500 size and is then converted to a WPF bitmap.
    /// </summary>
    private Article createArticleIfExist(string code, int choiceID)
    {
      HP_PieceArticlePtr pieceArticle = HP_PieceArticlePtr.Get(code);
      if (pieceArticle == null)
        return null; // Article does not exist

      if (!pieceArticle.IsAvailableForCurrentCountry())
        return null; // Article is not available for current country

      ImageBase image = new ImageBase(pieceArticle.GetImage());
      var scaledImage = image.CastTo(new System.Drawing.SizeF(500, 500));
      return new Article()
      {
        Code = code,
        Description = pieceArticle.GetTechnicalText(),
        Image = convertImage(scaledImage),
        ChoiceID = choiceID
      };
    }

    /// <summary>
    /// Linear search for the first choice with that ChoiceID, which is then selected and scrolled
    /// into view. An unknown id leaves the selection unchanged.
    /// </summary>
    public void SelectChoiceID(int index)
    {
      foreach (Choice choice in Choices)
      {
        if (choice.ChoiceID == index)
        {
          lvChoices.SelectedItem = choice;
          lvChoices.ScrollIntoView(choice);
          return;
        }
      }
    }

    /// <summary>
    /// Keys are positions in Choices, not ChoiceID values: key 0 sets the first choice's state, and
    /// keys outside 0 to Count minus 1 are ignored. Choice raises no change notifications, so
    /// ItemsSource is cleared and reassigned to make the list rebuild its rows and show the new
    /// states.
    /// </summary>
    public void SetCompatibilities(Dictionary<int, Choice.eState> rgb)
    {
      for(int i = 0; i < Choices.Count; i++)
      {
        if (rgb.ContainsKey(i))
          Choices[i].State = rgb[i];
      }

      lvChoices.ItemsSource = null;
      lvChoices.ItemsSource = Choices;
    }

    /// <summary>
    /// Each customer becomes a Choice with state CUSTOMER and ChoiceID -1, -2, -3 and so on in list
    /// order, while Code stays 0. The pair's key holds article codes separated by '|'; for example
    /// "A|B|???" yields lookups for A and B only.
    /// </summary>
    public void SetCustomerList(List<KeyValuePair<string, string>> customers)
    {
      int index = 0;
      for (int i = 0; i < customers.Count; i++)
      {
        index--;
        Choice choice = new Choice() { Description = customers[i].Value, State = Choice.eState.CUSTOMER, ChoiceID = index };
        Choices.Add(choice);
        var articles = customers[i].Key.Split('|').ToList();
        foreach (string rgb2CodeArticle in articles)
        {
          if (string.IsNullOrEmpty(rgb2CodeArticle) || rgb2CodeArticle == "???")
            continue;
          Article addedArticle = createArticleIfExist(rgb2CodeArticle, index);
          if (addedArticle != null)
            choice.Articles.Add(addedArticle);
        }
      }

      lvChoices.ItemsSource = null;
      lvChoices.ItemsSource = Choices;
    }

    /// <summary>
    /// Row model for the list. Its properties are plain and send no change notification, which is
    /// why the methods above rebind the list after changing them.
    /// </summary>
    public class Choice
    {
      public enum eState
      {
        NORMAL,
        NOT_COMPATIBLE,
        CUSTOMER
      }

      public int Code { get; set; }
      public string Description { get; set; }
      public ObservableCollection<Article> Articles { get; set; } = new ObservableCollection<Article>();
      public eState State { get; set; }
      public int ChoiceID { get; set; }
    }

    /// <summary>
    /// ChoiceID points back to the owning Choice, so a click on the article can select that choice.
    /// </summary>
    public class Article
    {
      public string Code { get; set; }
      public string Description { get; set; }
      public BitmapImage Image { get; set; }
      public int ChoiceID { get; set; }
    }

    #region Tooltips
    /// <summary>
    /// Sets the button captions from the CHOICE_VIEW localization section.
    /// </summary>
    private void translate()
    {
      HN_Localization l = new HN_Localization("CHOICE_VIEW");
      btnOK.Content = l.Translate(0, "__OK");
      btnCancel.Content = l.Translate(1, "__Cancel");
    }
    #endregion

    #region Graphic resources
    /// <summary>
    /// Encodes the GDI+ image as PNG in memory and decodes it as a BitmapImage. OnLoad caching
    /// makes EndInit read the whole stream, so the bitmap stays valid after the using block
    /// disposes the stream. A null input gives null.
    /// </summary>
    private BitmapImage convertImage(System.Drawing.Image from)
    {
      if (from == null)
        return null;

      using (var memory = new MemoryStream())
      {
        from.Save(memory, ImageFormat.Png);
        memory.Position = 0;

        BitmapImage bitmapImage = new BitmapImage();
        bitmapImage.BeginInit();
        bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
        bitmapImage.StreamSource = memory;
        bitmapImage.EndInit();

        return bitmapImage;
      }
    }
    #endregion Graphic resources
    #region Event Handlers

    /// <summary>
    /// Matches the exact runtime type of the clicked element, so derived types do not match, then
    /// takes its DataContext and selects the owning choice. The Image, FlowDocument, Paragraph and
    /// Run branches cast straight to Article. Whatever was clicked, the dialog then closes with
    /// DialogResult true.
    /// </summary>
    private void evSelectChoice(object sender, MouseButtonEventArgs e)
    {
      if (e.OriginalSource.GetType() == new Image().GetType())
      {
        var item = (Article)((Image)e.OriginalSource).DataContext;
        SelectChoiceID(item.ChoiceID);
      }
      else if (e.OriginalSource.GetType() == new FlowDocument().GetType())
      {
        var item = (Article)((FlowDocument)e.OriginalSource).DataContext;
        SelectChoiceID(item.ChoiceID);
      }
      else if (e.OriginalSource.GetType() == new Paragraph().GetType())
      {
        var item = (Article)((Paragraph)e.OriginalSource).DataContext;
        SelectChoiceID(item.ChoiceID);
      }
      else if (e.OriginalSource.GetType() == new Run().GetType())
      {
        var item = (Article)((Run)e.OriginalSource).DataContext;
        SelectChoiceID(item.ChoiceID);
      }
      else if (e.OriginalSource.GetType() == new Grid().GetType())
      {
        if (((Grid)e.OriginalSource).DataContext is Article item)
          SelectChoiceID(item.ChoiceID);
        else if (((Grid)e.OriginalSource).DataContext is Choice cItem)
          SelectChoiceID(cItem.ChoiceID);
      }

      DialogResult = true;
      Close();
    }

    private void evOK(object sender, RoutedEventArgs e)
    {
      DialogResult = true;
      Close();
    }

    private void evCancel(object sender, RoutedEventArgs e)
    {
      DialogResult = false;
      Close();
    }

    /// <summary>
    /// Uses the same type dispatch as evSelectChoice but with "is" checks, so a data context of
    /// another type is ignored; this handler does not close the dialog.
    /// </summary>
    private void UC_ChoiceViewerItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      if (e.OriginalSource.GetType() == new Image().GetType())
      {
        if (((Image)e.OriginalSource).DataContext is Article item)
          SelectChoiceID(item.ChoiceID);
      }
      else if (e.OriginalSource.GetType() == new FlowDocument().GetType())
      {
        if (((FlowDocument)e.OriginalSource).DataContext is Article item)
          SelectChoiceID(item.ChoiceID);
      }
      else if (e.OriginalSource.GetType() == new Paragraph().GetType())
      {
        if (((Paragraph)e.OriginalSource).DataContext is Article item)
          SelectChoiceID(item.ChoiceID);
      }
      else if (e.OriginalSource.GetType() == new Run().GetType())
      {
        if (((Run)e.OriginalSource).DataContext is Article item)
          SelectChoiceID(item.ChoiceID);
      }
      else if (e.OriginalSource.GetType() == new Grid().GetType())
      {
        if (((Grid)e.OriginalSource).DataContext is Article item)
          SelectChoiceID(item.ChoiceID);
        else if (((Grid)e.OriginalSource).DataContext is Choice cItem)
          SelectChoiceID(cItem.ChoiceID);
      }
    }

    /// <summary>
    /// Same logic as the item handler above, attached to the list view itself.
    /// </summary>
    private void lvChoices_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      if (e.OriginalSource.GetType() == new Image().GetType())
      {
        if (((Image)e.OriginalSource).DataContext is Article item)
          SelectChoiceID(item.ChoiceID);
      }
      else if (e.OriginalSource.GetType() == new FlowDocument().GetType())
      {
        if (((FlowDocument)e.OriginalSource).DataContext is Article item)
          SelectChoiceID(item.ChoiceID);
      }
      else if (e.OriginalSource.GetType() == new Paragraph().GetType())
      {
        if (((Paragraph)e.OriginalSource).DataContext is Article item)
          SelectChoiceID(item.ChoiceID);
      }
      else if (e.OriginalSource.GetType() == new Run().GetType())
      {
        if (((Run)e.OriginalSource).DataContext is Article item)
          SelectChoiceID(item.ChoiceID);
      }
      else if (e.OriginalSource.GetType() == new Grid().GetType())
      {
        if (((Grid)e.OriginalSource).DataContext is Article item)
          SelectChoiceID(item.ChoiceID);
        else if (((Grid)e.OriginalSource).DataContext is Choice cItem)
          SelectChoiceID(cItem.ChoiceID);
      }
    }

    /// <summary>
    /// Scrolls by the raw wheel delta; for example, one notch up with a delta of 120 lowers the
    /// offset by 120. The event is marked handled so the default scrolling does not also apply.
    /// </summary>
    private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
    {
      var scrollviewer = (ScrollViewer)sender;
      scrollviewer.ScrollToVerticalOffset(scrollviewer.VerticalOffset - e.Delta);
      e.Handled = true;
    }

    #endregion Event Handlers
  }
}
