using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using renlavik.Properties;

namespace PelsaTec.Helpers
{
    /// <summary>
    /// Manipulator of Avatar Images and Icon Images
    /// </summary>
    public static class ImageHelper
    {
        /// <summary>
        /// Wraps the PNG bytes in a single-image ICO container. Width and height are written as
        /// single bytes, so they are stored modulo 256.
        /// </summary>
        public static Icon ConvertPngResourceToIcon(Bitmap pngBitmap)
        {
            using (MemoryStream memoryStream = new MemoryStream())
            using (MemoryStream iconStream = new MemoryStream())
            {
                // Save the PNG as a byte array
                pngBitmap.Save(memoryStream, ImageFormat.Png);
                byte[] pngBytes = memoryStream.ToArray();

                // Write the icon header
                using (BinaryWriter writer = new BinaryWriter(iconStream))
                {
                    writer.Write((short)0);       // Reserved (must be 0)
                    writer.Write((short)1);       // Type (1 = icon)
                    writer.Write((short)1);       // Image count

                    writer.Write((byte)pngBitmap.Width); // Width
                    writer.Write((byte)pngBitmap.Height); // Height
                    writer.Write((byte)0); // Color count (0 for true color)
                    writer.Write((byte)0); // Reserved (must be 0)
                    writer.Write((short)0); // Color planes
                    writer.Write((short)32); // Bits per pixel
                    writer.Write(pngBytes.Length); // Size of the icon data in bytes
                    // The offset is 22: a 6-byte file header plus one 16-byte directory entry, so
                    // the image bytes follow right after.
                    writer.Write(22); // Offset to the icon data (header size)

                    // Write the icon data
                    writer.Write(pngBytes);

                    writer.Flush();
                    // The writer is flushed and the stream rewound so Icon reads from the first
                    // header byte.
                    iconStream.Position = 0; // Reset stream position for reading

                    try { return new Icon(iconStream); }
                    // Mono reads only bitmap icons, not PNG ones.
                    catch (ArgumentException) { return Icon.FromHandle(pngBitmap.GetHicon()); }
                }
            }
        }

        /// <summary>
        /// Convert Byte Array to Image
        /// </summary>
        /// <param name="byteArray"></param>
        /// <returns></returns>
        public static Image ByteArrayToImage(this byte[] byteArray)
        {
            // Null input gives the default user picture, not an exception.
            if (byteArray == null)
                return Resources.fxgp_res_defaultUser;

            using (var ms = new MemoryStream(byteArray))
            using (var loadedImage = Image.FromStream(ms))
            {
                // The decoded image is copied into a new bitmap so the result does not depend on
                // the stream that is disposed when this block ends.
                return new Bitmap(loadedImage);
            }
        }

        /// <summary>
        /// Convert Image to Byte Array
        /// </summary>
        /// <param name="image"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static byte[] ImageToByteArray(Image image, ImageFormat format)
        {
            using (var ms = new MemoryStream())
            {
                image.Save(ms, format);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Creates an Image that has a drawn X over the Image itself.
        /// </summary>
        /// <param name="originalImageBytes"></param>
        /// <param name="lineColor"></param>
        /// <returns></returns>
        public static Image AddImageX(byte[] originalImageBytes, Color lineColor)
        {
            // The decoded source is copied into a new bitmap so the result does not depend on the
            // stream that is disposed when this block ends.
            using (var ms = new MemoryStream(originalImageBytes))
            using (var originalImage = new Bitmap(ms))
            {


                // Create a new Bitmap with the same dimensions as the original image
                Bitmap newImage = new Bitmap(originalImage);

                // Create a Graphics object to draw on the new image
                using (Graphics graphics = Graphics.FromImage(newImage))
                {
                    // Create a Pen with the desired line color
                    Pen pen = new Pen(lineColor, 2); // Adjust the line color and thickness as needed

                    // Calculate the coordinates for the lines
                    int centerX = newImage.Width / 2;
                    int centerY = newImage.Height / 2;

                    // Draw the diagonal lines
                    graphics.DrawLine(pen, 0, 0, newImage.Width, newImage.Height);
                    graphics.DrawLine(pen, 0, newImage.Height, newImage.Width, 0);
                }

                // A clone is returned and the working bitmap is not disposed.
                return newImage.Clone() as Image;

            }
        }

        /// <summary>
        /// Creates an Image that has a drawn ʘ over the Image itself.
        /// </summary>
        /// <param name="originalImageBytes"></param>
        /// <param name="lineColor"></param>
        /// <returns></returns>
        public static Image AddImageNo(byte[] originalImageBytes, Color lineColor)
        {
            using (var ms = new MemoryStream(originalImageBytes))
            using (var originalImage = new Bitmap(ms))
            {
                // Create a new Bitmap with the same dimensions as the original image
                Bitmap newImage = new Bitmap(originalImage);

                // Create a Graphics object to draw on the new image
                using (Graphics graphics = Graphics.FromImage(newImage))
                {
                    // Create a Pen with the desired line color
                    Pen pen = new Pen(lineColor, 2); // Adjust the line color and thickness as needed

                    // Calculate the coordinates for the lines
                    int centerX = newImage.Width / 2;
                    int centerY = newImage.Height / 2;
                    // The circle is a fixed 14 pixels across whatever the image size, e.g. a 48×48
                    // image gets a circle from 17 to 31 on each axis.
                    int halfSize = 7; // Half of the distance from the center to the edge

                    // Draw the "No" shape (slash within a circle)
                    graphics.DrawEllipse(pen, centerX - halfSize, centerY - halfSize, 2 * halfSize, 2 * halfSize);
                    graphics.DrawLine(pen, centerX - halfSize, centerY - halfSize, centerX + halfSize, centerY + halfSize);
                }

                return newImage.Clone() as Image;

            }
        }

        /// <summary>
        /// Creates an Image that has a drawn - (horizontal line) over the Image itself.
        /// </summary>
        /// <param name="originalImageBytes"></param>
        /// <param name="lineColor"></param>
        /// <returns></returns>
        public static Image AddImageLine(byte[] originalImageBytes, Color lineColor)
        {
            using (var ms = new MemoryStream(originalImageBytes))
            using (var originalImage = new Bitmap(ms))
            {
                // Create a new Bitmap with the same dimensions as the original image
                Bitmap newImage = new Bitmap(originalImage);

                // Create a Graphics object to draw on the new image
                using (Graphics graphics = Graphics.FromImage(newImage))
                {
                    // Create a Pen with the desired line color
                    Pen pen = new Pen(lineColor, 2); // Adjust the line color and thickness as needed

                    // Calculate the coordinates for the horizontal line
                    int centerY = newImage.Height / 2;

                    // Draw the horizontal line
                    graphics.DrawLine(pen, 0, centerY, newImage.Width, centerY);
                }

                return newImage.Clone() as Image;

            }
        }

        /// <summary>
        /// Combines both images utilizing half of both images in the new result image
        /// </summary>
        /// <param name="leftImage"></param>
        /// <param name="rightImage"></param>
        /// <returns></returns>
        public static Image MergeImagesSplitVertical(Image leftImage, Image rightImage)
        {
            if (leftImage == null || rightImage == null)
            {
                throw new ArgumentNullException("Images cannot be null");
            }

            // The output uses the smaller of the two sizes; each half is scaled from half of its
            // own source image.
            int imageWidth = Math.Min(leftImage.Width, rightImage.Width);
            int imageHeight = Math.Min(leftImage.Height, rightImage.Height);

            Bitmap resultImage = new Bitmap(imageWidth, imageHeight);

            using (Graphics graphics = Graphics.FromImage(resultImage))
            {
                graphics.DrawImage(leftImage, new Rectangle(0, 0, imageWidth / 2, imageHeight), new Rectangle(0, 0, leftImage.Width / 2, leftImage.Height), GraphicsUnit.Pixel);
                graphics.DrawImage(rightImage, new Rectangle(imageWidth / 2, 0, imageWidth / 2, imageHeight), new Rectangle(rightImage.Width / 2, 0, rightImage.Width / 2, rightImage.Height), GraphicsUnit.Pixel);
            }

            return resultImage;
        }

        /// <summary>
        /// Combines Both images into one.
        /// </summary>
        /// <param name="firstImage"></param>
        /// <param name="secondImage"></param>
        /// <param name="overlayPercentage"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        public static Image MergeImagesWithFullUnderlay(Image firstImage, Image secondImage, double overlayPercentage, int imageWidth = 48, int imageHeight = 48)
        {
            if (firstImage == null)
            {
                throw new ArgumentNullException("Images cannot be null");
            }

            if (overlayPercentage < 0 || overlayPercentage > 100)
            {
                throw new ArgumentOutOfRangeException("Overlay percentage must be between 0 and 100");
            }

            // Both images are drawn at imageWidth×imageHeight (48×48 unless given), whatever their real size.

            // The second image is shifted left by the overlap. E.g. 25% gives a 12-pixel overlap
            // and an 84-pixel-wide result.
            int overlayWidth = (int)(imageWidth * (overlayPercentage / 100.0));

            Bitmap resultImage = new Bitmap(imageWidth + (imageWidth - overlayWidth), imageHeight);

            using (Graphics graphics = Graphics.FromImage(resultImage))
            {
                if (secondImage != null)
                    graphics.DrawImage(secondImage, new Rectangle(imageWidth - overlayWidth, 0, imageWidth, imageHeight));
                // The first image is drawn last, so it covers the overlapping part of the second.
                graphics.DrawImage(firstImage, new Rectangle(0, 0, imageWidth, imageHeight));
            }


            return resultImage;
        }
    }
}
