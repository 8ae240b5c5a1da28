/*
 * The window lists the custom files stored in the cloud under a job item's QR code and lets the
 * user add local files or remove cloud ones. Nothing changes in the cloud until the dialog closes
 * with OK. On load, Files is filled from the blobs tagged Type=CustomData, and the QR code for the
 * item's direct link is drawn. Added files stay in Files with IsLocal true until they are
 * uploaded. Removed cloud entries are queued in _filesToDeleteOnCloud. At closing the user chooses
 * to apply both lists, to close without applying them, or to stay in the window.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using System.Web;
using AzureCloud;
using Kernel.dotnet;
using Kernel.dotnet.LicenseManager;
using Kernel.dotnet.ReportGenerator;

namespace Presentation.WPF.AzureQRCode
{
  // The licence manager's (not the program's permanent-data manager, which stands in the global namespace).
  using HN_Manager = Kernel.dotnet.LicenseManager.HN_Manager;

  public partial class AzureQRCodeFiles : Window
	{

    /// <summary>
    /// One row of the list: either an existing blob (IsLocal false, Blob set) or a picked local
    /// file waiting for upload (IsLocal true, FilePath holding its folder).
    /// </summary>
    public class FileObject
    {
      public string FileName { get; set; }
      public string FilePath { get; set; }

      private long _size;

      public BlobData Blob;

      /// <summary>
      /// The setter is the only place SizeFormatted is computed, so it stays empty until Size has
      /// been assigned once.
      /// </summary>
      public long Size
      {
        get { return _size; }
        set
        {
          _size = value;
          _sizeFormatted = GetDocumentWeight( _size );
        }
      }

      private string _sizeFormatted = string.Empty;
      public string SizeFormatted { get { return _sizeFormatted; } }

      public DateTime UploadDate { get; set; }

      public bool IsLocal { get; set; }

      static readonly string[] SizeSuffixes =
                   { "bytes", "KB", "MB", "GB", "TB", "PB", "EB", "ZB", "YB" };
      /// <summary>
      /// Scales a byte count by powers of 1024 and formats it with the current culture's number
      /// format. For example, 1536 gives mag 1 and 1536 / 1024 = 1.5, so the result is "1.50 KB".
      /// </summary>
      public static string GetDocumentWeight( long value, int decimalPlaces = 2 )
      {
        if ( decimalPlaces < 0 ) { throw new ArgumentOutOfRangeException( "decimalPlaces" ); }

        // A negative value is formatted by its magnitude with a leading minus sign.
        if ( value < 0L ) { return string.Format( "-{0}", GetDocumentWeight( -value, 2 ) ); }

        // Zero needs its own branch because Math.Log(0, 1024) is negative infinity.
        if ( value == 0L ) { return string.Format( "{0:n" + decimalPlaces + "} bytes", 0 ); }

        // mag is 0 for bytes, 1 for KB, 2, for MB, etc.
        int mag = (int) Math.Log( value, 1024 );

        // 1L << (mag * 10) == 2 ^ (10 * mag) 
        // [i.e. the number of bytes in the unit corresponding to mag]
        decimal adjustedSize = (decimal) value / ( 1L << ( mag * 10 ) );

        // make adjustment when the value is large enough that
        // it would round up to 1000 or more
        if ( Math.Round( adjustedSize, decimalPlaces ) >= 1000 )
        {
          // Worked example: 1,048,000 bytes gives mag 1 and 1023.4375, which reaches 1000. It
          // moves to mag 2, and 1023.4375 / 1024 rounds to "1.00 MB" instead of "1,023.44 KB". A
          // long reaches at most EB, so the index stays inside SizeSuffixes.
          mag += 1;
          adjustedSize /= 1024;
        }

        return string.Format( "{0:n" + decimalPlaces + "} {1}", adjustedSize, SizeSuffixes[mag] );
      }
    }
    /// <summary>
    /// Holds both cloud entries and pending local entries. Its summed sizes feed the storage check
    /// and the total label.
    /// </summary>
    public ObservableCollection<FileObject> Files { get; set; } = new ObservableCollection<FileObject>();

    // All the file objects which are linked to a blob which need to be deleted on the cloud
    private List<BlobData> _filesToDeleteOnCloud = new List<BlobData>();

		/// <summary>
		/// Job is optional and only adds a tag and metadata on upload. JobItem must be set before
		/// the window loads, or loading, uploading and deleting do nothing.
		/// </summary>
		public HN_JobPtr Job;
    public H_JobItemPtr JobItem;
    public AzureQRCodeFiles()
		{
      Icon = HN_Utils.GetBrandIconAsImageSource();
			InitializeComponent();
		}

    // Retrieve the files corresponding to QR code
    private void retrieveFromAzure()
    {
      // Clearing both lists drops pending local additions and queued deletions, so a reload
      // reverts the view to what the cloud holds.
      Files.Clear();
      _filesToDeleteOnCloud.Clear();

      if (JobItem == null)
        return;
      string sasToken = HN_Manager.Instance.AzureSASToken;

      // Blobs are listed under the item's QRCodeID with the SAS token held by the licence manager.
      // Blobs tagged with any other Type are skipped below.
      List<BlobData> blobs = AzureFeatures.ListBlobsFromSAS( sasToken, JobItem.QRCodeID);
      foreach(BlobData blob in blobs)
      {
        // Only custom data
        if ( blob.Tags.ContainsKey( "Type" ) && blob.Tags["Type"] == "CustomData" )
        {
          FileObject fileObject = new FileObject()
          {
            FileName = blob.FileName,
            IsLocal = false
          };
          fileObject.UploadDate = blob.LastModified;
          fileObject.Size = blob.ContentLength;
          fileObject.Blob = blob;
          Files.Add( fileObject );
        }
      }
      refreshTotalSize();
    }
    // Upload all the new files added to the cloud and also delete on cloud all files which have been removed
    private void uploadToAzure()
    {
      // Queued deletions are sent first, then every local entry is turned into a blob and uploaded
      // in one call. The upload call runs even when the list is empty.
      if ( JobItem == null )
        return;

      string sasToken = HN_Manager.Instance.AzureSASToken;

      // Delete files
      if (_filesToDeleteOnCloud.Count > 0)
        AzureFeatures.DeleteBlobsFromSAS( sasToken, _filesToDeleteOnCloud );

      List<BlobData> uploadList = new List<BlobData>();
      foreach (FileObject file in Files)
      {
        if (file.IsLocal)
        {
          // The blob source is the full local path, rebuilt from the folder and name kept on the
          // entry.
          BlobData blob = new BlobData( Path.Combine( file.FilePath, file.FileName ) );

          blob.ContentType = MimeMapping.GetMimeMapping( file.FileName );

          blob.Tags.Add( "Type", "CustomData" );
          blob.Tags.Add( "Access", "Public" );
          // "D9" zero-pads the customer ID to nine digits, so 42 becomes "000000042".
          blob.Tags.Add( "Customer", HN_Manager.Instance.CustomerID.ToString( "D9" ) );

          if ( Job != null)
            blob.Tags.Add( "Job", Job.QRCodeID );
          
          // Store a when the modification has been done
          blob.Tags.Add( "ModificationDate",DateTime.Now.ToString("yyyyMMddHHmmss" ));

          if ( Job != null )
            blob.Metadata.Add( "JobCode", Job.Code );

          if (JobItem != null)
            blob.Metadata.Add( "JobItemNumber", JobItem.ItemNumber );

          blob.Metadata.Add( "SerialKey", HN_Manager.Instance.License.SerialKey );

          uploadList.Add( blob );
        }
      }
      // The lists are not cleared afterwards; this is only reached from window_Closing just before
      // the window closes.
      AzureFeatures.UploadFilesFromSAS( sasToken, JobItem.QRCodeID, uploadList );
      
    }

    private void btnOK_Click( object sender, RoutedEventArgs e )
    {
      DialogResult = true;
    }

    private void btnAdd_Click( object sender, RoutedEventArgs e )
    {
      System.Windows.Forms.OpenFileDialog fileDlg = new System.Windows.Forms.OpenFileDialog();
      fileDlg.Multiselect = true;
      if ( fileDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK )
      {
        if ( fileDlg.FileNames.Length > 0 )
        {
          // List of files which have the same name (need to be override)
          List<(FileObject,FileObject)> sameNameList = new List<(FileObject, FileObject) > ();

          // List of file which are too large to be added
          List<FileObject> tooLargeList = new List<FileObject>();

          // Check the max storage
          long fileToAddSize = getTotalSize();
          // The limit check counts the current total plus every picked file. This includes files
          // that will later be rejected as too large or that replace an entry of the same name. If
          // the limit would be passed, none of the picked files are added.
          foreach (string filePath in fileDlg.FileNames)
          {
            FileInfo fileInfo = new FileInfo( filePath );
            fileToAddSize += fileInfo.Length;
          }

          if (fileToAddSize > HN_Manager.Instance.AzureMaxStorage)
          {
            MessageBox.Show( HN_Localization.Translate( "QRCODEVIEW",19, "__Maximum size storage (max {0}) will be reached", FileObject.GetDocumentWeight( HN_Manager.Instance.AzureMaxStorage ) ),
                             HN_Localization.Translate( "QRCODEVIEW", 13,"__New files" ),
                             MessageBoxButton.OK, MessageBoxImage.Error );
            return;
          }

          // Iterate over all files to add
          foreach ( string filePath in fileDlg.FileNames )
          {
            FileInfo fileInfo = new FileInfo( filePath );

            FileObject fileObject = new FileObject()
            {
              FileName = Path.GetFileName( filePath ),
              FilePath = Path.GetDirectoryName( filePath ),
              Size = fileInfo.Length,
              UploadDate = DateTime.Now,
              IsLocal = true
            };

            // Check that the size is not too big
            if (fileObject.Size > HN_Manager.Instance.AzureMaxFileSize)
            {
              tooLargeList.Add( fileObject );
              continue;
            }

            // A same-named cloud entry waits for the user's confirmation. A same-named local entry
            // from another folder is replaced in place. The same file picked twice from the same
            // folder is ignored.
            FileObject fileExists = getFileObjectByName( fileObject.FileName );
            if ( fileExists is null )
              Files.Add( fileObject );
            else
            {
              if ( !fileExists.IsLocal )
                sameNameList.Add( (fileExists, fileObject) );
              else
              {
                if ( fileExists.FilePath != fileObject.FilePath )
                {
                  // Here, 2 different file with the same name but not the same path. In this case, we override the file
                  Files.Insert( Files.IndexOf( fileExists ), fileObject );
                  Files.Remove( fileExists );
                }
              }
            }
          }
          if (sameNameList.Count > 0)
          {
            // Ask to override
            string questionMessage = HN_Localization.Translate("QRCODEVIEW",11, "__{0} files are already on stored on cloud, do you wish to override them?:",sameNameList.Count)
                                     + Environment.NewLine + Environment.NewLine;
            questionMessage += string.Join( Environment.NewLine, from x in sameNameList select string.Format("- {0}", x.Item1.FileName));

            if (MessageBox.Show( questionMessage,HN_Localization.Translate( "QRCODEVIEW", 13,"__New files" ),
                                 MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
              // Each replacement is inserted at the old entry's index before the old entry is
              // removed, so the row keeps its position. The replaced cloud entry is not added to
              // _filesToDeleteOnCloud.
              foreach ((FileObject,FileObject) pair in sameNameList)
              {
                Files.Insert( Files.IndexOf(pair.Item1 ), pair.Item2 );
                Files.Remove( pair.Item1 );
              }
            }
          }
          if (tooLargeList.Count > 0)
          {
            string questionMessage = HN_Localization.Translate("QRCODEVIEW",12, "__{0} files are too large (max {1}) to be stored on cloud:", tooLargeList.Count, FileObject.GetDocumentWeight( HN_Manager.Instance.AzureMaxFileSize, 1 ) )
                                     + Environment.NewLine + Environment.NewLine;
            questionMessage += string.Join( Environment.NewLine, from x in tooLargeList select string.Format( "- {0} ({1})", x.FileName, FileObject.GetDocumentWeight( x.Size, 1 ) ) );

            MessageBox.Show( questionMessage, HN_Localization.Translate( "QRCODEVIEW", 13,"__New files" ),
                                 MessageBoxButton.OK, MessageBoxImage.Error );
          }
          // Column widths and the total label are refreshed only after all additions and
          // replacements.
          refreshColumnsSize();
          refreshTotalSize();
        }
      }
    }

    /// <summary>
    /// Linear search with exact, case-sensitive comparison; the first match is returned, or null.
    /// </summary>
    private FileObject getFileObjectByName(string name)
    {
      foreach (FileObject file in Files)
      {
        if ( file.FileName == name )
          return file;
      }
      return null;
    }

    private void btnRemove_Click( object sender, RoutedEventArgs e )
    {
      if (lvFiles.SelectedItems.Count > 0)
      {
        // Need to make a duplicate of the list as the foreach is not possible if we remove items to the collection
        List<FileObject> list = new List<FileObject>();
        // Only entries backed by a blob are queued for deletion. Removing a local entry just drops
        // it from the list.
        foreach (FileObject file in lvFiles.SelectedItems)
        {
          list.Add( file );

          // If the object is related to a file on the blob, keep it to delete it on closing
          if (!file.IsLocal)
            _filesToDeleteOnCloud.Add( file.Blob );
        }

        foreach (FileObject file in list)
          Files.Remove( file );

        refreshColumnsSize();
        refreshTotalSize();

      }
    }

    /// <summary>
    /// The order matters: texts first, then the QR ID, then the file list, the QR image, and
    /// finally the download button state, which depends on the list.
    /// </summary>
    private void window_Loaded( object sender, RoutedEventArgs e )
    {
      // Translate all texts on the view
      translate();

      if ( JobItem != null )
        tbQRCodeID.Text = JobItem.QRCodeID;
      else
        tbQRCodeID.Text = string.Empty;

      // Retrieve files from cloud
      retrieveFromAzure();

      actualizeQRCode();

      refreshDownloadButtonState();
    }

    // Translate all texts on the view
    private void translate()
    {
      HN_Localization loc = new HN_Localization( "QRCODEVIEW" );
      Title = loc.Translate( 3, "__QR Code viewer" );
      btnOK.Content = loc.Translate( 1, "__OK" );
      btnOpenURL.Content = loc.Translate( 2, "__Open in Web browser" );
      btnDelete.Content = loc.Translate( 4, "__Delete QR Code" );
      btnDownload.Content = loc.Translate( 5, "__Download" );
      btnRefresh.Content = loc.Translate( 6, "__Refresh" );
      tbCustomFiles.Text = loc.Translate( 7, "__Custom files" );
      btnAdd.ToolTip = loc.Translate( 17,"__Add new file(s)" );
      btnRemove.ToolTip = loc.Translate( 18,"__Remove selected file(s)" );

      gvcName.Header = loc.Translate( 20, "__Name" );
      gvcSize.Header = loc.Translate( 21, "__Size" );
      gvcUploadDate.Header = loc.Translate( 22, "__Upload date" );
      gvcPath.Header = loc.Translate( 23, "__Path" );
    }

    private void lvFiles_SizeChanged( object sender, SizeChangedEventArgs e )
    {
      refreshColumnsSize();
    }
    /// <summary>
    /// Gives the path column, index 3, all the width the other columns leave. For example, 800
    /// minus a 17 scrollbar minus columns of 200, 100 and 150 sets the path column to 333.
    /// </summary>
    private void refreshColumnsSize()
    {
      if ( Files.Count == 0 )
        return;

      GridView view = lvFiles.View as GridView;

      // The width of the controls minus the vertical scrollbar
      double actualSize = lvFiles.ActualWidth - SystemParameters.VerticalScrollBarWidth;
      int columnToChange = 3; // The path
      // Iterate over all the columns (except the path) and substract the current width to the width size to obtain the remaining available width
      for ( int i = 0; i < view.Columns.Count; i++ )
      {
        if ( i != columnToChange )
          actualSize -= view.Columns[i].ActualWidth;
      }
      // Update the column width
      if ( actualSize > 0 )
        view.Columns[columnToChange].Width = actualSize;
    }

    /// <summary>
    /// Yes uploads the pending changes, No closes without applying them, and Cancel keeps the
    /// window open. Closing without DialogResult true skips all of this.
    /// </summary>
    private void window_Closing( object sender, System.ComponentModel.CancelEventArgs e )
    {
      if ( DialogResult == true )
      {
        // Count how many file are not yet uploaded to the cloud
        int localCount = 0;
        foreach (FileObject file in Files)
        {
          if ( file.IsLocal )
            localCount++;
        }

        // Check if there is something to update on cloud
        if ( localCount > 0 || _filesToDeleteOnCloud.Count > 0 )
        {
          // Ask if we update the cloud or revert the changes
          string msg = HN_Localization.Translate("QRCODEVIEW",14,"__You have {0} element(s) to add and {1} element(s) to delete",localCount,_filesToDeleteOnCloud.Count);
          MessageBoxResult ret = MessageBox.Show( msg ,HN_Localization.Translate("QRCODEVIEW",15,"__Update"), MessageBoxButton.YesNoCancel );
          if ( ret == MessageBoxResult.Yes )
          {
            uploadToAzure();
          }
          else
          {
            if ( ret == MessageBoxResult.Cancel )
            {
              e.Cancel = true;
              return;
            }
          }
        }
      }
    }

    /// <summary>
    /// Display the QR code hosted on Azure Cloud
    /// </summary>
    private void actualizeQRCode()
    {
      // Draws a QR code encoding the item's direct link at the pixel size of the iQRCode control.
      // Nothing is drawn if no link is returned.
      if ( JobItem == null)
        return;
      var sas = AzureFeatures.GetDirectLink(JobItem.QRCodeID);
      if ( string.IsNullOrEmpty( sas ) )
        return;

      iQRCode.Source = drawingImageToImageSource( ContextBarcodeField.DrawQRCode( sas, (int)iQRCode.Width, (int) iQRCode.Height ) );
    }

    // Convert a Bitmap to ImageSource
    private ImageSource drawingImageToImageSource( System.Drawing.Image image )
    {
      // The image is written as BMP to memory. OnLoad makes EndInit read the whole stream, so the
      // bitmap still works after the using block disposes the stream.
      using ( var memory = new MemoryStream() )
      {
        image.Save( memory, System.Drawing.Imaging.ImageFormat.Bmp );
        memory.Seek( 0, SeekOrigin.Begin );

        BitmapImage bitmapimage = new BitmapImage();
        bitmapimage.BeginInit();
        bitmapimage.CacheOption = BitmapCacheOption.OnLoad;
        bitmapimage.StreamSource = memory;
        bitmapimage.EndInit();

        return bitmapimage;
      }
    }

    private void btnOpenURL_Click( object sender, RoutedEventArgs e )
    {
      if ( JobItem != null && !string.IsNullOrEmpty( JobItem.QRCodeID ) )
      {
        string url = AzureFeatures.GetDirectLink( JobItem.QRCodeID );
        if ( !string.IsNullOrEmpty( url ) )
        {
          // UseShellExecute lets the shell open the URL in the default browser; Process.Start
          // cannot run a URL as an executable.
          ProcessStartInfo psi = new ProcessStartInfo( url );
          psi.UseShellExecute = true;
          Process.Start( psi );
        }
      }
    }

    private void btnDownload_Click( object sender, RoutedEventArgs e )
    {
      downloadSelectedFiles();
    }

    /// <summary>
    /// Only selected cloud entries are downloaded; pending local files are skipped. If the folder
    /// dialog is cancelled, nothing is downloaded.
    /// </summary>
    private void downloadSelectedFiles()
    {
      List<BlobData> list = new List<BlobData>();
      foreach(FileObject fileObject in lvFiles.SelectedItems)
      {
        if ( !fileObject.IsLocal )
          list.Add( fileObject.Blob );
      }

      if (list.Count > 0)
      {
        string SASToken = HN_Manager.Instance.AzureSASToken;
        
        string folder = "";
        // EnsureHandle gives the folder dialog this window's handle as its owner, even if the
        // handle was not yet created.
        IntPtr parentPtr = new WindowInteropHelper( this ).EnsureHandle();
        if ( HN_Utils.OpenBrowseFolderDialog( ref folder, parentPtr ) )
        {
          AzureCloud.AzureFeatures.DownloadFilesFromSAS( SASToken, folder, list, false );
        }
      }
    }

    /// <summary>
    /// If any entry is still local, the user is asked once. No aborts the refresh; any other answer
    /// goes on to reload and drop the pending additions.
    /// </summary>
    private void btnRefresh_Click( object sender, RoutedEventArgs e )
    {
      // Check if there are unsaved item, if yes, display a message
      foreach (FileObject file in Files)
      {
        if (file.IsLocal)
        {
          if ( MessageBox.Show( HN_Localization.Translate( "QRCODEVIEW", 16,"__Files which are not uploaded on the cloud will be removed from the list, do you want to continue?" )
                              , HN_Localization.Translate("QRCODEVIEW",6,"Refresh"),MessageBoxButton.YesNo,MessageBoxImage.Warning) != MessageBoxResult.No)
            break;
          else
            return;
        }
      }
      retrieveFromAzure();
    }
    
    private void refreshTotalSize()
    {
      tbTotalSize.Text = HN_Localization.Translate("QRCODEVIEW",8, "__Total size stored: {0}", FileObject.GetDocumentWeight( getTotalSize() ));
    }

    /// <summary>
    /// Sums every entry in Files, both cloud and local; entries removed by the user no longer
    /// count.
    /// </summary>
    private long getTotalSize()
    {
      long totalSize = 0;
      foreach (FileObject fileObject in Files)
        totalSize += fileObject.Size;

      return totalSize;
    }

    /// <summary>
    /// Download is enabled as soon as one selected entry is a cloud entry; otherwise it is
    /// disabled.
    /// </summary>
    private void refreshDownloadButtonState()
    {
      foreach (FileObject fileObject in lvFiles.SelectedItems)
      {
        if (!fileObject.IsLocal)
        {
          btnDownload.IsEnabled = true;
          return;
        }
      }
      btnDownload.IsEnabled = false;
    }

    private void lvFiles_SelectionChanged( object sender, SelectionChangedEventArgs e )
    {
      refreshDownloadButtonState();
    }

    private void btnDelete_Click( object sender, RoutedEventArgs e )
    {
      if ( JobItem == null )
        return;

      if (MessageBox.Show( HN_Localization.Translate("QRCODEVIEW",9,"__You are going to delete the QR Code and all related data. Are you sure to continue?")
                        , HN_Localization.Translate("QRCODEVIEW",10,"__Delete"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
      {
        // Delete all files on cloud
        string SASToken = HN_Manager.Instance.AzureSASToken;
        // This lists every blob under the QR code ID, not only those tagged CustomData, so all of
        // them are deleted before the ID on the job item is cleared.
        List<BlobData> list = AzureFeatures.ListBlobsFromSAS( SASToken, JobItem.QRCodeID );
        AzureFeatures.DeleteBlobsFromSAS( SASToken, list );

        if ( JobItem != null)
          JobItem.QRCodeID = string.Empty;
        Files.Clear();
        _filesToDeleteOnCloud.Clear();
        // Closing with DialogResult true runs window_Closing, which finds no pending changes
        // left to upload or delete.
        DialogResult = true;
      }
    }

    private void lvFiles_MouseDoubleClick( object sender, MouseButtonEventArgs e )
    {
      downloadSelectedFiles();
    }

  }
}
