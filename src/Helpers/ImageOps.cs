/*
 * Provides GDI+ image helpers for checking whether a file decodes as an image, loading an image
 * without keeping its file locked, and scaling an image into a new 32-bit ARGB bitmap. ResizeImage
 * is the core: it picks one uniform scale factor, and a padding offset along the axis that has
 * spare room, then either crops the canvas to the scaled size, pads it to the requested size, or
 * stretches the image to fit. Callers own and must dispose every image these methods return.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace fenrevan.Winforms.Base.Helpers
{
    class ImageOps
    {
        /// <summary>
        /// Returns true only if GDI+ can decode the file; any exception (missing file, bad format,
        /// access denied) gives false, and the decoded image is disposed at once.
        /// </summary>
        public static bool IsValidimage(string filename)
        {
            try
            {
                Image img = Image.FromFile(filename);
                img.Dispose();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        public static Image UnlockedImageFromFile(string fileName, Image defaultImage = null)
        {
            Image img = null;
            try
            {
                // Image.FromFile keeps the file open for the life of the image, so the pixels are
                // copied into a new Bitmap and the loaded image is disposed, which releases the
                // file.
                using (Image loaded = Image.FromFile(fileName))
                {
                    img = new Bitmap(loaded);
                }
            }
            catch (Exception)
            {


                if (defaultImage != null)
                {
                    // The caller's image is returned as is, not as a copy, so disposing the result
                    // also disposes defaultImage.
                    img = defaultImage;
                }

            }
            // A 1x1 bitmap is returned when loading fails and no defaultImage is given.
            return img ?? new Bitmap(1, 1);
        }
        public enum PaddedImageAlignment { Near, Center, Far }
        /// <summary>
        /// The smaller of the two axis ratios is used, so the scaled image always fits inside
        /// newSize. Example: 200x100 into 100x100 gives ratios 0.5 and 1.0, so the factor is 0.5
        /// and the image is drawn at 100x50, with destY = 25 when centered. The input image is not
        /// disposed.
        /// </summary>
        public static Image ResizeImage(Image image, System.Drawing.Size newSize, bool preserveAspect, bool alsoPad = false, ImageOps.PaddedImageAlignment imageAlignment = ImageOps.PaddedImageAlignment.Center, Color? backgroundColor = null, System.Drawing.Drawing2D.InterpolationMode interpolation = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic)
        {
            int originalWidth = image.Width;
            int originalHeight = image.Height;
            int sourceX = 0;
            int sourceY = 0;
            int destX = 0;
            int destY = 0;
            float scalingFactor = 0;
            float widthScalingFactor = 0;
            float heightScalingFactor = 0;
            if (backgroundColor == null)
            {
                backgroundColor = Color.Transparent;
            }
            widthScalingFactor = (float)newSize.Width / originalWidth;
            heightScalingFactor = (float)newSize.Height / originalHeight;
            // On a tie the else branch runs, which uses the width ratio and leaves destX at 0.
            if (heightScalingFactor < widthScalingFactor)
            {
                scalingFactor = heightScalingFactor;
                if (imageAlignment == PaddedImageAlignment.Center)
                {
                    // The padding is the unused width, halved for Center and whole for Far, and is
                    // rounded to the nearest integer. Near leaves the offset at 0.
                    destX = System.Convert.ToInt16((newSize.Width - originalWidth * scalingFactor) / 2);
                }
                else if (imageAlignment == PaddedImageAlignment.Far)
                {
                    destX = System.Convert.ToInt16(newSize.Width - originalWidth * scalingFactor);
                }
            }
            else
            {
                scalingFactor = widthScalingFactor;
                if (imageAlignment == PaddedImageAlignment.Center)
                {
                    destY = System.Convert.ToInt16((newSize.Height - originalHeight * scalingFactor) / 2);
                }
                else if (imageAlignment == PaddedImageAlignment.Far)
                {
                    destY = System.Convert.ToInt16(newSize.Height - originalHeight * scalingFactor);
                }
            }
            // Casting truncates, so the scaled size can be up to one pixel smaller than the exact
            // product.
            int destWidth = (int)(originalWidth * scalingFactor);
            int destHeight = (int)(originalHeight * scalingFactor);
            Bitmap bitmap;
            // Without padding, the canvas shrinks to the scaled size, so destX and destY are not
            // used.
            if (preserveAspect && !alsoPad)
            {
                bitmap = new Bitmap(destWidth, destHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            }
            else
            {
                bitmap = new Bitmap(newSize.Width, newSize.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            }
            // Copies the source DPI to the result, so it keeps the source's physical size
            // metadata.
            bitmap.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            System.Drawing.Graphics grPhoto = System.Drawing.Graphics.FromImage(bitmap);
            // Clearing first fills the padding strips; the default Transparent relies on the ARGB
            // pixel format to keep the alpha.
            grPhoto.Clear((Color)backgroundColor);
            grPhoto.InterpolationMode = interpolation;
            grPhoto.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            grPhoto.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            grPhoto.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            if (preserveAspect && !alsoPad)
            {
                grPhoto.DrawImage(image, new Rectangle(0, 0, destWidth, destHeight), new Rectangle(sourceX, sourceY, originalWidth, originalHeight), GraphicsUnit.Pixel);

            }
            else if (preserveAspect && alsoPad != false)
            {
                grPhoto.DrawImage(image, new Rectangle(destX, destY, destWidth, destHeight), new Rectangle(sourceX, sourceY, originalWidth, originalHeight), GraphicsUnit.Pixel);

            }
            else if (!preserveAspect)
            {
                // Without aspect preservation the whole source is stretched to newSize, and the
                // padding, scale and alignment values are not used.
                grPhoto.DrawImage(image, new Rectangle(0, 0, newSize.Width, newSize.Height), new System.Drawing.Rectangle(0, 0, image.Width, image.Height), System.Drawing.GraphicsUnit.Pixel);
            }
            grPhoto.Dispose();
            return bitmap;
        }
    }
}
