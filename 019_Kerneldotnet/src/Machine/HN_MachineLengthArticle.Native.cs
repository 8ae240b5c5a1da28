using System;
using System.Drawing;
using System.IO;
using System.Windows.Media.Imaging;

namespace Kernel.dotnet.Machine
{
    public partial class HN_MachineLengthArticle
    {
        /// <summary>
        /// The kernel's length article that this one stands for.
        /// </summary>
        [NonSerialized]
        private IntPtr _lengthArticle;

        /// <summary>
        /// Reads the article's id, description and whether it may go to a LORRETOR machine.
        /// </summary>
        private unsafe void IntializeMachineLengthArticle(void* lengthArticle)
        {
            this._lengthArticle = (IntPtr)lengthArticle;
            H_MachineLengthArticleData* data = Module1.H_MachineLengthArticle_getData(lengthArticle);
            this._articleId = new string(data->id);
            this._articleDescription = new string(data->description);
            this._isForLorretorEnabled = data->isForLorretorEnabled != 0;
            this._articleNotAllowed = false;
        }

        /// <summary>
        /// The article's profile as the kernel draws it for the machine type, fitted to the size.
        /// </summary>
        public unsafe void GetDrawing(ref BitmapImage drawing, int machineType, int width, int height)
        {
            using (Image profile = Module1.H_MachineLengthArticle_DrawProfile((void*)this._lengthArticle, machineType, width, height))
            using (Bitmap fitted = ResizeImage(profile, width, height, profile.HorizontalResolution, profile.VerticalResolution, profile.Width > width || profile.Height > height))
            using (MemoryStream stream = new MemoryStream())
            {
                fitted.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                stream.Position = 0;
                BitmapImage image = new BitmapImage();
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
                drawing = image;
            }
        }

        /// <summary>
        /// Opens the kernel's editor of the article; true when the article was changed.
        /// </summary>
        public unsafe bool EditLengthArticle()
        {
            bool edited = Module1.H_MachineLengthArticle_Edit((void*)this._lengthArticle);
            GC.KeepAlive(this);
            return edited;
        }
    }
}
