/*
 * Static helpers that scale bitmaps in four ways. ZoomImageBySize fits an image inside a box and
 * keeps its aspect ratio. ZoomImageToMinSize scales until the image covers the box.
 * ResizeImageBySize gives an exact size, and ResizeImageByFaktor multiplies the size. Each comes
 * as Bitmap-to-Bitmap, Bitmap-to-file, or file-to-file. The Bitmap-returning forms catch any
 * exception and return a 1x1 bitmap. The bool forms catch everything too, but their meaning
 * differs: the ZoomImageBySize file forms and the Bitmap-to-file forms return true on success,
 * while the file-to-file Resize forms return true on failure.
 */
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace VELSATO.Imaging
{
    public class ImageSizer
    {
        public ImageSizer()
        {
        }
        /// <summary>
        /// Divides by the larger of the two ratios so neither side exceeds its maximum. Example:
        /// 400x200 into height 100, width 100 gives widthRatio 4 and heightRatio 2; dividing by 4
        /// gives 100x50. Images smaller than the box are enlarged. Fractions are truncated by the
        /// int casts.
        /// </summary>
        public static Bitmap ZoomImageBySize(Bitmap bmpOrg, int iMaxHeight, int iMaxWidth)
        {
            Size size = new Size();
            try
            {
                // A zero maximum gives an infinite ratio and then a zero size, which makes the
                // Bitmap constructor throw, so the 1x1 fallback below is returned.
                double widthRatio = (double)bmpOrg.Width / iMaxWidth;
                double heightRatio = (double)bmpOrg.Height / iMaxHeight;

                if (widthRatio > heightRatio)
                {
                    size.Width = (int)(bmpOrg.Width / widthRatio);
                    size.Height = (int)(bmpOrg.Height / widthRatio);
                }
                else
                {
                    size.Width = (int)(bmpOrg.Width / heightRatio);
                    size.Height = (int)(bmpOrg.Height / heightRatio);
                }

                // The result is 24-bit RGB, so any alpha channel is dropped. The source DPI is
                // copied. Nearest-neighbor sampling keeps hard pixel edges with no smoothing.
                Bitmap bmpResized = new Bitmap(size.Width, size.Height, PixelFormat.Format24bppRgb);
                bmpResized.SetResolution(bmpOrg.HorizontalResolution, bmpOrg.VerticalResolution);

                Graphics gr = Graphics.FromImage(bmpResized);
                gr.InterpolationMode = InterpolationMode.NearestNeighbor;
                gr.DrawImage(bmpOrg, 0, 0, size.Width, size.Height);
                gr.Dispose();

                return bmpResized;
            }
            catch
            {
                // Callers get this 1x1 fallback instead of an exception and should check its size.
                return new Bitmap(1, 1);
            }
        }
        /// <summary>
        /// Uses target/original ratios and takes the larger one, so the result covers the box and
        /// may go past one side. Example: 400x200 into 100x100 gives 0.25 and 0.5; 0.5 gives
        /// 200x100.
        /// </summary>
        public static Bitmap ZoomImageToMinSize(Bitmap bmpOrg, int iMaxHeight, int iMaxWidth)
        {
            Size size = new Size();
            try
            {
                double widthRatio = (double)iMaxWidth / bmpOrg.Width;
                double heightRatio = (double)iMaxHeight / bmpOrg.Height;

                if (widthRatio > heightRatio)
                {
                    size.Width = (int)(bmpOrg.Width * widthRatio);
                    size.Height = (int)(bmpOrg.Height * widthRatio);
                }
                else
                {
                    size.Width = (int)(bmpOrg.Width * heightRatio);
                    size.Height = (int)(bmpOrg.Height * heightRatio);
                }

                Bitmap bmpResized = new Bitmap(size.Width, size.Height, PixelFormat.Format24bppRgb);
                bmpResized.SetResolution(bmpOrg.HorizontalResolution, bmpOrg.VerticalResolution);

                Graphics gr = Graphics.FromImage(bmpResized);
                gr.InterpolationMode = InterpolationMode.NearestNeighbor;
                // The image is drawn 2 pixels wider and taller than the bitmap, so its last 2
                // pixels on the right and bottom fall outside and are cut off.
                gr.DrawImage(bmpOrg, 0, 0, size.Width + 2, size.Height + 2);
                gr.Dispose();

                return bmpResized;
            }
            catch
            {
                return new Bitmap(1, 1);
            }
 
        }
        /// <summary>
        /// Same fit-in-box sizing as the Bitmap overload, but it loads strSource and saves the
        /// result. Scaling here uses the Bitmap(Image, Size) constructor rather than a
        /// nearest-neighbor Graphics draw.
        /// </summary>
        public static bool ZoomImageBySize(string strSource, string strTarget, 
                                           int iMaxHeight,       int iMaxWidth, 
                                           ImageFormat ifSaveType)
        {
            bool  bExitcode = false;
            Size size = new Size();
            Bitmap bmpOrg = null, bmpResized = null;

            try
            {
                // Check if file exits.
                if (File.Exists(strSource))
                    bmpOrg = new Bitmap(strSource);
                else
                {
                    // A missing source ends as a failure result, either through this flag or
                    // through the catch below.
                    bmpOrg = new Bitmap(0, 0);
                    bExitcode = true;
                }

                if (!bExitcode)
                {
                    double widthRatio = (double)bmpOrg.Width / iMaxWidth;
                    double heightRatio = (double)bmpOrg.Height / iMaxHeight;

                    if (widthRatio > heightRatio)
                    {
                        size.Width = (int)(bmpOrg.Width / widthRatio);
                        size.Height = (int)(bmpOrg.Height / widthRatio);
                    }
                    else
                    {
                        size.Width = (int)(bmpOrg.Width / heightRatio);
                        size.Height = (int)(bmpOrg.Height / heightRatio);
                    }
                }


                if (!bExitcode)
                {
                    bmpResized = new Bitmap(bmpOrg, size);

                    // The target directory must exist. A bare file name has an empty directory,
                    // which also fails. The target's extension is replaced to match the format:
                    // "C:\out\a.png" saved as Jpeg becomes "C:\out\a.jpg".
                    if (Directory.Exists(Path.GetDirectoryName(strTarget)))
                    {
                        string lFile = Path.GetFileNameWithoutExtension(strTarget);
                        string lExt = GetFileExtensionToString(ifSaveType);
                        string lDir = Path.GetDirectoryName(strTarget);

                        bmpResized.Save(lDir + @"\" + lFile + lExt, ifSaveType);
                    }
                    else
                        bExitcode = true;
                }
            }
            catch
            {
                bExitcode = true;
            }
            finally
            {
                if (bmpResized != null) bmpResized.Dispose();
                if (bmpOrg != null) bmpOrg.Dispose();
            }

            // Inverted so that true means the file was written.
            return (!bExitcode);
        }
        /// <summary>
        /// Same fit-in-box sizing, saved in the source's own format and with the source's
        /// extension. Example: source "b.bmp" with target "C:\out\a.png" writes "C:\out\a.bmp".
        /// </summary>
        public static bool ZoomImageBySize(string strSource, string strTarget, int iMaxHeight, int iMaxWidth)
        {
            bool bExitcode = false;
            Size size = new Size();
            Bitmap bmpOrg = null, bmpResized = null;

            try
            {
                // Check if file exits.
                if (File.Exists(strSource))
                    bmpOrg = new Bitmap(strSource);
                else
                {
                    bmpOrg = new Bitmap(0, 0);
                    bExitcode = true;
                }

                if (!bExitcode)
                {
                    double widthRatio = (double)bmpOrg.Width / iMaxWidth;
                    double heightRatio = (double)bmpOrg.Height / iMaxHeight;

                    if (widthRatio > heightRatio)
                    {
                        size.Width = (int)(bmpOrg.Width / widthRatio);
                        size.Height = (int)(bmpOrg.Height / widthRatio);
                    }
                    else
                    {
                        size.Width = (int)(bmpOrg.Width / heightRatio);
                        size.Height = (int)(bmpOrg.Height / heightRatio);
                    }
                }


                if (!bExitcode)
                {
                    bmpResized = new Bitmap(size.Width, size.Height, PixelFormat.Format24bppRgb);
                    bmpResized.SetResolution(bmpOrg.HorizontalResolution, bmpOrg.VerticalResolution);

                    Graphics gr = Graphics.FromImage(bmpResized);
                    gr.InterpolationMode = InterpolationMode.NearestNeighbor;
                    // Draws from -1,-1 at one pixel larger, so the top and left pixel rows of the
                    // scaled image fall outside the bitmap.
                    gr.DrawImage(bmpOrg, -1, -1, size.Width + 1, size.Height + 1);
                    gr.Dispose();

                    if (Directory.Exists(Path.GetDirectoryName(strTarget)))
                    {
                        string lFile = Path.GetFileNameWithoutExtension(strTarget);
                        string lExt = Path.GetExtension(strSource);
                        string lDir = Path.GetDirectoryName(strTarget);

                        // RawFormat is read from bmpOrg, which is still open here, before finally
                        // disposes it.
                        bmpResized.Save(lDir + @"\" + lFile + lExt, bmpOrg.RawFormat);
                    }
                    else
                        bExitcode = true;
                }
            }
            catch
            {
                bExitcode = true;
            }
            finally
            {
                if (bmpResized != null) bmpResized.Dispose();
                if (bmpOrg != null) bmpOrg.Dispose();
            }

            return (!bExitcode);
        }

        /// <summary>
        /// Stretches to exactly iNewWidth x iNewHeight, so the aspect ratio is not kept. The
        /// parameters come height first, while Size takes width first. A zero or negative size
        /// makes the constructor throw, and the 1x1 fallback is returned.
        /// </summary>
        public static Bitmap ResizeImageBySize(Bitmap bmpOrg, int iNewHeight, int iNewWidth)
        {
            try
            {
                Size size = new Size(iNewWidth, iNewHeight);
                return new Bitmap(bmpOrg, size);
            }
            catch
            {
                return new Bitmap(1, 1);
            }
        }
        /// <summary>
        /// Returns true only when the file was saved. The using block disposes the resized copy in
        /// both cases, while bmpOrg stays with the caller.
        /// </summary>
        public static bool ResizeImageBySize(Bitmap bmpOrg, int iNewHeight, int iNewWidth, string strFilename, 
                                             ImageFormat ifSaveType)
        {
            try
            {
                Size size = new Size(iNewWidth, iNewHeight);
                using (Bitmap bmpResized = new Bitmap(bmpOrg, size))
                    bmpResized.Save(strFilename, ifSaveType);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Exact-size resize from file to file. The extension comes from ifSaveType, as in the Zoom
        /// file overload. This returns bExitcode directly, so true means the source was missing,
        /// the directory was missing, or an exception occurred.
        /// </summary>
        public static bool ResizeImageBySize(string strSource, string strTarget, 
                                             int iNewHeight,   int iNewWidth,
                                             ImageFormat ifSaveType)
        {
            bool bExitcode = false;
            Bitmap bmpOrg = null, bmpResized = null;
            try
            {
                Size size;

                // Check if file exits.
                if (File.Exists(strSource))
                    bmpOrg = new Bitmap(strSource);
                else
                {
                    bmpOrg = new Bitmap(0, 0);
                    bExitcode = true;
                }

                if (!bExitcode)
                {
                    size = new Size(iNewWidth, iNewHeight);

                    bmpResized = new Bitmap(bmpOrg, size);

                    if (Directory.Exists(Path.GetDirectoryName(strTarget)))
                    {
                        string lFile = Path.GetFileNameWithoutExtension(strTarget);
                        string lExt = GetFileExtensionToString(ifSaveType);
                        string lDir = Path.GetDirectoryName(strTarget);

                        bmpResized.Save(lDir + @"\" + lFile + lExt, ifSaveType);
                    }
                    else
                        bExitcode = true;
                }
            }
            catch
            {
                bExitcode = true;
            }
            finally
            {
                if (bmpResized != null) bmpResized.Dispose();
                if (bmpOrg != null) bmpOrg.Dispose();
            }

            // Not inverted: true here reports failure.
            return (bExitcode);
        }
        /// <summary>
        /// Like the overload above, but it saves in the source's format with the source's
        /// extension. It also returns true on failure.
        /// </summary>
        public static bool ResizeImageBySize(string strSource, string strTarget, int iNewHeight, int iNewWidth)
        {
            bool bExitcode = false;
            Bitmap bmpOrg = null, bmpResized = null;
            try
            {
                Size size;

                // Check if file exits.
                if (File.Exists(strSource))
                    bmpOrg = new Bitmap(strSource);
                else
                {
                    bmpOrg = new Bitmap(0, 0);
                    bExitcode = true;
                }

                if (!bExitcode)
                {
                    size = new Size(iNewWidth, iNewHeight);

                    bmpResized = new Bitmap(bmpOrg, size);

                    if (Directory.Exists(Path.GetDirectoryName(strTarget)))
                    {
                        string lFile = Path.GetFileNameWithoutExtension(strTarget);
                        string lExt = Path.GetExtension(strSource);
                        string lDir = Path.GetDirectoryName(strTarget);

                        bmpResized.Save(lDir + @"\" + lFile + lExt, bmpOrg.RawFormat);
                    }
                    else
                        bExitcode = true;
                }
            }
            catch
            {
                bExitcode = true;
            }
            finally
            {
                if (bmpResized != null) bmpResized.Dispose();
                if (bmpOrg != null) bmpOrg.Dispose();
            }

            return (bExitcode);
        }
        /// <summary>
        /// Multiplies each side by its factor and truncates. Example: 400x200 with a width factor
        /// of 0.5 and a height factor of 0.25 gives 200x50. A factor that makes a side 0 throws,
        /// and the 1x1 bitmap is returned.
        /// </summary>
        public static Bitmap ResizeImageByFaktor(Bitmap bmpOrg, double iHeightFactor, double iWidthFactor)
        {
            try
            {
                Size size = new Size( (int) (bmpOrg.Width * iWidthFactor), 
                                      (int) (bmpOrg.Height * iHeightFactor));
                return new Bitmap(bmpOrg, size);
            }
            catch
            {
                return new Bitmap(1, 1);
            }
        }
        /// <summary>
        /// Returns true only when the scaled copy was saved to strFilename.
        /// </summary>
        public static bool ResizeImageByFaktor(Bitmap bmpOrg, double iHeightFactor, double iWidthFactor, string strFilename, ImageFormat ifSaveType)
        {
            try
            {
                Size size = new Size((int)(bmpOrg.Width * iWidthFactor),
                                      (int)(bmpOrg.Height * iHeightFactor));
                using (Bitmap bmpResized = new Bitmap(bmpOrg, size))
                    bmpResized.Save(strFilename, ifSaveType);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// The factors are whole numbers here, so the image can only be kept as is or enlarged, for
        /// example 2 turns 400x200 into 800x400. A factor of 0 fails. It returns true on failure.
        /// </summary>
        public static bool ResizeImageByFaktor(string strSource, string strTarget, int iHeightFactor, int iWidthFactor, 
                                               ImageFormat ifSaveType)
        {
            bool bExitcode = false;

            Bitmap bmpOrg = null, bmpResized = null;
            try
            {
                Size size;

                // Check if file exits.
                if (File.Exists(strSource))
                    bmpOrg = new Bitmap(strSource);
                else
                {
                    bmpOrg = new Bitmap(0, 0);
                    bExitcode = true;
                }

                if (!bExitcode)
                {
                    size = new Size((int)((double)bmpOrg.Width * iWidthFactor),
                                    (int)((double)bmpOrg.Height * iHeightFactor));

                    bmpResized = new Bitmap(bmpOrg, size);

                    if (Directory.Exists(Path.GetDirectoryName(strTarget)))
                    {
                        string lFile = Path.GetFileNameWithoutExtension(strTarget);
                        string lExt = GetFileExtensionToString(ifSaveType);
                        string lDir = Path.GetDirectoryName(strTarget);

                        bmpResized.Save(lDir + @"\" + lFile + lExt, ifSaveType);
                    }
                    else
                        bExitcode = true;
                }
            }
            catch
            {
                bExitcode = true;
            }
            finally
            {
                if (bmpResized != null) bmpResized.Dispose();
                if (bmpOrg != null) bmpOrg.Dispose();
            }

            return (bExitcode);
        }
        /// <summary>
        /// Whole-number factors, saved with the source's format and extension. It returns true on
        /// failure.
        /// </summary>
        public static bool ResizeImageByFaktor(string strSource, string strTarget, int iHeightFactor, int iWidthFactor)
        {
            bool bExitcode = false;

            Bitmap bmpOrg = null, bmpResized = null;
            try
            {
                Size size;

                // Check if file exits.
                if (File.Exists(strSource))
                    bmpOrg = new Bitmap(strSource);
                else
                {
                    bmpOrg = new Bitmap(0, 0);
                    bExitcode = true;
                }

                if (!bExitcode)
                {
                    size = new Size((int)((double)bmpOrg.Width * iWidthFactor), 
                                    (int)((double)bmpOrg.Height * iHeightFactor));

                    bmpResized = new Bitmap(bmpOrg, size);

                    if (Directory.Exists(Path.GetDirectoryName(strTarget)))
                    {
                        string lFile = Path.GetFileNameWithoutExtension(strTarget);
                        string lExt = Path.GetExtension(strSource);
                        string lDir = Path.GetDirectoryName(strTarget);

                        bmpResized.Save(lDir + @"\" + lFile + lExt, bmpOrg.RawFormat);
                    }
                    else
                        bExitcode = true;
                }
            }
            catch
            {
                bExitcode = true;
            }
            finally
            {
                if (bmpResized != null) bmpResized.Dispose();
                if (bmpOrg != null) bmpOrg.Dispose();
            }

            return (bExitcode);
        }


        /// <summary>
        /// Any format not listed here gets ".pic". The comparison uses ImageFormat.Equals, which
        /// matches by format GUID.
        /// </summary>
        private static string GetFileExtensionToString(ImageFormat ifSaveType)
        {
            string strFileExt = "";

            if (ImageFormat.Bmp.Equals(ifSaveType)) strFileExt = ".bmp";
            else if (ImageFormat.Jpeg.Equals(ifSaveType)) strFileExt = ".jpg";
            else if (ImageFormat.Png.Equals(ifSaveType)) strFileExt = ".png";
            else if (ImageFormat.Gif.Equals(ifSaveType)) strFileExt = ".gif";
            else if (ImageFormat.Emf.Equals(ifSaveType)) strFileExt = ".emf";
            else if (ImageFormat.Exif.Equals(ifSaveType)) strFileExt = ".exif";
            else if (ImageFormat.Icon.Equals(ifSaveType)) strFileExt = ".ico";
            else if (ImageFormat.MemoryBmp.Equals(ifSaveType)) strFileExt = ".mbmp";
            else if (ImageFormat.Tiff.Equals(ifSaveType)) strFileExt = ".tif";
            else if (ImageFormat.Wmf.Equals(ifSaveType)) strFileExt = ".wmf";
            else strFileExt = ".pic";

            return strFileExt;
        }
    }
}
