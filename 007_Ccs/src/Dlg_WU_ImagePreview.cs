/*
 * Shows an image in a PictureBox on a form that sizes itself to fit. Assigning Image sizes the
 * picture box to the image, clamped to the primary screen. It then sets the form's client area to
 * the image scaled in proportion, and the Resize that follows stretches the picture box to that
 * area. On closing, DisposeOnClose chooses between closing and only hiding, and PreserveImage
 * chooses whether the image is kept.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class Dlg_WU_ImagePreview : Form
{
  bool disposeOnClose = true;
  bool preserveImage = false;

  private System.Windows.Forms.PictureBox pictureBox;

  private System.ComponentModel.Container components = null;

  /// <summary>
  /// Creates new image preview dialog
  /// </summary>
  public Dlg_WU_ImagePreview()
  {
    this.InitializeComponent();

    this.pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;

    this.DisposeOnClose = true;
    this.PreserveImage = false;

  }


  public Image Image
  {
    get
    {
      var image = this.pictureBox.Image;
      GC.KeepAlive(this);
      return image;
    }
    set
    {
      this.pictureBox.Image = value;
      UpdateWindowSize();
    }
  }

  /// <summary>
  /// Image display size with sizing it proportionally
  /// </summary>
  public Size ImageDisplaySize
  {
    get
    {
      // Scale is the larger of the two ratios, so the result fits both ways: an 800×600 image in a
      // 400×400 box gives ratios 2 and 1.5, so scale 2 and a size of 400×300. Image is read
      // without a null check, so an image must be set.
      double WidthScale = (double)(this.pictureBox.Image.Width / (double)this.pictureBox.ClientSize.Width);
      double HeightScale = (double)(this.pictureBox.Image.Height / (double)this.pictureBox.ClientSize.Height);
      
      double Scale = Math.Max(WidthScale, HeightScale);

      var size = new Size((int)(pictureBox.Image.Width / Scale), (int)(pictureBox.Image.Height / Scale));
      GC.KeepAlive(this);
      return size;
    }
  }

  /// <summary>
  /// Dispose form while it closed or only hide
  /// </summary>
  public bool DisposeOnClose
  {
    get
    {
      return this.disposeOnClose;
    }
    set
    {
      this.disposeOnClose = value;
    }
  }

  /// <summary>
  /// Preserve preview image while closed
  /// </summary>
  public bool PreserveImage
  {
    get
    {
      return this.preserveImage;
    }
    set
    {
      this.preserveImage = value;
    }
  }
  
  private void DisposeComponents()
  {
      if (this.components != null)
      {
          this.components.Dispose();
      }
      GC.KeepAlive(this);
  }

  /// <summary>
  /// Update the image size to client size
  /// </summary>
  protected void UpdateImageSize()
  {
    pictureBox.Size = ClientSize;
    GC.KeepAlive(this);
  }

  /// <summary>
  /// Sets the window size to image size
  /// </summary>
  protected void UpdateWindowSize()
  {
      if (this.pictureBox.Image != null)
      {
          // On a 1920×1080 screen, a 3000×1000 image gives a 1920×1000 picture box, and
          // ImageDisplaySize then divides by 3000/1920 to get a 1920×640 client area.
          Size actualDisplaySize = this.pictureBox.Image.Size;
          if (actualDisplaySize.Width > Screen.PrimaryScreen.Bounds.Width)
          {
              actualDisplaySize.Width = Screen.PrimaryScreen.Bounds.Width;
          }
          if (actualDisplaySize.Height > Screen.PrimaryScreen.Bounds.Height)
          {
              actualDisplaySize.Height = Screen.PrimaryScreen.Bounds.Height;
          }

          this.pictureBox.Size = actualDisplaySize;
          // Changing ClientSize raises Resize, whose handler sets the picture box back to the full
          // client size.
          ClientSize = ImageDisplaySize;
      }
      else
      {
          GC.KeepAlive(this);
      }
  }

  #region Windows Form Designer generated code
  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent()
  {
    PictureBox picturebox = new PictureBox();
    this.pictureBox = picturebox;
    ((System.ComponentModel.ISupportInitialize)picturebox).BeginInit();
    this.SuspendLayout();
    // 
    // pictureBox
    // 
    picturebox.Location = new System.Drawing.Point(0, 0);
    this.pictureBox.Margin = new System.Windows.Forms.Padding(0);
    this.pictureBox.Name = "pictureBox";
    this.pictureBox.Size = new System.Drawing.Size(291, 273);
    this.pictureBox.TabIndex = 0;
    this.pictureBox.TabStop = false;
    // 
    // Dlg_WU_ImagePreview
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(292, 273);
    this.Controls.Add(this.pictureBox);
    this.Name = "Dlg_WU_ImagePreview";
    this.FormClosing += new FormClosingEventHandler(Dlg_WU_ImagePreview_FormClosing);
    this.Resize += new EventHandler(Dlg_WU_ImagePreview_Resize);
    ((System.ComponentModel.ISupportInitialize)this.pictureBox).EndInit();
    this.ResumeLayout(false);

  }
  #endregion
  
  private void Dlg_WU_ImagePreview_Resize(object sender, EventArgs e)
  {
    this.UpdateImageSize();
  }
  private void Dlg_WU_ImagePreview_FormClosing(object sender, FormClosingEventArgs e)
  {
    // Cancelling the close keeps the form alive and hidden, so it can be shown again.
    if (!this.DisposeOnClose)
    {
      this.Hide();
      e.Cancel = true;
    }
    // This runs even when the close was cancelled, so a hidden form still drops its image unless
    // PreserveImage is set; the null goes through the Image setter, which then skips resizing.
    if (!this.PreserveImage)
    {
      this.Image = null;
    }
  }
  protected override void Dispose(bool disposing)
  {
      if (disposing)
      {
          try
          {
              DisposeComponents();
          }
          catch
          {
              throw;
          }
          finally
          {
              base.Dispose(true);
          }
      }
      else
      {
          base.Dispose(false);
      }
  }
}
