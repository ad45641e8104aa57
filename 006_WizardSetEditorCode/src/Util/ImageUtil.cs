/*
 * Static bitmap helpers that scale, crop, position and encode images, and compose a device screen
 * picture. GenerateCombinedBitmapExt asks a BitmapGenerator for title and instruction images. It
 * stacks the title, then the picture centred horizontally, then the instruction, on a white canvas
 * of device screen width. It then reduces the result to 8 bits per pixel with ConvertImageTo8bppp,
 * and GetPngDataFromBitmap turns such a bitmap into PNG bytes. DetermineBitmapHeight treats a null
 * image as zero height, so missing title or instruction images simply take no space.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing;
using WizardSetEditor.Code.CoreCode;

namespace WizardSetEditor.Code.Util
{
    public class ImageUtil
    {     
        public static Bitmap ConvertImageTo8bppp(Image img)
        {
            Bitmap res = null;

            // convert image to 8 bpp:
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
            // Saving as GIF forces a palette of at most 256 colours; reloading the stream yields
            // an indexed bitmap. GDI+ reads from that stream for the bitmap's lifetime, so it must
            // stay open.
            img.Save(memoryStream, ImageFormat.Gif);
            res = new Bitmap(memoryStream);

            return res;
        }

        public static void AdaptBitmapResolutionToControl(Bitmap img, Control ctrl)
        {
            // The control's Graphics supplies the screen DPI; only the bitmap's resolution
            // metadata changes, not its pixels.
            Graphics g = ctrl.CreateGraphics();

            try
            {
                float DpiX = g.DpiX;
                float DpiY = g.DpiY;

                img.SetResolution(DpiX, DpiY);
            }
            finally
            {
                // The finally block releases the Graphics even if SetResolution throws.
                g.Dispose();
            }
        }

        /// <summary>
        /// Returns the same instance when the image is null or already fits, and a new bitmap
        /// otherwise, so callers must compare references before disposing the input.
        /// </summary>
        public static System.Drawing.Bitmap ResizeImageMaintainAspectRatio(System.Drawing.Bitmap image, int maxWidth, int maxHeight)
        {
            System.Drawing.Bitmap resizedImage = image;

            if (image != null)
            {
                if ((image.Width > maxWidth) || (image.Height > maxHeight))
                {
                    float nPercentW = ((float)maxWidth / image.Width); 
                    float nPercentH = ((float)maxHeight / image.Height);

                    // The smaller ratio keeps both sides within the limits; for example, 400x300
                    // with limits 200x200 gives ratios 0.5 and 0.667, so the result is 200x150.
                    float nPercent = Math.Min(nPercentW, nPercentH);

                    // Math.Min guards against float rounding pushing a side past its limit.
                    int width = Math.Min(maxWidth, (int)(nPercent * image.Width));
                    int height = Math.Min(maxHeight, (int)(nPercent * image.Height));

                    resizedImage = ResizeImage(image, width, height);
                }
            }

            return resizedImage;
        }

        /// <summary>
        /// Returns null for a null source; the stop coordinates are exclusive, so xStart 10 and
        /// xStop 60 copy 50 columns, 10 through 59.
        /// </summary>
        public static Bitmap CropImage(Bitmap sourceImage, int xStart, int yStart, int xStop, int yStop)
        {
            Bitmap croppedImage = null;

            if (sourceImage != null)
            {
                // crop image before scale it!
                int cropWidth = xStop - xStart;
                int cropHeight = yStop - yStart;
                Rectangle cropArea = new Rectangle(xStart, yStart, cropWidth, cropHeight); 
                // xStop must exceed xStart and yStop must exceed yStart, because Bitmap rejects
                // zero or negative sizes.
                croppedImage = new Bitmap(cropWidth, cropHeight);
                using (Graphics g = Graphics.FromImage(croppedImage))
                {
                    g.DrawImage(sourceImage, new Rectangle(0, 0, cropWidth, cropHeight), cropArea, GraphicsUnit.Pixel);
                }
            }

            return croppedImage;
        }

        /// <summary>
        /// Resize the image to the specified width and height.
        /// </summary>
        /// <param name="image">The image to resize.</param>
        /// <param name="width">The width to resize to.</param>
        /// <param name="height">The height to resize to.</param>
        /// <returns>The resized image.</returns>
        public static Bitmap ResizeImage(Bitmap image, int width, int height)
        {
            // Returns null for a null image; the image is stretched to exactly width by height, so
            // the aspect ratio is not preserved.
            Bitmap resizedImage = null;

            if (image != null)
            {
                Bitmap b = new Bitmap(width, height); // new width, new height
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    g.DrawImage(image, 0, 0, b.Width, b.Height);
                }
                resizedImage = b;
            }
            return resizedImage;
        }

        /// <summary>
        /// A null bitmap counts as height 0, which is what lets the layout skip absent parts.
        /// </summary>
        public static int DetermineBitmapHeight(Bitmap bmp)
        {
            int height = 0;
            if (bmp != null)
            {
                height = bmp.Height;
            }           

            return height;
        }

        public static void DrawBitmapCenteredX(Graphics g, Bitmap bmp, int yPos, int widthCanvas)
        {
            if (bmp != null)
            {
                int bitmapWidth = bmp.Width;
                int xPos = 0;
                // For example, a 100 pixel bitmap on a 300 pixel canvas starts at x 100; a bitmap
                // wider than the canvas starts at 0 and its right edge is clipped.
                if (bitmapWidth < widthCanvas)
                {
                    xPos = (widthCanvas - bitmapWidth) / 2;
                }
                DrawBitmap(g, bmp, xPos, yPos);
            }
        }

        public static void DrawBitmap(Graphics g, Bitmap bmp, int xPos, int yPos)
        {
            if (bmp != null)
            {
                g.DrawImage(bmp, new System.Drawing.Point(xPos, yPos));
            }
        }

        /// <summary>
        /// Discards the picture line positions that GenerateCombinedBitmapExt reports.
        /// </summary>
        public static System.Drawing.Bitmap GenerateCombinedBitmap(ShowBitmap.BitmapGenerator bmpGenerator, System.Drawing.Font font, 
                                                             String title, String instruction, System.Drawing.Bitmap pictureBitmap)
        {
            int dummy1;
            int dummy2;
            return GenerateCombinedBitmapExt(bmpGenerator, font, title,
                                             instruction, pictureBitmap, out dummy1, out dummy2);
        }

        /// <summary>
        /// Returns null when the picture is null or has zero height, even if a title exists; the
        /// out values are set in either case.
        /// </summary>
        public static System.Drawing.Bitmap GenerateCombinedBitmapExt(ShowBitmap.BitmapGenerator bmpGenerator, System.Drawing.Font font,
                                                             String title, String instruction, System.Drawing.Bitmap pictureBitmap,
                                                             out int pictureStartLine, out int pictureStopLine)
        {
            Bitmap combinedBitmap = null;
            
            System.Drawing.Bitmap titleBmp = bmpGenerator.GetImageOfSubtitle(font, title);
            System.Drawing.Bitmap instructionBitmap = bmpGenerator.GetImageOfMessage(font, instruction);

            int distanceTitle = ImageUtil.DetermineBitmapHeight(titleBmp);
            int distanceInstruction = ImageUtil.DetermineBitmapHeight(instructionBitmap);
            int distancePicture = ImageUtil.DetermineBitmapHeight(pictureBitmap);

            if (distancePicture != 0)
            {
                // The height is the sum of the three parts; for example, a title of 20, a picture
                // of 100 and an instruction of 30 give 150.
                combinedBitmap = new Bitmap(Constants.DEVICE_SCREEN_WIDTH, (distanceTitle + distancePicture + distanceInstruction));


                Graphics g = Graphics.FromImage(combinedBitmap);   // Just to get a Graphics
                // The white fill keeps uncovered and transparent areas from becoming transparent
                // black before the GIF palette reduction.
                g.FillRectangle(System.Drawing.Brushes.White, 0, 0, combinedBitmap.Width, combinedBitmap.Height);
                
                // The title and instruction are drawn at x 0 without centring, and anything wider
                // than the device width is clipped.
                ImageUtil.DrawBitmap(g, titleBmp, 0, 0);
                ImageUtil.DrawBitmapCenteredX(g, pictureBitmap, distanceTitle, combinedBitmap.Width);

                ImageUtil.DrawBitmap(g, instructionBitmap, 0, distanceTitle + distancePicture);

                g.Dispose();

                Bitmap fullColourBitmap = combinedBitmap;
                combinedBitmap = ImageUtil.ConvertImageTo8bppp(fullColourBitmap);
                // The 8 bpp bitmap is built from a separate stream, so the full colour version can
                // be disposed.
                fullColourBitmap.Dispose();
            }
            
            pictureStartLine = distanceTitle;
            pictureStopLine = distanceTitle + distancePicture - 1;

            return combinedBitmap;

        }

        /// <summary>
        /// Encodes the bitmap as PNG in memory and returns the encoded bytes as an array.
        /// </summary>
        public static byte[] GetPngDataFromBitmap(Bitmap image8bpp)
        {            
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
            image8bpp.Save(memoryStream, ImageFormat.Png);
            byte[] bitmapData = memoryStream.ToArray();

            return bitmapData;
        }

    }
}
