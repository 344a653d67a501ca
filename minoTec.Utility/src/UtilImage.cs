/*
 * Converts between raw bytes, files and GDI+ bitmaps, and builds derived images.
 * ReadImageFromBinary is the core decoder; ReadImageFromFile and CreateImageStorageFromBinary feed
 * it bytes. It returns the Bitmap together with the MemoryStream it was decoded from, and the
 * caller must keep the two alive together. The other helpers encode images to byte arrays, copy or
 * resize bitmaps, create solid-colour images, set grayscale palettes and look up encoder settings.
 */
using System;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using minoTec.Interface;

namespace minoTec.Utility
{
	public class UtilImage
	{
		/// <summary>
		/// Null or empty input returns false. A decode failure disposes the stream and throws a
		/// wrapping exception. On success the stream is handed out because GDI+ needs the source
		/// stream open for the whole life of an Image made by Image.FromStream. The caller owns
		/// both and should dispose the stream only after the bitmap.
		/// </summary>
		public static bool ReadImageFromBinary(byte[] buf, out Bitmap img, out Stream stream)
		{
			img = null;
			stream = null;

			if(null == buf || buf.Length == 0)
				return false;
			
			stream = new MemoryStream(buf);			
			try
			{	
				img = (Bitmap)Image.FromStream(stream);
			}
			catch(Exception e)
			{
				stream.Dispose();
				stream = null;
				throw new Exception("Failed to decode image.", e);
			}			
						 
			return (img != null); 
		}
		
		/// <summary>
		/// A missing file or empty data gives false, but undecodable data still throws from
		/// ReadImageFromBinary.
		/// </summary>
		public static bool ReadImageFromFile(string file, out Bitmap img, out Stream stream, IProgressUpdater progressUpdater)
		{
			img = null;
			stream = null;
			
			if(!File.Exists(file))
				return false;
			
			Byte[] buf = UtilFile.LoadBinaryDataFromFile(file, progressUpdater);
			if(null == buf || buf.Length == 0)
				return false;
			
			return UtilImage.ReadImageFromBinary(buf, 
				                                 out img, out stream);
		}
		
		/// <summary>
		/// Probes by fully decoding and disposing at once; any exception, including a decode
		/// failure, is swallowed and yields false.
		/// </summary>
		public static bool IsImageData(Byte[] buf)
		{
			bool ret = false;
			
			if(null == buf || buf.Length == 0)
				return false;
			
			try
			{
				using(MemoryStream stream = new MemoryStream(buf))
				{
					using(Bitmap img = (Bitmap)Image.FromStream(stream))
					{
						if(null != img)
						{
							ret = true;
						}
					}
				}
			}
			catch
			{
			}
			
			return ret;
		}
		
		public static ImageStorage CreateImageStorageFromFile(string file)
		{
			if(!File.Exists(file))
				return null;

			return CreateImageStorageFromBinary(UtilFile.LoadBinaryDataFromFile(file));
		}

		/// <summary>
		/// Returns null for empty input or a failed read; decode exceptions propagate. The bitmap
		/// and its backing stream go to ImageStorage together, so the storage holds the stream the
		/// bitmap depends on.
		/// </summary>
		public static ImageStorage CreateImageStorageFromBinary(byte[] buf)
		{
			ImageStorage imageStorage = null;
			Bitmap img = null;
			Stream stream = null;

			if(null == buf || buf.Length == 0)
				return null;

			if(UtilImage.ReadImageFromBinary(buf, out img, out stream))
			{
				imageStorage = new ImageStorage();
				imageStorage.SetImage(img, stream);
			}

			return imageStorage;
		}
		
		/// <summary>
		/// Always encodes as BMP, whatever the source format was.
		/// </summary>
		public static Byte[] SaveImageToBytes(Image img)
		{
			Byte[] ret = null;
			
			if(null == img)
				return null;
			
			using(MemoryStream stream = new MemoryStream())
			{				
				img.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
				ret = stream.ToArray();
			}
			
			return ret;
		}
		
		
		public static Byte[] SaveImageToBytes(Bitmap bmp, ImageFormat format)
		{
			Byte[] ret = null;
			
			if(null == bmp)
				return null;
			
			using(MemoryStream stream = new MemoryStream())
			{				
				bmp.Save(stream, format);
				ret = stream.ToArray();
			}
			
			return ret;
		}
		
		
		/// <summary>
		/// Name, timestamp and size come from the file on disk, while dimensions, resolution and
		/// pixel format come from img, so both must describe the same image. FileInfo.Length throws
		/// if the file does not exist.
		/// </summary>
		public static ImageBasicInfo GetImageInfo(string file, Image img)
		{
			if(string.IsNullOrEmpty(file) || null == img)
				return null;
						
			ImageBasicInfo ic = new ImageBasicInfo();
			FileInfo fi = new FileInfo(file);
			ic.ImageFile = file;
			ic.FileDateTime = fi.LastWriteTime;
			ic.FileSize = fi.Length;
			ic.ImageWidth = img.Width;
			ic.ImageHeight = img.Height;
			ic.HorizontalResolution = img.HorizontalResolution;
			ic.VerticalResolution = img.VerticalResolution;
			ic.PixelFormat = img.PixelFormat;
			return ic;
		}
				
		

		public static Bitmap CloneBitmap(Bitmap img)
		{
			if( !((img != null) && (img.Width > 0) && (img.Height > 0)) )
			{
				return null;
			}

			Rectangle rcBmp = new Rectangle(0, 0, img.Width, img.Height);
			// Cloning into 24bpp RGB drops any alpha channel, so transparent pixels come back
			// opaque.
			return img.Clone(rcBmp, PixelFormat.Format24bppRgb);
		}

		public static Bitmap CloneBitmap(Bitmap img, Size szNew)
		{
			if( !((img != null) && (img.Width > 0) && (img.Height > 0)) )
			{
				return null;
			}

			// This Bitmap constructor scales the source to szNew rather than cropping it.
			return new Bitmap(img, szNew);
		}

		public static Bitmap CloneImage(Image img)
		{
			if( !((img != null) && (img.Width > 0) && (img.Height > 0)) )
			{
				return null;
			}

			return new Bitmap(img);
		}

		public static Bitmap CreateBlankImage(int width, int height, Color cr)
		{
			Bitmap img = null;
			if((width <= 0) || (height <= 0))
			{
				return null;
			}

			// An opaque colour needs no alpha, so 24bpp is used. For example, Color.FromArgb(128,
			// 255, 0, 0) has A=128 and gets 32bpp ARGB to keep its transparency.
			PixelFormat pixelFormat = (cr.A == 255) ? PixelFormat.Format24bppRgb : PixelFormat.Format32bppArgb;
			img = new Bitmap(width, height, pixelFormat);
			Graphics g = Graphics.FromImage(img);
			try
			{
				g.Clear(cr);
				return img;
			}
			finally
			{
				if(null != g) g.Dispose();
			}			
		}

		public static void SetPaletteForGrayscaleImage(Bitmap bmp)
		{
			if((null != bmp) && (bmp.PixelFormat == PixelFormat.Format8bppIndexed) && (bmp.Palette.Entries.Length == 256))
			{
				// The Palette getter returns a copy, so entries are edited on that copy and then
				// assigned back; without the assignment nothing changes. Entry i becomes opaque
				// gray (i, i, i).
				ColorPalette cp = bmp.Palette;
				for(int i = 0; i < 256; i ++)
				{
					cp.Entries[i] = Color.FromArgb(255, i, i, i);
				}

				bmp.Palette = cp;
			}
		}

		public static System.Drawing.Imaging.EncoderParameters ConstructJpegEncoderParameters(int quality = 95)
		{
			// Out-of-range quality, such as 0 or 150, silently falls back to 95.
			if((quality <= 0) || (quality > 100))
			{
				quality = 95;
			}

			EncoderParameters enc = new EncoderParameters(1);
			enc.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
			return enc;
		}

		public static ImageCodecInfo GetEncoderInfo(String mimeType)
		{
			ImageCodecInfo[] encoders;
			encoders = ImageCodecInfo.GetImageEncoders();
			for(int j = 0; j < encoders.Length; ++j)
			{
				// Exact, case-sensitive match on a MIME string such as "image/jpeg"; returns null
				// when no installed encoder matches.
				if(encoders[j].MimeType == mimeType)
				{
					return encoders[j];
				}
			}

			return null;
		}
	}
}
